/*
 * Holds the RF output settings of a module's section 11 in two parallel sets of properties. The
 * first set holds the editable values with their limits and option lists. The second holds a Copy
 * of each, recording the last values taken as the baseline. Parse builds an instance from the
 * parameters of a module's S11 section and fills both sets identically. UpdateValues moves values
 * and baseline together, while SetProgramValues moves only values, limits and options. ToXml then
 * emits just the values that differ from their copies and moves each copy up; the other writers
 * build full sections without changing state, and Equals compares both sets.
 */
using QuanoLix.Classes;
using System;
using System.Collections.Generic;
using System.Text;

namespace QuanoLix.Sections
{
    /// <summary>
    /// Which parameters appear in each XML message depends on the ModuleTypes value passed in,
    /// tested through ModuleBase.IsTwinModule, ModuleBase.IsTwinModuleWithS18OrS19AndS21 and a
    /// direct comparison with Cif8000.
    /// </summary>
    public class S11RfOutput
    {
        #region Propiedades
        /// <summary>
        /// No method in this class assigns it, and the constructor leaves it at the int default of
        /// 0.
        /// </summary>
        public int OrdenVisualizacionPestaña { get; set; }
        /// <summary>
        /// First output frequency, parsed from S11_OutputFreq together with its Min, Max and Inc
        /// bounds from the parameter's decimal fields; only the value itself is compared and sent
        /// by ToXml, the bounds travel only in ToXmlComplete.
        /// </summary>
        public float OutFreqMhz { get; set; }
        public float OutFreqMhzMin { get; set; }
        public float OutFreqMhzMax { get; set; }
        public float OutFreqMhzInc { get; set; }
        /// <summary>
        /// First output level, filled from S11_OutputLevel in the same value, Min, Max, Inc pattern
        /// as the frequency.
        /// </summary>
        public float OutLevelDbuv { get; set; }
        public float OutLevelDbuvMin { get; set; }
        public float OutLevelDbuvMax { get; set; }
        public float OutLevelDbuvInc { get; set; }
        /// <summary>
        /// First RF output switch, taken from the BooleanValue of S11_OutputRF; it has no bounds.
        /// </summary>
        public bool OutputRf { get; set; }
        /// <summary>
        /// Second frequency; every writer includes it only when ModuleBase.IsTwinModule is true for
        /// the module type.
        /// </summary>
        public float OutFreqMhz2 { get; set; }
        public float OutFreqMhz2Min { get; set; }
        public float OutFreqMhz2Max { get; set; }
        public float OutFreqMhz2Inc { get; set; }
        /// <summary>
        /// Second level: filled by Parse and compared by Equals, but no writer here emits it, and
        /// ToXml sets its copy equal to it before looking for changes.
        /// </summary>
        public float OutLevelDbuv2 { get; set; }
        public float OutLevelDbuv2Min { get; set; }
        public float OutLevelDbuv2Max { get; set; }
        public float OutLevelDbuv2Inc { get; set; }
        /// <summary>
        /// Second RF switch, written only for module types where IsTwinModuleWithS18OrS19AndS21 is
        /// true.
        /// </summary>
        public bool OutputRf2 { get; set; }
        /// <summary>
        /// Selected channel text; the matching Options list holds the choices, is built element by
        /// element by Parse and stays null until an S11_OutputChannel parameter is seen.
        /// </summary>
        public string OutputChannel { get; set; }
        public List<string> OutputChannelOptions { get; set; }
        public string OutputChannel2 { get; set; }
        public List<string> OutputChannel2Options { get; set; }
        /// <summary>
        /// Signal type text and its choices; it is parsed for any module, but only the Cif8000
        /// module type writes it to XML.
        /// </summary>
        public string SignalType { get; set; }
        public List<string> SignalTypeOptions { get; set; }
        /// <summary>
        /// Channel bandwidth, read from the parameter's integer fields rather than its decimal
        /// ones, and written only for twin module types.
        /// </summary>
        public int ChannelBw { get; set; }
        public int ChannelBwMin { get; set; }
        public int ChannelBwMax { get; set; }
        public int ChannelBwInc { get; set; }

        /// <summary>
        /// Each Copy property mirrors the property of the same name without the suffix. ToXml
        /// treats a difference between the two as a pending change, sends the value and then sets
        /// the copy equal to it, so the copies act as the baseline against which edits are
        /// detected.
        /// </summary>
        public float OutFreqMhzCopy { get; set; }
        public float OutFreqMhzMinCopy { get; set; }
        public float OutFreqMhzMaxCopy { get; set; }
        public float OutFreqMhzIncCopy { get; set; }
        public float OutLevelDbuvCopy { get; set; }
        public float OutLevelDbuvMinCopy { get; set; }
        public float OutLevelDbuvMaxCopy { get; set; }
        public float OutLevelDbuvIncCopy { get; set; }
        public bool OutputRfCopy { get; set; }
        public float OutFreqMhz2Copy { get; set; }
        public float OutFreqMhz2MinCopy { get; set; }
        public float OutFreqMhz2MaxCopy { get; set; }
        public float OutFreqMhz2IncCopy { get; set; }
        public float OutLevelDbuv2Copy { get; set; }
        public float OutLevelDbuv2MinCopy { get; set; }
        public float OutLevelDbuv2MaxCopy { get; set; }
        public float OutLevelDbuv2IncCopy { get; set; }
        public bool OutputRf2Copy { get; set; }
        public string OutputChannelCopy { get; set; }
        public List<string> OutputChannelOptionsCopy { get; set; }
        public string OutputChannel2Copy { get; set; }
        public List<string> OutputChannel2OptionsCopy { get; set; }
        public string SignalTypeCopy { get; set; }
        public List<string> SignalTypeOptionsCopy { get; set; }
        public int ChannelBwCopy { get; set; }
        public int ChannelBwMinCopy { get; set; }
        public int ChannelBwMaxCopy { get; set; }
        public int ChannelBwIncCopy { get; set; }
        #endregion

