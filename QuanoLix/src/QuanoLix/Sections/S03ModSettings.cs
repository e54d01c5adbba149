/*
 * Holds the values of section number 3 of a module's parameter data, which it names MODSETTINGS in
 * the text it writes, and converts them in both directions. The static Parse scans the module's
 * sections and creates an instance through the private constructor. It then passes each parameter
 * of the first section numbered 3 to the private per-parameter Parse, which uses the parameter
 * number to fill both a live field and its matching Copy field. ToXml and ToXmlComplete rebuild
 * the section text from the live fields only, choosing which parameters to emit by module type,
 * and the two byte methods encode that text as UTF-8. Equals compares every live and Copy field.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuanoLix.Classes;

namespace QuanoLix.Sections
{
    /// <summary>
    /// Datos de la sección S03.
    /// </summary>
    public class S03ModSettings
    {
        /// <summary>
        /// Orden en la carga en la pestaña del módulo.
        /// </summary>
        public int OrdenVisualizacionPestaña { get; set; }





        /// <summary>
        /// Live values of section 3, filled by Parse from parameters 1 to 14. Each value taken from
        /// a list parameter has a matching Options list, and the integer and float values keep the
        /// Min, Max and Inc limits of their parameter beside them. ToXml writes only the values,
        /// while ToXmlComplete also writes the lists and limits.
        /// </summary>
        public string SignalType { get; set; }
        /// <summary>
        /// Stays null when the section has no parameter 1, and that null goes straight into
        /// TextListToXml in ToXmlComplete.
        /// </summary>
        public List<string> SignalTypeOptions { get; set; }
        public string Standard { get; set; }
        public List<string> StandardOptions { get; set; }
        /// <summary>
        /// Value of parameter 3; the three limits below come from the same parameter and are
        /// written only by ToXmlComplete. For example, a parameter with value 8, min 6, max 8 and
        /// inc 1 gives OutputBw 8, OutputBwMin 6, OutputBwMax 8 and OutputBwInc 1.
        /// </summary>
        public int OutputBw { get; set; }
        public int OutputBwMin { get; set; }
        public int OutputBwMax { get; set; }
        public int OutputBwInc { get; set; }
        /// <summary>
        /// Parameters 4, 5 and 6; GlobalNit is written only for the module types listed in the XML
        /// methods.
        /// </summary>
        public bool EqolEq { get; set; }
        public bool EqolLvlMap { get; set; }
        public bool GlobalNit { get; set; }
        /// <summary>
        /// Text of parameter 7; Program2 holds parameter 8, which is written only when
        /// ModuleBase.IsTwinModule accepts the module type.
        /// </summary>
        public string Program { get; set; }
        public string Program2 { get; set; }
        /// <summary>
        /// Parameter 9, stored as float together with its limits, so Equals compares these four
        /// values exactly with no tolerance.
        /// </summary>
        public float EqolLevel { get; set; }
        public float EqolLevelMin { get; set; }
        public float EqolLevelMax { get; set; }
        public float EqolLevelInc { get; set; }
        public bool Twin { get; set; }
        /// <summary>
        /// Parameters 11 to 14. Each is parsed and compared for any module, but both XML methods
        /// write them only for SacEqOl8000.
        /// </summary>
        public string Input1 { get; set; }
        public List<string> Input1Options { get; set; }
        public string Input2 { get; set; }
        public List<string> Input2Options { get; set; }
        public string Input3 { get; set; }
        public List<string> Input3Options { get; set; }
        public string Input4 { get; set; }
        public List<string> Input4Options { get; set; }

        /// <summary>
        /// Second set of the same values. Parse writes each one from the same parameter as its live
        /// counterpart, so both sets match right after parsing. Neither XML method reads this set,
        /// but Equals includes it, so two instances parsed alike compare unequal once either set is
        /// edited differently.
        /// </summary>
        public string SignalTypeCopy { get; set; }
        /// <summary>
        /// A separate list instance from SignalTypeOptions, built by its own loop in Parse, so
        /// adding to or removing from one list leaves the other unchanged.
        /// </summary>
        public List<string> SignalTypeOptionsCopy { get; set; }
        public string StandardCopy { get; set; }
        public List<string> StandardOptionsCopy { get; set; }
        public int OutputBwCopy { get; set; }
        public int OutputBwMinCopy { get; set; }
        public int OutputBwMaxCopy { get; set; }
        public int OutputBwIncCopy { get; set; }
        public bool EqolEqCopy { get; set; }
        public bool EqolLvlMapCopy { get; set; }
        public bool GlobalNitCopy { get; set; }
        public string ProgramCopy { get; set; }
        public string Program2Copy { get; set; }
        public float EqolLevelCopy { get; set; }
        public float EqolLevelMinCopy { get; set; }
        public float EqolLevelMaxCopy { get; set; }
        public float EqolLevelIncCopy { get; set; }
        public bool TwinCopy { get; set; }
        public string Input1Copy { get; set; }
        public List<string> Input1OptionsCopy { get; set; }
        public string Input2Copy { get; set; }
        public List<string> Input2OptionsCopy { get; set; }
        public string Input3Copy { get; set; }
        public List<string> Input3OptionsCopy { get; set; }
        public string Input4Copy { get; set; }
        public List<string> Input4OptionsCopy { get; set; }








        /// <summary>
        /// Private, so within this class new instances come only from the static Parse. Strings
        /// start empty, numbers at 0, flags false and every option list null, so any parameter
        /// number missing from the section leaves those defaults in place.
        /// </summary>
        private S03ModSettings()
        {
            SignalType = String.Empty;
            // Left null rather than set to an empty list; only the matching case in the
            // per-parameter Parse replaces it.
            SignalTypeOptions = null;
            Standard = String.Empty;
            StandardOptions = null;
            OutputBw = 0;
            OutputBwMin = 0;
            OutputBwMax = 0;
            OutputBwInc = 0;
            EqolEq = false;
            EqolLvlMap = false;
            GlobalNit = false;
            Program = String.Empty;
            Program2 = String.Empty;
            EqolLevel = 0;
            EqolLevelMin = 0;
            EqolLevelMax = 0;
            EqolLevelInc = 0;
            Twin = false;
            Input1 = String.Empty;
            Input1Options = null;
            Input2 = String.Empty;
            Input2Options = null;
            Input3 = String.Empty;
            Input3Options = null;
            Input4 = String.Empty;
            Input4Options = null;

            // The Copy set starts with the same defaults as the live set, so an instance in which
            // no parameter was parsed still has both sets equal.
            SignalTypeCopy = String.Empty;
            SignalTypeOptionsCopy = null;
            StandardCopy = String.Empty;
            StandardOptionsCopy = null;
            OutputBwCopy = 0;
            OutputBwMinCopy = 0;
            OutputBwMaxCopy = 0;
            OutputBwIncCopy = 0;
            EqolEqCopy = false;
            EqolLvlMapCopy = false;
            GlobalNitCopy = false;
            ProgramCopy = String.Empty;
            Program2Copy = String.Empty;
            EqolLevelCopy = 0;
            EqolLevelMinCopy = 0;
            EqolLevelMaxCopy = 0;
            EqolLevelIncCopy = 0;
            TwinCopy = false;
            Input1Copy = String.Empty;
            Input1OptionsCopy = null;
            Input2Copy = String.Empty;
            Input2OptionsCopy = null;
            Input3Copy = String.Empty;
            Input3OptionsCopy = null;
            Input4Copy = String.Empty;
            Input4OptionsCopy = null;
        }





        /// <summary>
        /// Parsea la lista de párametros.
        /// </summary>
        /// <param name="module">Módulo con las secciones.</param>
        /// <returns>Datos de la sección S03.</returns>
        public static S03ModSettings Parse(ModuleBase module)
        {
            // A fresh instance on each call, so no values carry over from an earlier parse.
            var s03ModSettings = new S03ModSettings();
            // Linear scan that uses only the first section whose Number is 3; any later section 3
            // is ignored because the method returns from inside the loop.
            for (var i = 0; i < module.Sections.Count; i++)
                if (module.Sections[i].Number == 3)

                {
                    // Parameters are applied in list order. If two share a number, the later one
                    // overwrites the earlier, because each case assigns fields and builds new
                    // lists instead of appending to them.
                    for (var j = 0; j < module.Sections[i].Parameters.Count; j++)
                        Parse(module.Sections[i].Parameters[j], ref s03ModSettings);
                    return s03ModSettings;
                }

            // Reached when no section has Number 3, including when Sections is empty; callers then
            // get null rather than an instance with default values.
            return null;
        }





        /// <summary>
        /// Parsea un parámetro.
        /// </summary>
        /// <param name="parameter">Parámetro a parsear.</param>
        /// <param name="mod">Datos de la sección a modificar.</param>
        private static void Parse(Parameter parameter, ref S03ModSettings mod)
        {
            // Routes by parameter number alone. Numbers outside 1 to 14 fall through the switch
            // without touching mod, and nothing checks that the parameter's value kind matches the
            // field it lands in.
            switch (parameter.Number)
            {
                // List parameter. The selected text goes to the live field and each option is
                // copied into a new list, and then the same is done again for the Copy field.
                // TextOptions must be non-null here, because a foreach over null throws
                // NullReferenceException.
                case 1:
                    mod.SignalType = parameter.TextValue;
                    mod.SignalTypeOptions = new List<string>();
                    foreach (var option in parameter.TextOptions)
                        mod.SignalTypeOptions.Add(option);
                    mod.SignalTypeCopy = parameter.TextValue;
                    mod.SignalTypeOptionsCopy = new List<string>();
                    foreach (var option in parameter.TextOptions)
                        mod.SignalTypeOptionsCopy.Add(option);
                    break;
                case 2:
                    mod.Standard = parameter.TextValue;
                    mod.StandardOptions = new List<string>();
                    foreach (var option in parameter.TextOptions)
                        mod.StandardOptions.Add(option);
                    mod.StandardCopy = parameter.TextValue;
                    mod.StandardOptionsCopy = new List<string>();
                    foreach (var option in parameter.TextOptions)
                        mod.StandardOptionsCopy.Add(option);
                    break;
                // Integer parameter. The value and its three limits are copied one to one into
                // both sets, with no check that the value lies between Min and Max or fits a
                // multiple of Inc.
                case 3:
                    mod.OutputBwMin = parameter.IntegerValueMin;
                    mod.OutputBwMax = parameter.IntegerValueMax;
                    mod.OutputBwInc = parameter.IntegerValueInc;
                    mod.OutputBw = parameter.IntegerValue;
                    mod.OutputBwMinCopy = parameter.IntegerValueMin;
                    mod.OutputBwMaxCopy = parameter.IntegerValueMax;
                    mod.OutputBwIncCopy = parameter.IntegerValueInc;
                    mod.OutputBwCopy = parameter.IntegerValue;
                    break;
                // Boolean parameters 4, 5, 6 and 10 each set just a flag and its Copy, with no
                // range or option data.
                case 4:
                    mod.EqolEq = parameter.BooleanValue;
                    mod.EqolEqCopy = parameter.BooleanValue;
                    break;
                case 5:
                    mod.EqolLvlMap = parameter.BooleanValue;
                    mod.EqolLvlMapCopy = parameter.BooleanValue;
                    break;
                case 6:
                    mod.GlobalNit = parameter.BooleanValue;
                    mod.GlobalNitCopy = parameter.BooleanValue;
                    break;
                // Plain text parameters 7 and 8 have no option list, so only the value and its
                // Copy are stored.
                case 7:
                    mod.Program = parameter.TextValue;
                    mod.ProgramCopy = parameter.TextValue;
                    break;
                case 8:
                    mod.Program2 = parameter.TextValue;
                    mod.Program2Copy = parameter.TextValue;
                    break;
                // The Decimal members of Parameter are assigned to float properties, so they must
                // convert implicitly to float.
                case 9:
                    mod.EqolLevel = parameter.DecimalValue;
                    mod.EqolLevelMin = parameter.DecimalValueMin;
                    mod.EqolLevelMax = parameter.DecimalValueMax;
                    mod.EqolLevelInc = parameter.DecimalValueInc;
                    mod.EqolLevelCopy = parameter.DecimalValue;
                    mod.EqolLevelMinCopy = parameter.DecimalValueMin;
                    mod.EqolLevelMaxCopy = parameter.DecimalValueMax;
                    mod.EqolLevelIncCopy = parameter.DecimalValueInc;
                    break;
                case 10:
                    mod.Twin = parameter.BooleanValue;
                    mod.TwinCopy = parameter.BooleanValue;
                    break;
                // Cases 11 to 14 follow the same two-list pattern as case 1, with the same
                // requirement that TextOptions is non-null.
                case 11:
                    mod.Input1 = parameter.TextValue;
                    mod.Input1Options = new List<string>();
                    foreach (var option in parameter.TextOptions)
                        mod.Input1Options.Add(option);
                    mod.Input1Copy = parameter.TextValue;
                    mod.Input1OptionsCopy = new List<string>();
                    foreach (var option in parameter.TextOptions)
                        mod.Input1OptionsCopy.Add(option);
                    break;
                case 12:
                    mod.Input2 = parameter.TextValue;
                    mod.Input2Options = new List<string>();
                    foreach (var option in parameter.TextOptions)
                        mod.Input2Options.Add(option);
                    mod.Input2Copy = parameter.TextValue;
                    mod.Input2OptionsCopy = new List<string>();
                    foreach (var option in parameter.TextOptions)
                        mod.Input2OptionsCopy.Add(option);
                    break;
                case 13:
                    mod.Input3 = parameter.TextValue;
                    mod.Input3Options = new List<string>();
                    foreach (var option in parameter.TextOptions)
                        mod.Input3Options.Add(option);
                    mod.Input3Copy = parameter.TextValue;
                    mod.Input3OptionsCopy = new List<string>();
                    foreach (var option in parameter.TextOptions)
                        mod.Input3OptionsCopy.Add(option);
                    break;
                case 14:
                    mod.Input4 = parameter.TextValue;
                    mod.Input4Options = new List<string>();
                    foreach (var option in parameter.TextOptions)
                        mod.Input4Options.Add(option);
                    mod.Input4Copy = parameter.TextValue;
                    mod.Input4OptionsCopy = new List<string>();
                    foreach (var option in parameter.TextOptions)
                        mod.Input4OptionsCopy.Add(option);
                    break;
            }
        }





        /// <summary>
        /// Retorna un string con los datos de la clase en formato XML.
        /// </summary>
        /// <returns>String XML.</returns>
        public string ToXml(ModuleTypes moduleType)
        {
            // Header made of the opening tag, the section number 3 and the section name, each
            // followed by a carriage return; the closing tag at the end uses the same separator.
            var result = "<s>\r3\rMODSETTINGS\r";

            // Parameters are emitted in ascending number order, each wrapped by
            // ParameterBeginToXml and ParameterEndToXml, and whole blocks are skipped by module
            // type. For Ecu8000, parameters 1 to 7, 9 and 10 never appear, so its output holds the
            // header, the footer and at most parameter 8, depending on IsTwinModule.
            if (moduleType != ModuleTypes.Ecu8000)
            {
                // Writes only the selected value without its option list, unlike ToXmlComplete.
                result += Parameter.ParameterBeginToXml(1, "SIGNAL TYPE");
                result += Parameter.TextListToXml(SignalType);
                result += Parameter.ParameterEndToXml();

                result += Parameter.ParameterBeginToXml(2, "STANDARD");
                result += Parameter.TextListToXml(Standard);
                result += Parameter.ParameterEndToXml();

                result += Parameter.ParameterBeginToXml(3, "OUTPUT BW");
                // Writes only the integer value; the Min, Max and Inc limits are left out here.
                result += Parameter.IntegerToXml(OutputBw);
                result += Parameter.ParameterEndToXml();

                result += Parameter.ParameterBeginToXml(4, "EQOL EQ");
                result += Parameter.BooleanToXml(EqolEq);
                result += Parameter.ParameterEndToXml();

                result += Parameter.ParameterBeginToXml(5, "EQOL LVL MAP");
                result += Parameter.BooleanToXml(EqolLvlMap);
                result += Parameter.ParameterEndToXml();
            }

            // GLOBAL NIT is emitted only for these 20 module types. Any type not listed, such as
            // SacEqOl8000, Mcu8000 or Ecu8000, leaves out parameter 6 even though GlobalNit may
            // have been parsed.
            if (
                moduleType == ModuleTypes.Dmt8000 ||
                moduleType == ModuleTypes.Sct8000 ||
                moduleType == ModuleTypes.SctTwin8000 ||
                moduleType == ModuleTypes.SctTwinCi8000 ||
                moduleType == ModuleTypes.SctCi8000 ||
                moduleType == ModuleTypes.Tct8000 ||
                moduleType == ModuleTypes.TctCi8000 ||
                moduleType == ModuleTypes.Stt8000 ||
                moduleType == ModuleTypes.SttCi8000 ||
                moduleType == ModuleTypes.SttTwin8000 ||
                moduleType == ModuleTypes.TttTwin8000 ||
                moduleType == ModuleTypes.SttTwinCi8000 ||
                moduleType == ModuleTypes.TttTwinCi8000 ||
                moduleType == ModuleTypes.SttTwinMs8000 ||
                moduleType == ModuleTypes.Ttt8000 ||
                moduleType == ModuleTypes.TttCi8000 ||
                moduleType == ModuleTypes.SctNit8000 ||
                moduleType == ModuleTypes.Fransat8000 ||
                moduleType == ModuleTypes.FransatD8000 ||
                moduleType == ModuleTypes.Acm8000
                )
            {
                result += Parameter.ParameterBeginToXml(6, "GLOBAL NIT");
                result += Parameter.BooleanToXml(GlobalNit);
                result += Parameter.ParameterEndToXml();
            }

            if (moduleType != ModuleTypes.Ecu8000)
            {
                result += Parameter.ParameterBeginToXml(7, "PROGRAM");
                result += Parameter.TextToXml(Program);
                result += Parameter.ParameterEndToXml();
            }

            // Depends only on ModuleBase.IsTwinModule and not on the Twin property, so PROGRAM 2
            // is written whenever the module type is accepted, even if Twin is false.
            if (ModuleBase.IsTwinModule(moduleType))
            {
                result += Parameter.ParameterBeginToXml(8, "PROGRAM 2");
                result += Parameter.TextToXml(Program2);
                result += Parameter.ParameterEndToXml();
            }

            if (moduleType != ModuleTypes.Ecu8000)
            {
                result += Parameter.ParameterBeginToXml(9, "EQOL LEVEL");
                result += Parameter.DecimalToXml(EqolLevel);
                result += Parameter.ParameterEndToXml();
            }








            // TWIN is written for every module type except these five, whether or not IsTwinModule
            // accepts the type.
            if (
                moduleType != ModuleTypes.Ecu8000 &&
                moduleType != ModuleTypes.Mcu8000 &&
                moduleType != ModuleTypes.McuEth8000 &&
                moduleType != ModuleTypes.Lpu8000 &&
                moduleType != ModuleTypes.LpuEth8000
                )
            {
                result += Parameter.ParameterBeginToXml(10, "TWIN");
                result += Parameter.BooleanToXml(Twin);
                result += Parameter.ParameterEndToXml();
            }






            // The four inputs are emitted only for SacEqOl8000, although Parse fills them for any
            // module that sends parameters 11 to 14.
            if (moduleType == ModuleTypes.SacEqOl8000)
            {
                result += Parameter.ParameterBeginToXml(11, "INPUT 1");
                result += Parameter.TextListToXml(Input1);
                result += Parameter.ParameterEndToXml();


                result += Parameter.ParameterBeginToXml(12, "INPUT 2");
                result += Parameter.TextListToXml(Input2);
                result += Parameter.ParameterEndToXml();


                result += Parameter.ParameterBeginToXml(13, "INPUT 3");
                result += Parameter.TextListToXml(Input3);
                result += Parameter.ParameterEndToXml();


                result += Parameter.ParameterBeginToXml(14, "INPUT 4");
                result += Parameter.TextListToXml(Input4);
                result += Parameter.ParameterEndToXml();

            }




            // Closing tag followed by the same carriage-return separator as the header.
            result += "</s>\r";

            return result;
        }





        /// <summary>
        /// Retorna un string con los datos de la clase en formato XML, con los datos completos.
        /// </summary>
        /// <returns>String XML con los datos completos.</returns>
        public string ToXmlComplete(ModuleTypes moduleType)
        {
            // Uses the same header, parameter selection and order as ToXml. In addition, each
            // parameter start carries a ParameterTypes marker, and list, integer and decimal
            // parameters include their options or their Min, Max and Inc limits. Any change to
            // which parameters a module type gets has to be repeated in ToXml to keep the two
            // outputs consistent.
            var result = "<s>\r3\rMODSETTINGS\r";

            if (moduleType != ModuleTypes.Ecu8000)
            {
                result += Parameter.ParameterBeginToXml(1, "SIGNAL TYPE", ParameterTypes.O);
                // Passes SignalTypeOptions as it stands, which is null when parameter 1 was not
                // parsed.
                result += Parameter.TextListToXml(SignalType, SignalTypeOptions);
                result += Parameter.ParameterEndToXml();

                result += Parameter.ParameterBeginToXml(2, "STANDARD", ParameterTypes.IO);
                result += Parameter.TextListToXml(Standard, StandardOptions);
                result += Parameter.ParameterEndToXml();

                result += Parameter.ParameterBeginToXml(3, "OUTPUT BW", ParameterTypes.O);
                // Limits follow the value in the order min, max, increment, matching the fields
                // Parse filled from parameter 3.
                result += Parameter.IntegerToXml(OutputBw, OutputBwMin, OutputBwMax, OutputBwInc);
                result += Parameter.ParameterEndToXml();

                result += Parameter.ParameterBeginToXml(4, "EQOL EQ", ParameterTypes.IO);
                result += Parameter.BooleanToXml(EqolEq);
                result += Parameter.ParameterEndToXml();

                result += Parameter.ParameterBeginToXml(5, "EQOL LVL MAP", ParameterTypes.IO);
                result += Parameter.BooleanToXml(EqolLvlMap);
                result += Parameter.ParameterEndToXml();
            }

            if (
                moduleType == ModuleTypes.Dmt8000 ||
                moduleType == ModuleTypes.Sct8000 ||
                moduleType == ModuleTypes.SctTwin8000 ||
                moduleType == ModuleTypes.SctTwinCi8000 ||
                moduleType == ModuleTypes.SctCi8000 ||
                moduleType == ModuleTypes.Tct8000 ||
                moduleType == ModuleTypes.TctCi8000 ||
                moduleType == ModuleTypes.Stt8000 ||
                moduleType == ModuleTypes.SttCi8000 ||
                moduleType == ModuleTypes.SttTwin8000 ||
                moduleType == ModuleTypes.TttTwin8000 ||
                moduleType == ModuleTypes.SttTwinCi8000 ||
                moduleType == ModuleTypes.TttTwinCi8000 ||
                moduleType == ModuleTypes.SttTwinMs8000 ||
                moduleType == ModuleTypes.Ttt8000 ||
                moduleType == ModuleTypes.TttCi8000 ||
                moduleType == ModuleTypes.SctNit8000 ||
                moduleType == ModuleTypes.Fransat8000 ||
                moduleType == ModuleTypes.FransatD8000 ||
                moduleType == ModuleTypes.Acm8000
                )
            {
                result += Parameter.ParameterBeginToXml(6, "GLOBAL NIT", ParameterTypes.IO);
                result += Parameter.BooleanToXml(GlobalNit);
                result += Parameter.ParameterEndToXml();
            }

            if (moduleType != ModuleTypes.Ecu8000)
            {
                result += Parameter.ParameterBeginToXml(7, "PROGRAM", ParameterTypes.IO);
                result += Parameter.TextToXml(Program);
                result += Parameter.ParameterEndToXml();
            }

            if (ModuleBase.IsTwinModule(moduleType))
            {
                result += Parameter.ParameterBeginToXml(8, "PROGRAM 2", ParameterTypes.IO);
                result += Parameter.TextToXml(Program2);
                result += Parameter.ParameterEndToXml();
            }

            if (moduleType != ModuleTypes.Ecu8000)
            {
                result += Parameter.ParameterBeginToXml(9, "EQOL LEVEL", ParameterTypes.IO);
                // Float value and limits in the same order as for OUTPUT BW: value, min, max,
                // increment.
                result += Parameter.DecimalToXml(EqolLevel, EqolLevelMin, EqolLevelMax, EqolLevelInc);
                result += Parameter.ParameterEndToXml();
            }

            if (
                moduleType != ModuleTypes.Ecu8000 &&
                moduleType != ModuleTypes.Mcu8000 &&
                moduleType != ModuleTypes.McuEth8000 &&
                moduleType != ModuleTypes.Lpu8000 &&
                moduleType != ModuleTypes.LpuEth8000
                )
            {
                result += Parameter.ParameterBeginToXml(10, "TWIN", ParameterTypes.O);
                result += Parameter.BooleanToXml(Twin);
                result += Parameter.ParameterEndToXml();
            }

            if (moduleType == ModuleTypes.SacEqOl8000)
            {
                result += Parameter.ParameterBeginToXml(11, "INPUT 1", ParameterTypes.I);
                // Input option lists are null here unless Parse saw parameters 11 to 14.
                result += Parameter.TextListToXml(Input1, Input1Options);
                result += Parameter.ParameterEndToXml();

                result += Parameter.ParameterBeginToXml(12, "INPUT 2", ParameterTypes.I);
                result += Parameter.TextListToXml(Input2, Input2Options);
                result += Parameter.ParameterEndToXml();

                result += Parameter.ParameterBeginToXml(13, "INPUT 3", ParameterTypes.I);
                result += Parameter.TextListToXml(Input3, Input3Options);
                result += Parameter.ParameterEndToXml();

                result += Parameter.ParameterBeginToXml(14, "INPUT 4", ParameterTypes.I);
                result += Parameter.TextListToXml(Input4, Input4Options);
                result += Parameter.ParameterEndToXml();
            }

            result += "</s>\r";

            return result;
        }






        /// <summary>
        /// Retorna un array de bytes con los datos de la clase en formato XML.
        /// </summary>
        /// <returns>Array de bytes.</returns>
        public byte[] ToXmlBytes(ModuleTypes tipoEquipo)
        {
            // Encodes the ToXml text as UTF-8 without a byte order mark, so a non-ASCII character
            // such as ñ in Program takes two bytes.
            return Encoding.UTF8.GetBytes(ToXml(tipoEquipo));
        }





        /// <summary>
        /// Retorna un array de bytes con los datos de la clase en formato XML, con los datos completos.
        /// </summary>
        /// <returns>Array de bytes con los datos completos.</returns>
        public byte[] ToXmlCompleteBytes(ModuleTypes tipoEquipo)
        {
            // Same encoding as ToXmlBytes, applied to the longer ToXmlComplete text.
            return Encoding.UTF8.GetBytes(ToXmlComplete(tipoEquipo));
        }






        /// <summary>
        /// Compara con otro objeto.
        /// </summary>
        /// <param name="obj">Objeto a comparar.</param>
        /// <returns>True si son iguales.</returns>
        public override bool Equals(object obj)
        {
            // The as cast gives null for a null argument or any other type, and both cases return
            // false.
            var otro = obj as S03ModSettings;
            // A short-circuit chain that stops at the first differing field. Strings and lists are
            // compared through HelperMethods, and numbers and flags through their own Equals, so
            // float fields must match exactly. OrdenVisualizacionPestaña is not part of the
            // comparison.
            return otro != null &&
                   HelperMethods.StringsAreEquals(SignalType, otro.SignalType) &&
                   HelperMethods.ListsAreEquals(SignalTypeOptions, otro.SignalTypeOptions) &&
                   HelperMethods.StringsAreEquals(Standard, otro.Standard) &&
                   HelperMethods.ListsAreEquals(StandardOptions, otro.StandardOptions) &&
                   OutputBw.Equals(otro.OutputBw) &&
                   OutputBwMin.Equals(otro.OutputBwMin) &&
                   OutputBwMax.Equals(otro.OutputBwMax) &&
                   OutputBwInc.Equals(otro.OutputBwInc) &&
                   EqolEq.Equals(otro.EqolEq) &&
                   EqolLvlMap.Equals(otro.EqolLvlMap) &&
                   GlobalNit.Equals(otro.GlobalNit) &&
                   HelperMethods.StringsAreEquals(Program, otro.Program) &&
                   HelperMethods.StringsAreEquals(Program2, otro.Program2) &&
                   EqolLevel.Equals(otro.EqolLevel) &&
                   EqolLevelMin.Equals(otro.EqolLevelMin) &&
                   EqolLevelMax.Equals(otro.EqolLevelMax) &&
                   EqolLevelInc.Equals(otro.EqolLevelInc) &&
                   Twin.Equals(otro.Twin) &&
                   HelperMethods.StringsAreEquals(Input1, otro.Input1) &&
                   HelperMethods.ListsAreEquals(Input1Options, otro.Input1Options) &&
                   HelperMethods.StringsAreEquals(Input2, otro.Input2) &&
                   HelperMethods.ListsAreEquals(Input2Options, otro.Input2Options) &&
                   HelperMethods.StringsAreEquals(Input3, otro.Input3) &&
                   HelperMethods.ListsAreEquals(Input3Options, otro.Input3Options) &&
                   HelperMethods.StringsAreEquals(Input4, otro.Input4) &&
                   HelperMethods.ListsAreEquals(Input4Options, otro.Input4Options) &&


                   HelperMethods.StringsAreEquals(SignalTypeCopy, otro.SignalTypeCopy) &&
                   HelperMethods.ListsAreEquals(SignalTypeOptionsCopy, otro.SignalTypeOptionsCopy) &&
                   HelperMethods.StringsAreEquals(StandardCopy, otro.StandardCopy) &&
                   HelperMethods.ListsAreEquals(StandardOptionsCopy, otro.StandardOptionsCopy) &&
                   OutputBwCopy.Equals(otro.OutputBwCopy) &&
                   OutputBwMinCopy.Equals(otro.OutputBwMinCopy) &&
                   OutputBwMaxCopy.Equals(otro.OutputBwMaxCopy) &&
                   OutputBwIncCopy.Equals(otro.OutputBwIncCopy) &&
                   EqolEqCopy.Equals(otro.EqolEqCopy) &&
                   EqolLvlMapCopy.Equals(otro.EqolLvlMapCopy) &&
                   GlobalNitCopy.Equals(otro.GlobalNitCopy) &&
                   HelperMethods.StringsAreEquals(ProgramCopy, otro.ProgramCopy) &&
                   HelperMethods.StringsAreEquals(Program2Copy, otro.Program2Copy) &&
                   EqolLevelCopy.Equals(otro.EqolLevelCopy) &&
                   EqolLevelMinCopy.Equals(otro.EqolLevelMinCopy) &&
                   EqolLevelMaxCopy.Equals(otro.EqolLevelMaxCopy) &&
                   EqolLevelIncCopy.Equals(otro.EqolLevelIncCopy) &&
                   TwinCopy.Equals(otro.TwinCopy) &&
                   HelperMethods.StringsAreEquals(Input1Copy, otro.Input1Copy) &&
                   HelperMethods.ListsAreEquals(Input1OptionsCopy, otro.Input1OptionsCopy) &&
                   HelperMethods.StringsAreEquals(Input2Copy, otro.Input2Copy) &&
                   HelperMethods.ListsAreEquals(Input2OptionsCopy, otro.Input2OptionsCopy) &&
                   HelperMethods.StringsAreEquals(Input3Copy, otro.Input3Copy) &&
                   HelperMethods.ListsAreEquals(Input3OptionsCopy, otro.Input3OptionsCopy) &&
                   HelperMethods.StringsAreEquals(Input4Copy, otro.Input4Copy) &&
                   HelperMethods.ListsAreEquals(Input4OptionsCopy, otro.Input4OptionsCopy)
                   ;
        }
    }
}