        #region Metodos
        /// <summary>
        /// Starts every number at 0, every flag at false and every text at an empty string, with
        /// all option lists left null; live and copy sets begin equal, so a fresh instance makes
        /// ToXml return an empty string.
        /// </summary>
        public S11RfOutput()
        {
            OutFreqMhz = 0;
            OutFreqMhzMin = 0;
            OutFreqMhzMax = 0;
            OutFreqMhzInc = 0;
            OutLevelDbuv = 0;
            OutLevelDbuvMin = 0;
            OutLevelDbuvMax = 0;
            OutLevelDbuvInc = 0;
            OutputRf = false;
            OutFreqMhz2 = 0;
            OutFreqMhz2Min = 0;
            OutFreqMhz2Max = 0;
            OutFreqMhz2Inc = 0;
            OutLevelDbuv2 = 0;
            OutLevelDbuv2Min = 0;
            OutLevelDbuv2Max = 0;
            OutLevelDbuv2Inc = 0;
            OutputRf2 = false;
            OutputChannel = string.Empty;
            OutputChannelOptions = null;
            OutputChannel2 = string.Empty;
            OutputChannel2Options = null;
            SignalType = string.Empty;
            SignalTypeOptions = null;
            ChannelBw = 0;
            ChannelBwMin = 0;
            ChannelBwMax = 0;
            ChannelBwInc = 0;

            OutFreqMhzCopy = 0;
            OutFreqMhzMinCopy = 0;
            OutFreqMhzMaxCopy = 0;
            OutFreqMhzIncCopy = 0;
            OutLevelDbuvCopy = 0;
            OutLevelDbuvMinCopy = 0;
            OutLevelDbuvMaxCopy = 0;
            OutLevelDbuvIncCopy = 0;
            OutputRfCopy = false;
            OutFreqMhz2Copy = 0;
            OutFreqMhz2MinCopy = 0;
            OutFreqMhz2MaxCopy = 0;
            OutFreqMhz2IncCopy = 0;
            OutLevelDbuv2Copy = 0;
            OutLevelDbuv2MinCopy = 0;
            OutLevelDbuv2MaxCopy = 0;
            OutLevelDbuv2IncCopy = 0;
            OutputRf2Copy = false;
            OutputChannelCopy = string.Empty;
            OutputChannelOptionsCopy = null;
            OutputChannel2Copy = string.Empty;
            OutputChannel2OptionsCopy = null;
            SignalTypeCopy = string.Empty;
            SignalTypeOptionsCopy = null;
            ChannelBwCopy = 0;
            ChannelBwMinCopy = 0;
            ChannelBwMaxCopy = 0;
            ChannelBwIncCopy = 0;
        }

        /// <summary>
        /// Función para parsear los parámetros en el modulo seleccionado específico recibido
        /// </summary>
        /// <param name="module">Módulo con información</param>
        /// <returns>RF</returns>
        public static S11RfOutput Parse(ModuleBase module)
        {
            // The result starts from constructor defaults, so any parameter missing from the
            // section keeps 0, false, an empty string or a null list.
            S11RfOutput rf = new S11RfOutput();

            // Only the first section numbered S11_RfOutput is read; the method returns as soon as
            // it has been processed, so a later section with the same number is ignored.
            for (int nSection = 0; nSection < module.Sections.Count; nSection++)
            {
                if (module.Sections[nSection].Number == (int)Section.Number.S11_RfOutput)
                {
                    // Parameters are applied in list order; when two carry the same number, the
                    // later one overwrites every field the earlier one set. Numbers that match no
                    // case in the switch are skipped without error.
                    for (int nParam = 0; nParam < module.Sections[nSection].Parameters.Count; nParam++)
                        Parse(module.Sections[nSection].Parameters[nParam], ref rf);

                    return rf;
                }
            }

            // A module without an S11 section yields null rather than an instance of defaults, so
            // callers must test for null before using the result.
            return null;
        }

        /// <summary>
        /// Función para parsear una sección completa con encabezado y valores
        /// </summary>
        /// <param name="informacion">Módulo de valores</param>
        /// <param name="informacionCabecera">Módulo de encabezado</param>
        /// <returns>RF</returns>
        public static S11RfOutput Parse(ModuleBase informacion, ModuleBase informacionCabecera)
        {
            // Header and value modules fill one shared instance, header first, through the same
            // per-parameter Parse.
            S11RfOutput rf = new S11RfOutput();

            // The header pass stops at the first matching section but, unlike the values pass,
            // does not return; finding no header section simply leaves the defaults in place and
            // moves on.
            for (int nSection = 0; nSection < informacionCabecera.Sections.Count; nSection++)
            {
                if (informacionCabecera.Sections[nSection].Number == (int)Section.Number.S11_RfOutput)
                {
                    for (int nParam = 0; nParam < informacionCabecera.Sections[nSection].Parameters.Count; nParam++)
                        Parse(informacionCabecera.Sections[nSection].Parameters[nParam], ref rf);

                    break;
                }
            }

            // The values pass runs second, so for any parameter number present in both modules
            // every field its case sets, bounds included, ends up with the value module's data.
            // Example: header OutFreqMhzMax 862 and values OutFreqMhzMax 860 give 860.
            for (int nSection = 0; nSection < informacion.Sections.Count; nSection++)
            {
                if (informacion.Sections[nSection].Number == (int)Section.Number.S11_RfOutput)
                {
                    for (int nParam = 0; nParam < informacion.Sections[nSection].Parameters.Count; nParam++)
                        Parse(informacion.Sections[nSection].Parameters[nParam], ref rf);

                    return rf;
                }
            }

            // Returns null when the value module has no S11 section, even if the header module
            // supplied one and its data was already parsed, so header data alone never yields an
            // instance.
            return null;
        }

        /// <summary>
        /// Función para parsear un parámetro RF
        /// </summary>
        /// <param name="parameter">Parámetro</param>
        /// <param name="rf">RF</param>
        private static void Parse(Parameter parameter, ref S11RfOutput rf)
        {
            // Dispatches on the parameter number; each case writes the live property and its Copy
            // from the same source, so right after parsing every pair agrees and ToXml reports no
            // change.
            switch (parameter.Number)
            {
                case (int)SubSection.Number.S11_OutputFreq:

                    // Decimal parameters carry the value plus its Min, Max and Inc; all four go to
                    // the live set and again to the copy set.
                    rf.OutFreqMhzMin = parameter.DecimalValueMin;
                    rf.OutFreqMhzMax = parameter.DecimalValueMax;
                    rf.OutFreqMhzInc = parameter.DecimalValueInc;
                    rf.OutFreqMhz = parameter.DecimalValue;

                    rf.OutFreqMhzMinCopy = parameter.DecimalValueMin;
                    rf.OutFreqMhzMaxCopy = parameter.DecimalValueMax;
                    rf.OutFreqMhzIncCopy = parameter.DecimalValueInc;
                    rf.OutFreqMhzCopy = parameter.DecimalValue;

                    break;
                case (int)SubSection.Number.S11_OutputLevel:

                    rf.OutLevelDbuvMin = parameter.DecimalValueMin;
                    rf.OutLevelDbuvMax = parameter.DecimalValueMax;
                    rf.OutLevelDbuvInc = parameter.DecimalValueInc;
                    rf.OutLevelDbuv = parameter.DecimalValue;

                    rf.OutLevelDbuvMinCopy = parameter.DecimalValueMin;
                    rf.OutLevelDbuvMaxCopy = parameter.DecimalValueMax;
                    rf.OutLevelDbuvIncCopy = parameter.DecimalValueInc;
                    rf.OutLevelDbuvCopy = parameter.DecimalValue;

                    break;
                case (int)SubSection.Number.S11_OutputRF:
                    // Boolean parameters carry only BooleanValue, so these cases set a single
                    // pair.
                    rf.OutputRf = parameter.BooleanValue;
                    rf.OutputRfCopy = parameter.BooleanValue;
                    break;
                case (int)SubSection.Number.S11_OutputFreq2:

                    rf.OutFreqMhz2Min = parameter.DecimalValueMin;
                    rf.OutFreqMhz2Max = parameter.DecimalValueMax;
                    rf.OutFreqMhz2Inc = parameter.DecimalValueInc;
                    rf.OutFreqMhz2 = parameter.DecimalValue;

                    rf.OutFreqMhz2MinCopy = parameter.DecimalValueMin;
                    rf.OutFreqMhz2MaxCopy = parameter.DecimalValueMax;
                    rf.OutFreqMhz2IncCopy = parameter.DecimalValueInc;
                    rf.OutFreqMhz2Copy = parameter.DecimalValue;

                    break;
                case (int)SubSection.Number.S11_OutputLevel2:

                    rf.OutLevelDbuv2Min = parameter.DecimalValueMin;
                    rf.OutLevelDbuv2Max = parameter.DecimalValueMax;
                    rf.OutLevelDbuv2Inc = parameter.DecimalValueInc;
                    rf.OutLevelDbuv2 = parameter.DecimalValue;

                    rf.OutLevelDbuv2MinCopy = parameter.DecimalValueMin;
                    rf.OutLevelDbuv2MaxCopy = parameter.DecimalValueMax;
                    rf.OutLevelDbuv2IncCopy = parameter.DecimalValueInc;
                    rf.OutLevelDbuv2Copy = parameter.DecimalValue;

                    break;
                case (int)SubSection.Number.S11_OutputRF2:
                    rf.OutputRf2 = parameter.BooleanValue;
                    rf.OutputRf2Copy = parameter.BooleanValue;
                    break;
                case (int)SubSection.Number.S11_OutputChannel:
                    rf.OutputChannel = parameter.TextValue;
                    // A fresh list is built and filled element by element, and a second one for
                    // the copy, so the live and copy option lists are separate objects and editing
                    // one leaves the other untouched.
                    rf.OutputChannelOptions = new List<string>();

                    // The loop walks parameter.TextOptions directly, so that collection must be
                    // present whenever a text-list parameter arrives.
                    foreach (string textOption in parameter.TextOptions)
                        rf.OutputChannelOptions.Add(textOption);

                    rf.OutputChannelCopy = parameter.TextValue;
                    rf.OutputChannelOptionsCopy = new List<string>();

                    foreach (string textOption in parameter.TextOptions)
                        rf.OutputChannelOptionsCopy.Add(textOption);

                    break;
                case (int)SubSection.Number.S11_OutputChannel2:
                    rf.OutputChannel2 = parameter.TextValue;
                    rf.OutputChannel2Options = new List<string>();

                    foreach (string textOption in parameter.TextOptions)
                        rf.OutputChannel2Options.Add(textOption);

                    rf.OutputChannel2Copy = parameter.TextValue;
                    rf.OutputChannel2OptionsCopy = new List<string>();

                    foreach (string textOption in parameter.TextOptions)
                        rf.OutputChannel2OptionsCopy.Add(textOption);

                    break;
                // Signal type is parsed whatever the module type, though only Cif8000 ever writes
                // it back out.
                case (int)SubSection.Number.S11_SignalType:
                    rf.SignalType = parameter.TextValue;
                    rf.SignalTypeOptions = new List<string>();

                    foreach (string textOption in parameter.TextOptions)
                        rf.SignalTypeOptions.Add(textOption);

                    rf.SignalTypeCopy = parameter.TextValue;
                    rf.SignalTypeOptionsCopy = new List<string>();

                    foreach (string textOption in parameter.TextOptions)
                        rf.SignalTypeOptionsCopy.Add(textOption);

                    break;
                case (int)SubSection.Number.S11_ChannelBw:
                    // Bandwidth is the one parameter read from the integer fields, matching the
                    // int type of the ChannelBw properties.
                    rf.ChannelBw = parameter.IntegerValue;
                    rf.ChannelBwMin = parameter.IntegerValueMin;
                    rf.ChannelBwMax = parameter.IntegerValueMax;
                    rf.ChannelBwInc = parameter.IntegerValueInc;

                    rf.ChannelBwCopy = parameter.IntegerValue;
                    rf.ChannelBwMinCopy = parameter.IntegerValueMin;
                    rf.ChannelBwMaxCopy = parameter.IntegerValueMax;
                    rf.ChannelBwIncCopy = parameter.IntegerValueInc;
                    break;
            }
        }

        /// <summary>
        /// Función para actualizar los valores del modulo indicado
        /// </summary>
        /// <param name="moduleType">Módulo destino de la RF</param>
        /// <param name="newRfOutput">RF con valores</param>
        public void UpdateValues(ModuleTypes moduleType, S11RfOutput newRfOutput)
        {
            #region Comunes
            // The common values are written both live and as copies, so they become the new
            // baseline and a following ToXml sends nothing for them. Only current values move;
            // this instance keeps its own Min, Max, Inc bounds and option lists.
            OutFreqMhz = newRfOutput.OutFreqMhz;
            OutLevelDbuv = newRfOutput.OutLevelDbuv;
            OutputRf = newRfOutput.OutputRf;
            OutputChannel = newRfOutput.OutputChannel;

            OutFreqMhzCopy = newRfOutput.OutFreqMhz;
            OutLevelDbuvCopy = newRfOutput.OutLevelDbuv;
            OutputRfCopy = newRfOutput.OutputRf;
            OutputChannelCopy = newRfOutput.OutputChannel;
            #endregion

            // Module types not listed in either group take only the common values above and keep
            // their earlier second-output and bandwidth fields. SignalType and the second level
            // are not taken for any type.
            switch (moduleType)
            {
                #region Fransat-D y Twin con separación de S18/S19 con S21
                // This first group takes the second frequency, channel 2, bandwidth and the second
                // RF switch, each with its copy.
                case ModuleTypes.FransatD8000:
                case ModuleTypes.FransatD21Dsb8000:
                case ModuleTypes.FransatD21IqSsb8000:
                case ModuleTypes.TwinS1820R09:
                case ModuleTypes.TwinS19Mod1820R09:
                case ModuleTypes.TwinS19Mod21fQam8000:
                case ModuleTypes.TwinS19Mod21fQpsk8000:
                    #endregion

                    #region Twin con salida S18 y S19
                    OutFreqMhz2 = newRfOutput.OutFreqMhz2;
                    OutputChannel2 = newRfOutput.OutputChannel2;
                    ChannelBw = newRfOutput.ChannelBw;
                    OutputRf2 = newRfOutput.OutputRf2;

                    OutFreqMhz2Copy = newRfOutput.OutFreqMhz2;
                    OutputChannel2Copy = newRfOutput.OutputChannel2;
                    ChannelBwCopy = newRfOutput.ChannelBw;
                    OutputRf2Copy = newRfOutput.OutputRf2;
                    #endregion
                    break;
                #region Twin con separación de salida S18/S19 sin S21
                // This group takes the same fields as the first except OutputRf2, whose value and
                // copy are left untouched.
                case ModuleTypes.TwinS1830R09S1930R09:
                case ModuleTypes.TwinS19Mod1830R09S19Mod1930R09:
                case ModuleTypes.TwinS19Mod30fQamS19Mod30fQam:
                case ModuleTypes.TwinS19Mod30R09S19Mod30R09:
                case ModuleTypes.TwinS19Mod30R20:
                case ModuleTypes.TwinS19Mod30R209S20Mhz5:
                #endregion
                    #region Twin con salida S18 y S19

                    OutFreqMhz2 = newRfOutput.OutFreqMhz2;
                    OutputChannel2 = newRfOutput.OutputChannel2;
                    ChannelBw = newRfOutput.ChannelBw;

                    OutFreqMhz2Copy = newRfOutput.OutFreqMhz2;
                    OutputChannel2Copy = newRfOutput.OutputChannel2;
                    ChannelBwCopy = newRfOutput.ChannelBw;
                    #endregion
                    break;
            }
        }

        /// <summary>
        /// Función para actualizar los parámetros editables
        /// </summary>
        /// <param name="moduleType">Módulo objetivo de la RF</param>
        /// <param name="newRfOutput">RF con valores</param>
        public void SetProgramValues(ModuleTypes moduleType, S11RfOutput newRfOutput)
        {
            #region Módulos sin subseparación de las S18 / S19 con S21
            // Takes the values together with their bounds and option lists but never touches any
            // Copy property, so each value that differs from the previous baseline will be
            // reported and sent by the next ToXml call.
            OutFreqMhz = newRfOutput.OutFreqMhz;
            OutFreqMhzMin = newRfOutput.OutFreqMhzMin;
            OutFreqMhzMax = newRfOutput.OutFreqMhzMax;
            OutFreqMhzInc = newRfOutput.OutFreqMhzInc;
            OutLevelDbuv = newRfOutput.OutLevelDbuv;
            OutLevelDbuvMin = newRfOutput.OutLevelDbuvMin;
            OutLevelDbuvMax = newRfOutput.OutLevelDbuvMax;
            OutLevelDbuvInc = newRfOutput.OutLevelDbuvInc;
            OutputRf = newRfOutput.OutputRf;
            OutputChannel = newRfOutput.OutputChannel;
            // The list reference itself is assigned, not its elements, so this instance and
            // newRfOutput then share one OutputChannelOptions list, and a change made through
            // either is seen by both; the same holds for OutputChannel2Options below.
            OutputChannelOptions = newRfOutput.OutputChannelOptions;

            // Unlisted module types keep their own second-output and bandwidth settings;
            // SignalType and the second level are not taken for any type.
            switch (moduleType)
            {
                case ModuleTypes.FransatD8000:
                case ModuleTypes.FransatD21Dsb8000:
                case ModuleTypes.FransatD21IqSsb8000:
                case ModuleTypes.TwinS1820R09:
                case ModuleTypes.TwinS19Mod1820R09:
                case ModuleTypes.TwinS19Mod21fQam8000:
                case ModuleTypes.TwinS19Mod21fQpsk8000:
                    {
                        OutFreqMhz2 = newRfOutput.OutFreqMhz2;
                        OutFreqMhz2Min = newRfOutput.OutFreqMhz2Min;
                        OutFreqMhz2Max = newRfOutput.OutFreqMhz2Max;
                        OutFreqMhz2Inc = newRfOutput.OutFreqMhz2Inc;
                        OutputChannel2 = newRfOutput.OutputChannel2;
                        OutputChannel2Options = newRfOutput.OutputChannel2Options;
                        ChannelBw = newRfOutput.ChannelBw;
                        ChannelBwMin = newRfOutput.ChannelBwMin;
                        ChannelBwMax = newRfOutput.ChannelBwMax;
                        ChannelBwInc = newRfOutput.ChannelBwInc;
                        // Only the first group takes the second RF switch; the second group below
                        // sets the same fields except this one.
                        OutputRf2 = newRfOutput.OutputRf2;
                    }
                    break;
                case ModuleTypes.TwinS1830R09S1930R09:
                case ModuleTypes.TwinS19Mod1830R09S19Mod1930R09:
                case ModuleTypes.TwinS19Mod30fQamS19Mod30fQam:
                case ModuleTypes.TwinS19Mod30R09S19Mod30R09:
                case ModuleTypes.TwinS19Mod30R20:
                case ModuleTypes.TwinS19Mod30R209S20Mhz5:
                    {
                        OutFreqMhz2 = newRfOutput.OutFreqMhz2;
                        OutFreqMhz2Min = newRfOutput.OutFreqMhz2Min;
                        OutFreqMhz2Max = newRfOutput.OutFreqMhz2Max;
                        OutFreqMhz2Inc = newRfOutput.OutFreqMhz2Inc;
                        OutputChannel2 = newRfOutput.OutputChannel2;
                        OutputChannel2Options = newRfOutput.OutputChannel2Options;
                        ChannelBw = newRfOutput.ChannelBw;
                        ChannelBwMin = newRfOutput.ChannelBwMin;
                        ChannelBwMax = newRfOutput.ChannelBwMax;
                        ChannelBwInc = newRfOutput.ChannelBwInc;
                    }
                    break;

            }
            #endregion
        }

        /// <summary>
        /// Función para convertir a XML
        /// </summary>
        /// <param name="moduleType">Módulo al que convertir RF</param>
        /// <returns>Representación RF en XML para el módulo indicado</returns>
        public string ToXml(ModuleTypes moduleType)
        {
            // Nothing to send when every value matches its copy, so the result is an empty string
            // rather than an empty section; callers can test for that to skip sending. Only the
            // current values are compared here, never Min, Max, Inc or the option lists, so a
            // change to a limit alone never produces a message.
            // The second level and channel 2 are never written by this message, so their copies
            // follow the edited values.
            OutLevelDbuv2Copy = OutLevelDbuv2;
            // Because these two copies are reset on every call, an edit to the second level or
            // channel 2 alone never gets past the early check below.
            OutputChannel2Copy = OutputChannel2;

            // Floats are compared with ==, so any difference, however small, counts as a change.
            // Fields whose writer is gated by module type still take part here: when the gate is
            // closed their copies are not updated, and a lasting difference gives a section
            // holding only the opening lines and the closing tag.
            if (OutFreqMhz == OutFreqMhzCopy &&
                            OutLevelDbuv == OutLevelDbuvCopy &&
                            OutputRf == OutputRfCopy &&
                            OutFreqMhz2 == OutFreqMhz2Copy &&
                            OutLevelDbuv2 == OutLevelDbuv2Copy &&
                            OutputRf2 == OutputRf2Copy &&
                            OutputChannel == OutputChannelCopy &&
                            OutputChannel2 == OutputChannel2Copy &&
                            SignalType == SignalTypeCopy &&
                            ChannelBw == ChannelBwCopy)
                return string.Empty;

            // Every section opens with the tag, the section number 11 and its title, each ended by
            // a carriage return.
            string xml = "<s>\r" + "11\r" + "RF OUTPUT\r";

            // Each value is emitted only if it differs from its copy, and the copy is updated
            // right after, so calling ToXml twice without edits yields the section once and then
            // an empty string.
            if (OutFreqMhz != OutFreqMhzCopy)
            {
                // Types where IsTwinModuleWithS18OrS19AndS21 is true get a different parameter
                // label; the parameter number stays the same either way.
                if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
                    xml += Parameter.ParameterBeginToXml((int)SubSection.Number.S11_OutputFreq, "Out Freq 1 (MHz)");
                else
                    xml += Parameter.ParameterBeginToXml((int)SubSection.Number.S11_OutputFreq, "OUTPUT FREQ");

                xml += Parameter.DecimalToXml(OutFreqMhz);
                xml += Parameter.ParameterEndToXml();

                OutFreqMhzCopy = OutFreqMhz;
            }

            // Example: OutLevelDbuv 85 against OutLevelDbuvCopy 80 on a non-twin type writes one
            // parameter labelled OUTPUT LEVEL carrying 85, and the copy becomes 85.
            if (OutLevelDbuv != OutLevelDbuvCopy)
            {
                if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
                    xml += Parameter.ParameterBeginToXml((int)SubSection.Number.S11_OutputLevel, "Out Level (dBuV)");
                else
                    xml += Parameter.ParameterBeginToXml((int)SubSection.Number.S11_OutputLevel, "OUTPUT LEVEL");

                xml += Parameter.DecimalToXml(OutLevelDbuv);
                xml += Parameter.ParameterEndToXml();

                OutLevelDbuvCopy = OutLevelDbuv;
            }

            // Since only the final value is compared, toggling the switch twice before a ToXml
            // call leaves it equal to its copy and sends nothing.
            if (OutputRf != OutputRfCopy)
            {
                xml += Parameter.ParameterBeginToXml((int)SubSection.Number.S11_OutputRF, "OUTPUT RF");
                xml += Parameter.BooleanToXml(OutputRf);
                xml += Parameter.ParameterEndToXml();

                OutputRfCopy = OutputRf;
            }

            // The second frequency is written for every twin type, while the second RF switch
            // below is gated by IsTwinModuleWithS18OrS19AndS21 instead.
            if (ModuleBase.IsTwinModule(moduleType))
            {
                if (OutFreqMhz2 != OutFreqMhz2Copy)
                {
                    if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
                        xml += Parameter.ParameterBeginToXml((int)SubSection.Number.S11_OutputFreq2, "Out Freq 2 (MHz)");
                    else
                        xml += Parameter.ParameterBeginToXml((int)SubSection.Number.S11_OutputFreq2, "OUTPUT FREQ 2");

                    xml += Parameter.DecimalToXml(OutFreqMhz2);
                    xml += Parameter.ParameterEndToXml();

                    OutFreqMhz2Copy = OutFreqMhz2;
                }
            }

            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
            {
                if (OutputRf2 != OutputRf2Copy)
                {
                    xml += Parameter.ParameterBeginToXml((int)SubSection.Number.S11_OutputRF2, "OUTPUT RF 2");
                    xml += Parameter.BooleanToXml(OutputRf2);
                    xml += Parameter.ParameterEndToXml();

                    OutputRf2Copy = OutputRf2;
                }
            }

            // Channel 1 is written for every module type, through the text list writer with only
            // the selected text and no options.
            if (OutputChannel != OutputChannelCopy)
            {
                xml += Parameter.ParameterBeginToXml((int)SubSection.Number.S11_OutputChannel, "OUTPUT CHANNEL");
                
                xml += Parameter.TextListToXml(OutputChannel);
                xml += Parameter.ParameterEndToXml();

                OutputChannelCopy = OutputChannel;
            }

            // Signal type is compared and written only for Cif8000; for other types its copy is
            // left as it was.
            if (moduleType == ModuleTypes.Cif8000)
            {
                if (SignalType != SignalTypeCopy)
                {
                    xml += Parameter.ParameterBeginToXml((int)SubSection.Number.S11_SignalType, "SIGNAL TYPE");
                    xml += Parameter.TextListToXml(SignalType);
                    xml += Parameter.ParameterEndToXml();

                    SignalTypeCopy = SignalType;
                }
            }

            // Bandwidth goes out through the integer writer and only for twin types.
            if (ModuleBase.IsTwinModule(moduleType))
            {
                if (ChannelBw != ChannelBwCopy)
                {
                    xml += Parameter.ParameterBeginToXml((int)SubSection.Number.S11_ChannelBw, "Channel BW (MHz)");
                    xml += Parameter.IntegerToXml(ChannelBw);
                    xml += Parameter.ParameterEndToXml();

                    ChannelBwCopy = ChannelBw;
                }
            }

            xml += "</s>\r";

            return xml;
        }

        /// <summary>
        /// Función para convertir a Xml con los valores actuales
        /// </summary>
        /// <param name="tipoEquipo">Tipo de equipo</param>
        /// <returns>Xml</returns>
        public string ToXmlAllCurrentValues(ModuleTypes tipoEquipo)
        {
            // Writes every applicable parameter unconditionally, taking each value from its Copy
            // rather than the edited property, so edits not yet passed through ToXml are left out.
            // It changes no state and gives the same text on every call until the copies move.
            string xml = "<s>\r" + "11\r" + "RF OUTPUT\r";

            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                xml += Parameter.ParameterBeginToXml((int)SubSection.Number.S11_OutputFreq, "Out Freq 1 (MHz)");
            else
                xml += Parameter.ParameterBeginToXml((int)SubSection.Number.S11_OutputFreq, "OUTPUT FREQ");

            xml += Parameter.DecimalToXml(OutFreqMhzCopy);
            xml += Parameter.ParameterEndToXml();

            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                xml += Parameter.ParameterBeginToXml((int)SubSection.Number.S11_OutputLevel, "Out Level (dBuV)");
            else
                xml += Parameter.ParameterBeginToXml((int)SubSection.Number.S11_OutputLevel, "OUTPUT LEVEL");

            xml += Parameter.DecimalToXml(OutLevelDbuvCopy);
            xml += Parameter.ParameterEndToXml();

            xml += Parameter.ParameterBeginToXml((int)SubSection.Number.S11_OutputRF, "OUTPUT RF");
            xml += Parameter.BooleanToXml(OutputRfCopy);
            xml += Parameter.ParameterEndToXml();

            // The module-type gates match those of ToXml: twin types add the second frequency and
            // bandwidth, IsTwinModuleWithS18OrS19AndS21 adds the second switch and Cif8000 adds
            // the signal type.
            if (ModuleBase.IsTwinModule(tipoEquipo))
            {
                if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                    xml += Parameter.ParameterBeginToXml((int)SubSection.Number.S11_OutputFreq2, "Out Freq 2 (MHz)");
                else
                    xml += Parameter.ParameterBeginToXml((int)SubSection.Number.S11_OutputFreq2, "OUTPUT FREQ 2");

                xml += Parameter.DecimalToXml(OutFreqMhz2Copy);
                xml += Parameter.ParameterEndToXml();
            }

            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
            {
                xml += Parameter.ParameterBeginToXml((int)SubSection.Number.S11_OutputRF2, "OUTPUT RF 2");
                xml += Parameter.BooleanToXml(OutputRf2Copy);
                xml += Parameter.ParameterEndToXml();
            }

            if (tipoEquipo == ModuleTypes.Cif8000)
            {
                xml += Parameter.ParameterBeginToXml((int)SubSection.Number.S11_SignalType, "SIGNAL TYPE");
                xml += Parameter.TextListToXml(SignalTypeCopy);
                xml += Parameter.ParameterEndToXml();
            }

            if (ModuleBase.IsTwinModule(tipoEquipo))
            {
                xml += Parameter.ParameterBeginToXml((int)SubSection.Number.S11_ChannelBw, "Channel BW (MHz)");
                xml += Parameter.IntegerToXml(ChannelBwCopy);
                xml += Parameter.ParameterEndToXml();
            }

            xml += "</s>\r";

            return xml;
        }

        /// <summary>
        /// Función para convertir a XML de la sección S11 para envío al control
        /// </summary>
        /// <param name="tipoEquipo">Módulo al que convertir RF</param>
        /// <returns>Representación RF en XML para el módulo indicado</returns>
        public string ToXmlComplete(ModuleTypes tipoEquipo)
        {
            // Describes the whole section from the edited values, each numeric one with its Min,
            // Max and Inc and each text one with its option list; it reads no Copy property and
            // changes none.
            string xml = "<s>\r" + "11\r" + "RF OUTPUT\r";

            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                xml += Parameter.ParameterBeginToXml((int)SubSection.Number.S11_OutputFreq, "Out Freq 1 (MHz)", ParameterTypes.IO);
            else
                xml += Parameter.ParameterBeginToXml((int)SubSection.Number.S11_OutputFreq, "OUTPUT FREQ", ParameterTypes.IO);

            // Example: OutFreqMhz 474 with bounds 47 and 862 and step 0.5 hands all four numbers
            // to the decimal writer in value, Min, Max, Inc order.
            xml += Parameter.DecimalToXml(OutFreqMhz, OutFreqMhzMin, OutFreqMhzMax, OutFreqMhzInc);
            xml += Parameter.ParameterEndToXml();

            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                xml += Parameter.ParameterBeginToXml((int)SubSection.Number.S11_OutputLevel, "Out Level (dBuV)", ParameterTypes.IO);
            else
                xml += Parameter.ParameterBeginToXml((int)SubSection.Number.S11_OutputLevel, "OUTPUT LEVEL", ParameterTypes.IO);

            xml += Parameter.DecimalToXml(OutLevelDbuv, OutLevelDbuvMin, OutLevelDbuvMax, OutLevelDbuvInc);
            xml += Parameter.ParameterEndToXml();

            xml += Parameter.ParameterBeginToXml((int)SubSection.Number.S11_OutputRF, "OUTPUT RF", ParameterTypes.IO);
            xml += Parameter.BooleanToXml(OutputRf);
            xml += Parameter.ParameterEndToXml();

            if (ModuleBase.IsTwinModule(tipoEquipo))
            {
                if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                    xml += Parameter.ParameterBeginToXml((int)SubSection.Number.S11_OutputFreq2, "Out Freq 2 (MHz)", ParameterTypes.IO);
                else
                    xml += Parameter.ParameterBeginToXml((int)SubSection.Number.S11_OutputFreq2, "OUTPUT FREQ 2", ParameterTypes.IO);

                xml += Parameter.DecimalToXml(OutFreqMhz2, OutFreqMhz2Min, OutFreqMhz2Max, OutFreqMhz2Inc);
                xml += Parameter.ParameterEndToXml();
            }

            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
            {
                xml += Parameter.ParameterBeginToXml((int)SubSection.Number.S11_OutputRF2, "OUTPUT RF 2", ParameterTypes.IO);
                xml += Parameter.BooleanToXml(OutputRf2);
                xml += Parameter.ParameterEndToXml();
            }

            xml += Parameter.ParameterBeginToXml((int)SubSection.Number.S11_OutputChannel, "OUTPUT CHANNEL", ParameterTypes.IO);
            xml += Parameter.TextListToXml(OutputChannel, OutputChannelOptions);
            xml += Parameter.ParameterEndToXml();

            if (ModuleBase.IsTwinModule(tipoEquipo))
            {
                // Channel 2 is the only parameter marked ParameterTypes.O instead of IO, and it
                // appears only in this complete form, never in ToXml or ToXmlAllCurrentValues.
                xml += Parameter.ParameterBeginToXml((int)SubSection.Number.S11_OutputChannel2, "OUTPUT CHANNEL 2", ParameterTypes.O);

                xml += Parameter.TextListToXml(OutputChannel2, OutputChannel2Options);
                xml += Parameter.ParameterEndToXml();
            }

            if (tipoEquipo == ModuleTypes.Cif8000)
            {
                xml += Parameter.ParameterBeginToXml((int)SubSection.Number.S11_SignalType, "SIGNAL TYPE", ParameterTypes.IO);
                xml += Parameter.TextListToXml(SignalType, SignalTypeOptions);
                xml += Parameter.ParameterEndToXml();
            }

            if (ModuleBase.IsTwinModule(tipoEquipo))
            {
                xml += Parameter.ParameterBeginToXml((int)SubSection.Number.S11_ChannelBw, "Channel BW (MHz)", ParameterTypes.IO);
                // Bandwidth passes its integer bounds in the same value, Min, Max, Inc order as
                // the decimal parameters.
                xml += Parameter.IntegerToXml(ChannelBw, ChannelBwMin, ChannelBwMax, ChannelBwInc);
                xml += Parameter.ParameterEndToXml();
            }

            xml += "</s>\r";

            return xml;
        }

        /// <summary>
        /// Función para convertir a XML en bytes
        /// </summary>
        /// <param name="tipoEquipo">Módulo al que convertir RF</param>
        /// <returns>Representación RF en XML para el módulo indicado</returns>
        public byte[] ToXmlBytes(ModuleTypes tipoEquipo)
        {
            // Inherits ToXml's side effect, so the copies of any sent values are updated; an
            // unchanged instance yields a zero-length array because the empty string encodes to no
            // bytes.
            return Encoding.UTF8.GetBytes(ToXml(tipoEquipo));
        }

        /// <summary>
        /// Función para convertir a bytes
        /// </summary>
        /// <param name="tipoEquipo">Tipo de equipo</param>
        /// <returns>Xml</returns>
        public byte[] ToXmlAllCurrentValuesBytes(ModuleTypes tipoEquipo)
        {
            // UTF-8 bytes of the copy-based section; no state changes.
            return Encoding.UTF8.GetBytes(ToXmlAllCurrentValues(tipoEquipo));
        }

        /// <summary>
        /// Función para convertir a XML de la sección S11 para envío al control en bytes
        /// </summary>
        /// <param name="tipoEquipo">Módulo al que convertir RF</param>
        /// <returns>Representación RF en XML para el módulo indicado</returns>
        public byte[] ToXmlCompleteBytes(ModuleTypes tipoEquipo)
        {
            // UTF-8 bytes of the full section with bounds and option lists; no state changes.
            return Encoding.UTF8.GetBytes(ToXmlComplete(tipoEquipo));
        }

        /// <summary>
        /// Definición de la función para comparar que 2 objetos son iguales
        /// </summary>
        /// <param name="obj">Objeto a comparar</param>
        /// <returns>Si son iguales o no</returns>
        public override bool Equals(Object obj)
        {
            // Stays false when obj is null or not an S11RfOutput, because the as cast then gives
            // null.
            bool bResult = false;

            S11RfOutput rfOutput = obj as S11RfOutput;

            if (rfOutput != null)
            {
                // Every live property and every Copy is compared, bounds included, so two
                // instances with the same settings but a different pending-change state are not
                // equal. Float fields use float.Equals, which unlike == treats NaN as equal to
                // NaN; strings and option lists go through HelperMethods.
                bResult = (OutFreqMhz.Equals(rfOutput.OutFreqMhz) &&
                    OutFreqMhzMin.Equals(rfOutput.OutFreqMhzMin) &&
                    OutFreqMhzMax.Equals(rfOutput.OutFreqMhzMax) &&
                    OutFreqMhzInc.Equals(rfOutput.OutFreqMhzInc) &&
                    OutLevelDbuv.Equals(rfOutput.OutLevelDbuv) &&
                    OutLevelDbuvMin.Equals(rfOutput.OutLevelDbuvMin) &&
                    OutLevelDbuvMax.Equals(rfOutput.OutLevelDbuvMax) &&
                    OutLevelDbuvInc.Equals(rfOutput.OutLevelDbuvInc) &&
                    OutputRf.Equals(rfOutput.OutputRf) &&
                    OutFreqMhz2.Equals(rfOutput.OutFreqMhz2) &&
                    OutFreqMhz2Min.Equals(rfOutput.OutFreqMhz2Min) &&
                    OutFreqMhz2Max.Equals(rfOutput.OutFreqMhz2Max) &&
                    OutFreqMhz2Inc.Equals(rfOutput.OutFreqMhz2Inc) &&
                    OutLevelDbuv2.Equals(rfOutput.OutLevelDbuv2) &&
                    OutLevelDbuv2Min.Equals(rfOutput.OutLevelDbuv2Min) &&
                    OutLevelDbuv2Max.Equals(rfOutput.OutLevelDbuv2Max) &&
                    OutLevelDbuv2Inc.Equals(rfOutput.OutLevelDbuv2Inc) &&
                    OutputRf2.Equals(rfOutput.OutputRf2) &&
                    HelperMethods.StringsAreEquals(OutputChannel, rfOutput.OutputChannel) &&
                    HelperMethods.ListsAreEquals(OutputChannelOptions, rfOutput.OutputChannelOptions) &&
                    HelperMethods.StringsAreEquals(OutputChannel2, rfOutput.OutputChannel2) &&
                    HelperMethods.ListsAreEquals(OutputChannel2Options, rfOutput.OutputChannel2Options) &&
                    HelperMethods.StringsAreEquals(SignalType, rfOutput.SignalType) &&
                    HelperMethods.ListsAreEquals(SignalTypeOptions, rfOutput.SignalTypeOptions) &&
                    ChannelBw.Equals(rfOutput.ChannelBw) &&
                    ChannelBwMin.Equals(rfOutput.ChannelBwMin) &&
                    ChannelBwMax.Equals(rfOutput.ChannelBwMax) &&
                    ChannelBwInc.Equals(rfOutput.ChannelBwInc) &&
                    OutputRf2.Equals(rfOutput.OutputRf2) &&

                    OutFreqMhzCopy.Equals(rfOutput.OutFreqMhzCopy) &&
                    OutFreqMhzMinCopy.Equals(rfOutput.OutFreqMhzMinCopy) &&
                    OutFreqMhzMaxCopy.Equals(rfOutput.OutFreqMhzMaxCopy) &&
                    OutFreqMhzIncCopy.Equals(rfOutput.OutFreqMhzIncCopy) &&
                    OutLevelDbuvCopy.Equals(rfOutput.OutLevelDbuvCopy) &&
                    OutLevelDbuvMinCopy.Equals(rfOutput.OutLevelDbuvMinCopy) &&
                    OutLevelDbuvMaxCopy.Equals(rfOutput.OutLevelDbuvMaxCopy) &&
                    OutLevelDbuvIncCopy.Equals(rfOutput.OutLevelDbuvIncCopy) &&
                    OutputRfCopy.Equals(rfOutput.OutputRfCopy) &&
                    OutFreqMhz2Copy.Equals(rfOutput.OutFreqMhz2Copy) &&
                    OutFreqMhz2MinCopy.Equals(rfOutput.OutFreqMhz2MinCopy) &&
                    OutFreqMhz2MaxCopy.Equals(rfOutput.OutFreqMhz2MaxCopy) &&
                    OutFreqMhz2IncCopy.Equals(rfOutput.OutFreqMhz2IncCopy) &&
                    OutLevelDbuv2Copy.Equals(rfOutput.OutLevelDbuv2Copy) &&
                    OutLevelDbuv2MinCopy.Equals(rfOutput.OutLevelDbuv2MinCopy) &&
                    OutLevelDbuv2MaxCopy.Equals(rfOutput.OutLevelDbuv2MaxCopy) &&
                    OutLevelDbuv2IncCopy.Equals(rfOutput.OutLevelDbuv2IncCopy) &&
                    OutputRf2Copy.Equals(rfOutput.OutputRf2Copy) &&
                    HelperMethods.StringsAreEquals(OutputChannelCopy, rfOutput.OutputChannelCopy) &&
                    HelperMethods.ListsAreEquals(OutputChannelOptionsCopy, rfOutput.OutputChannelOptionsCopy) &&
                    HelperMethods.StringsAreEquals(OutputChannel2Copy, rfOutput.OutputChannel2Copy) &&
                    HelperMethods.ListsAreEquals(OutputChannel2OptionsCopy, rfOutput.OutputChannel2OptionsCopy) &&
                    HelperMethods.StringsAreEquals(SignalTypeCopy, rfOutput.SignalTypeCopy) &&
                    HelperMethods.ListsAreEquals(SignalTypeOptionsCopy, rfOutput.SignalTypeOptionsCopy) &&
                    ChannelBwCopy.Equals(rfOutput.ChannelBwCopy) &&
                    ChannelBwMinCopy.Equals(rfOutput.ChannelBwMinCopy) &&
                    ChannelBwMaxCopy.Equals(rfOutput.ChannelBwMaxCopy) &&
                    ChannelBwIncCopy.Equals(rfOutput.ChannelBwIncCopy) &&
                    OutputRf2Copy.Equals(rfOutput.OutputRf2Copy));
            }

            return bResult;
        }

        #endregion
    }
}
