/*
 * Models section 19 ("SAT INPUT") of a module as two parallel sets of properties: the working
 * values a caller edits, and matching Copy properties that hold the state last parsed, read back
 * or sent. The public static Parse builds an instance from the parameters of a ModuleBase section
 * numbered 19 and fills both sets with the same values, so a freshly parsed object has nothing
 * pending. ToXml emits only the parameters whose working value differs from its Copy, then writes
 * each sent value into the Copy so every change goes out once; ToXmlAllCurrentValues and
 * ToXmlComplete emit whole sections without changing state. UpdateValues refreshes both sets from
 * a newer reading, while SetProgramValues changes mostly the working set and leaves the
 * differences for the next ToXml call. The parameters written and their labels depend on the
 * ModuleTypes value passed in and on whether DvbMode equals "DVB-S".
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuanoLix.Classes;

namespace QuanoLix.Sections
{
    public class S19SatInput
    {
        #region Public Properties
        /// <summary>
        /// Display order value; the constructor, Parse and Equals never touch it, so it stays 0
        /// unless a caller sets it.
        /// </summary>
        public int OrdenVisualizacionPestaña { get; set; }

        // General
        public bool InitTuner { get; set; }
        /// <summary>
        /// Tuner-1 settings. DvbMode is compared with the literal "DVB-S" throughout the class:
        /// when equal, the roll-off is neither sent nor listed, and for non-twin modules
        /// ToXmlComplete shows the BER, S/N and modulation readings instead.
        /// </summary>
        public string DvbMode { get; set; }
        /// <summary>
        /// Choices for DvbMode, filled by parameter 2 and set back to null by parameter 19; only
        /// ToXmlComplete sends them beside the value, the other XML methods send the value alone.
        /// </summary>
        public List<String> DvbModeOptions { get; set; }
        /// <summary>
        /// The frequency and its Min, Max and Inc bounds all come from parameter 3; only
        /// ToXmlComplete sends the bounds, while ToXml and ToXmlAllCurrentValues send just the
        /// value.
        /// </summary>
        public int InFreqMhz { get; set; }
        public int InFreqMhzMin { get; set; }
        public int InFreqMhzMax { get; set; }
        public int InFreqMhzInc { get; set; }
        /// <summary>
        /// Same layout as the frequency, fed by parameter 4 and sent as parameter 4.
        /// </summary>
        public int BaudRateKb { get; set; }
        public int BaudRateKbMin { get; set; }
        public int BaudRateKbMax { get; set; }
        public int BaudRateKbInc { get; set; }
        /// <summary>
        /// Set with choices by parameter 5, or by parameter 20 with RollOffOptions set to null;
        /// sent as parameter 5 only while DvbMode is not "DVB-S".
        /// </summary>
        public string RollOff { get; set; }
        public List<String> RollOffOptions { get; set; }
        /// <summary>
        /// Ber, SnDb and Modulation are filled from parameters 6 to 8 and are never written by
        /// ToXml; ToXmlComplete marks them ParameterTypes.O, meaning output only.
        /// </summary>
        public string Ber { get; set; }
        public string SnDb { get; set; }
        public string Modulation { get; set; }
        /// <summary>
        /// InputSel is written as parameter 12 only for modules that
        /// ModuleBase.IsTwinModuleWithS18OrS19AndS21 accepts.
        /// </summary>
        public string InputSel { get; set; }
        public List<String> InputSelOptions { get; set; }
        /// <summary>
        /// Not assigned by the constructor, so it and its Copy stay null until parameter 26 is
        /// parsed or UpdateValues assigns it.
        /// </summary>
        public string InPowerDbuv { get; set; }
        public bool AutoMode { get; set; }      // Solo para SCT8000 y SCTCI8000

        // Solo para dispositivos con doble tuner (S18 o Parámetro19 y S21)
        public bool InitTuner2 { get; set; }
        /// <summary>
        /// Tuner-2 counterparts. DvbMode2 and RollOff2 come only from parameters 24 and 25, always
        /// with null option lists, and the XML methods show them only as output fields in
        /// ToXmlComplete.
        /// </summary>
        public string DvbMode2 { get; set; }
        public List<String> DvbMode2Options { get; set; }
        /// <summary>
        /// Second frequency with bounds, from parameter 14 and written back as parameter 14.
        /// </summary>
        public int InFreqMhz2 { get; set; }
        public int InFreqMhz2Min { get; set; }
        public int InFreqMhz2Max { get; set; }
        public int InFreqMhz2Inc { get; set; }
        /// <summary>
        /// Second baud rate with bounds, from parameter 15 and written back as parameter 15.
        /// </summary>
        public int BaudRateKb2 { get; set; }
        public int BaudRateKb2Min { get; set; }
        public int BaudRateKb2Max { get; set; }
        public int BaudRateKb2Inc { get; set; }
        public string RollOff2 { get; set; }
        public List<String> RollOff2Options { get; set; }
        /// <summary>
        /// Ber2 is filled by parameter 21 and copied by SetProgramValues, but no XML method writes
        /// it.
        /// </summary>
        public string Ber2 { get; set; }
        public string SnDb2 { get; set; }
        public string Modulation2 { get; set; }

        /// <summary>
        /// Tuner-2 input selection, parameter 13 in both directions.
        /// </summary>
        public string InputSel2 { get; set; }
        public List<String> InputSel2Options { get; set; }

        /// <summary>
        /// Like InPowerDbuv it starts null; parameter 27 fills it.
        /// </summary>
        public string InPowerDbuv2 { get; set; }

        // SOLO SATELITE TWIN MULTISTREAM
        public int Code1 { get; set; }
        /// <summary>
        /// Code1 and Code2 with their bounds come from parameters 28 and 29 and are written only
        /// for ModuleTypes.SttTwinMs8000; ToXml holds a code back while the matching PlsMode is
        /// "None".
        /// </summary>
        public int Code1Min { get; set; }
        public int Code1Max { get; set; }
        public int Code1Inc { get; set; }
        public int Code2 { get; set; }
        public int Code2Min { get; set; }
        public int Code2Max { get; set; }
        public int Code2Inc { get; set; }

        /// <summary>
        /// Mis1 and Mis2 come from parameters 30 and 31; ToXml sends one only when it is non-empty
        /// and nothing else on that tuner changed in the same call.
        /// </summary>
        public string Mis1 { get; set; }
        public List<String> Mis1Options { get; set; }
        public string Mis2 { get; set; }
        public List<String> Mis2Options { get; set; }

        /// <summary>
        /// PlsMode1 and PlsMode2 come from parameters 32 and 33; the value "None" blocks sending
        /// the matching Code.
        /// </summary>
        public string PlsMode1 { get; set; }
        public List<String> PlsMode1Options { get; set; }
        public string PlsMode2 { get; set; }
        public List<String> PlsMode2Options { get; set; }

        // COPY
        // General
        public bool InitTunerCopy { get; set; }
        /// <summary>
        /// Copy set: one property for each working property, holding the value last parsed, read
        /// back by UpdateValues or sent by ToXml. ToXml compares each pair to find pending changes
        /// and copies the working value in after writing it, so a difference means an edit not yet
        /// sent. The Min, Max and Inc Copy values and the Options Copy lists are set by Parse and
        /// UpdateValues but read only by Equals.
        /// </summary>
        public string DvbModeCopy { get; set; }
        public List<String> DvbModeOptionsCopy { get; set; }
        public int InFreqMhzCopy { get; set; }
        public int InFreqMhzMinCopy { get; set; }
        public int InFreqMhzMaxCopy { get; set; }
        public int InFreqMhzIncCopy { get; set; }
        public int BaudRateKbCopy { get; set; }
        public int BaudRateKbMinCopy { get; set; }
        public int BaudRateKbMaxCopy { get; set; }
        public int BaudRateKbIncCopy { get; set; }
        public string RollOffCopy { get; set; }
        public List<String> RollOffOptionsCopy { get; set; }
        public string BerCopy { get; set; }
        public string SnDbCopy { get; set; }
        public string ModulationCopy { get; set; }
        public string InputSelCopy { get; set; }
        public List<String> InputSelOptionsCopy { get; set; }
        public string InPowerDbuvCopy { get; set; }
        public bool AutoModeCopy { get; set; }      // Solo para SCT8000 y SCTCI8000

        // Solo para dispositivos con doble tuner (S18 o Parámetro19 y S21)
        public bool InitTuner2Copy { get; set; }
        public string DvbMode2Copy { get; set; }
        public List<String> DvbMode2OptionsCopy { get; set; }
        public int InFreqMhz2Copy { get; set; }
        public int InFreqMhz2MinCopy { get; set; }
        public int InFreqMhz2MaxCopy { get; set; }
        public int InFreqMhz2IncCopy { get; set; }
        public int BaudRateKb2Copy { get; set; }
        public int BaudRateKb2MinCopy { get; set; }
        public int BaudRateKb2MaxCopy { get; set; }
        public int BaudRateKb2IncCopy { get; set; }
        public string RollOff2Copy { get; set; }
        public List<String> RollOff2OptionsCopy { get; set; }
        public string Ber2Copy { get; set; }
        public string SnDb2Copy { get; set; }
        public string Modulation2Copy { get; set; }

        public string InputSel2Copy { get; set; }
        public List<String> InputSel2OptionsCopy { get; set; }

        public string InPowerDbuv2Copy { get; set; }

        // SOLO SATELITE TWIN MULTISTREAM
        public int Code1Copy { get; set; }
        public int Code1MinCopy { get; set; }
        public int Code1MaxCopy { get; set; }
        public int Code1IncCopy { get; set; }
        public int Code2Copy { get; set; }
        public int Code2MinCopy { get; set; }
        public int Code2MaxCopy { get; set; }
        public int Code2IncCopy { get; set; }

        public string Mis1Copy { get; set; }
        public List<String> Mis1OptionsCopy { get; set; }
        public string Mis2Copy { get; set; }
        public List<String> Mis2OptionsCopy { get; set; }

        public string PlsMode1Copy { get; set; }
        public List<String> PlsMode1OptionsCopy { get; set; }
        public string PlsMode2Copy { get; set; }
        public List<String> PlsMode2OptionsCopy { get; set; }
        #endregion

        /// <summary>
        /// Starts with empty strings, zero numbers, false flags and null option lists, each working
        /// value equal to its Copy, so ToXml on a new instance returns an empty string. The InPower
        /// properties are left null and OrdenVisualizacionPestaña at 0.
        /// </summary>
        public S19SatInput()
        {
            // General
            InitTuner = false;
            DvbMode = String.Empty;
            DvbModeOptions = null;
            InFreqMhz = 0;
            InFreqMhzMin = 0;
            InFreqMhzMax = 0;
            InFreqMhzInc = 0;
            BaudRateKb = 0;
            BaudRateKbMin = 0;
            BaudRateKbMax = 0;
            BaudRateKbInc = 0;
            RollOff = String.Empty;
            RollOffOptions = null;
            Ber = String.Empty;
            SnDb = String.Empty;
            Modulation = String.Empty;
            InputSel = String.Empty;
            InputSelOptions = null;
            AutoMode = false;      // Solo para SCT8000 y SCTCI8000

            // Solo para dispositivos con doble tuner (S18 o Parámetro19 y S21)
            InitTuner2 = false;
            DvbMode2 = String.Empty;
            DvbMode2Options = null;
            InFreqMhz2 = 0;
            InFreqMhz2Min = 0;
            InFreqMhz2Max = 0;
            InFreqMhz2Inc = 0;
            BaudRateKb2 = 0;
            BaudRateKb2Min = 0;
            BaudRateKb2Max = 0;
            BaudRateKb2Inc = 0;
            RollOff2 = String.Empty;
            RollOff2Options = null;
            Ber2 = String.Empty;
            SnDb2 = String.Empty;
            Modulation2 = String.Empty;
            InputSel2 = String.Empty;
            InputSel2Options = null;

            // SOLO SATELITE TWIN MULTISTREAM
            Code1 = 0;
            Code1Min = 0;
            Code1Max = 0;
            Code1Inc = 0;
            Code2 = 0;
            Code2Min = 0;
            Code2Max = 0;
            Code2Inc = 0;
            Mis1 = String.Empty;
            Mis1Options = null;
            Mis2 = String.Empty;
            Mis2Options = null;
            PlsMode1 = String.Empty;
            PlsMode1Options = null;
            PlsMode2 = String.Empty;
            PlsMode2Options = null;

            // COPY
            // General
            InitTunerCopy = false;
            DvbModeCopy = String.Empty;
            DvbModeOptionsCopy = null;
            InFreqMhzCopy = 0;
            InFreqMhzMinCopy = 0;
            InFreqMhzMaxCopy = 0;
            InFreqMhzIncCopy = 0;
            BaudRateKbCopy = 0;
            BaudRateKbMinCopy = 0;
            BaudRateKbMaxCopy = 0;
            BaudRateKbIncCopy = 0;
            RollOffCopy = String.Empty;
            RollOffOptionsCopy = null;
            BerCopy = String.Empty;
            SnDbCopy = String.Empty;
            ModulationCopy = String.Empty;
            InputSelCopy = String.Empty;
            InputSelOptionsCopy = null;
            AutoModeCopy = false;      // Solo para SCT8000 y SCTCI8000

            // Solo para dispositivos con doble tuner (S18 o Parámetro19 y S21)
            InitTuner2Copy = false;
            DvbMode2Copy = String.Empty;
            DvbMode2OptionsCopy = null;
            InFreqMhz2Copy = 0;
            InFreqMhz2MinCopy = 0;
            InFreqMhz2MaxCopy = 0;
            InFreqMhz2IncCopy = 0;
            BaudRateKb2Copy = 0;
            BaudRateKb2MinCopy = 0;
            BaudRateKb2MaxCopy = 0;
            BaudRateKb2IncCopy = 0;
            RollOff2Copy = String.Empty;
            RollOff2OptionsCopy = null;
            Ber2Copy = String.Empty;
            SnDb2Copy = String.Empty;
            Modulation2Copy = String.Empty;
            InputSel2Copy = String.Empty;
            InputSel2OptionsCopy = null;

            // SOLO SATELITE TWIN MULTISTREAM
            Code1Copy = 0;
            Code1MinCopy = 0;
            Code1MaxCopy = 0;
            Code1IncCopy = 0;
            Code2Copy = 0;
            Code2MinCopy = 0;
            Code2MaxCopy = 0;
            Code2IncCopy = 0;
            Mis1Copy = String.Empty;
            Mis1OptionsCopy = null;
            Mis2Copy = String.Empty;
            Mis2OptionsCopy = null;
            PlsMode1Copy = String.Empty;
            PlsMode1OptionsCopy = null;
            PlsMode2Copy = String.Empty;
            PlsMode2OptionsCopy = null;

        }


        /// <summary>
        /// Scans module.Sections in order and parses only the first section whose Number is 19,
        /// passing each of its parameters to the private overload; later sections numbered 19 are
        /// ignored. Returns null when no such section exists, so callers must test the result
        /// before use.
        /// </summary>
        public static S19SatInput Parse(ModuleBase module)
        {
            // Starts from constructor defaults, so any parameter number the section lacks keeps
            // its empty, zero or null value in both sets.
            S19SatInput newSatInput = new S19SatInput();

            for (int i = 0; i < module.Sections.Count; i++)
            {
                if (module.Sections[i].Number == 19)
                {
                    for (int j = 0; j < module.Sections[i].Parameters.Count; j++)
                    {
                        // Parameters apply in list order, so when two numbers write the same
                        // property, as 2 and 19 do for DvbMode or 5 and 20 for RollOff, the later
                        // one wins.
                        Parse(module.Sections[i].Parameters[j], ref newSatInput);
                    }
                    return newSatInput;
                }
            }
            return null;

        }

        /// <summary>
        /// Maps one parameter, by its Number, onto a working property and its Copy at once, so
        /// parsing never leaves a pending change for ToXml. Numbers with no case here, for example
        /// 9, 10, 17 and 18, are skipped without error.
        /// </summary>
        private static void Parse(Parameter parameter, ref S19SatInput sat)
        {
            switch (parameter.Number)
            {
                case 1:
                    sat.InitTuner = parameter.BooleanValue;
                    sat.InitTunerCopy = parameter.BooleanValue;
                    break;
                case 2:
                    sat.DvbMode = parameter.TextValue;
                    // Two separate lists are built from TextOptions, so later changes to the
                    // contents of DvbModeOptions do not alter DvbModeOptionsCopy.
                    sat.DvbModeOptions = new List<string>();
                    foreach (string item in parameter.TextOptions)
                        sat.DvbModeOptions.Add(item);

                    sat.DvbModeCopy = parameter.TextValue;
                    sat.DvbModeOptionsCopy = new List<string>();
                    foreach (string item in parameter.TextOptions)
                        sat.DvbModeOptionsCopy.Add(item);
                    break;
                case 3:
                    // Bounds are stored next to the value; nothing here checks that IntegerValue
                    // lies between Min and Max.
                    sat.InFreqMhzMin = parameter.IntegerValueMin;
                    sat.InFreqMhzMax = parameter.IntegerValueMax;
                    sat.InFreqMhzInc = parameter.IntegerValueInc;
                    sat.InFreqMhz = parameter.IntegerValue;

                    sat.InFreqMhzMinCopy = parameter.IntegerValueMin;
                    sat.InFreqMhzMaxCopy = parameter.IntegerValueMax;
                    sat.InFreqMhzIncCopy = parameter.IntegerValueInc;
                    sat.InFreqMhzCopy = parameter.IntegerValue;
                    break;
                case 4:
                    sat.BaudRateKbMin = parameter.IntegerValueMin;
                    sat.BaudRateKbMax = parameter.IntegerValueMax;
                    sat.BaudRateKbInc = parameter.IntegerValueInc;
                    sat.BaudRateKb = parameter.IntegerValue;

                    sat.BaudRateKbMinCopy = parameter.IntegerValueMin;
                    sat.BaudRateKbMaxCopy = parameter.IntegerValueMax;
                    sat.BaudRateKbIncCopy = parameter.IntegerValueInc;
                    sat.BaudRateKbCopy = parameter.IntegerValue;
                    break;
                case 5:
                    // Roll-off choices are copied into two distinct lists, as for the DVB mode.
                    sat.RollOff = parameter.TextValue;
                    sat.RollOffOptions = new List<string>();
                    foreach (string item in parameter.TextOptions)
                        sat.RollOffOptions.Add(item);

                    sat.RollOffCopy = parameter.TextValue;
                    sat.RollOffOptionsCopy = new List<string>();
                    foreach (string item in parameter.TextOptions)
                        sat.RollOffOptionsCopy.Add(item);
                    break;
                // Readings for tuner 1; both working value and Copy take the same text.
                case 6:
                    sat.Ber = parameter.TextValue;
                    sat.BerCopy = parameter.TextValue;
                    break;
                case 7:
                    sat.SnDb = parameter.TextValue;
                    sat.SnDbCopy = parameter.TextValue;
                    break;
                case 8:
                    sat.Modulation = parameter.TextValue;
                    sat.ModulationCopy = parameter.TextValue;
                    break;
                // Number 11 is AutoMode; ToXml, ToXmlAllCurrentValues and ToXmlComplete write it
                // only for Sct8000 and SctCi8000.
                case 11:
                    sat.AutoMode = parameter.BooleanValue;
                    sat.AutoModeCopy = parameter.BooleanValue;
                    break;
                case 12:
                    sat.InputSel = parameter.TextValue;
                    sat.InputSelOptions = new List<string>();
                    foreach (string item in parameter.TextOptions)
                        sat.InputSelOptions.Add(item);

                    sat.InputSelCopy = parameter.TextValue;
                    sat.InputSelOptionsCopy = new List<string>();
                    foreach (string item in parameter.TextOptions)
                        sat.InputSelOptionsCopy.Add(item);
                    break;
                case 13:
                    // Number 13 feeds tuner-2 input selection with its own pair of option lists.
                    sat.InputSel2 = parameter.TextValue;
                    sat.InputSel2Options = new List<string>();
                    foreach (string item in parameter.TextOptions)
                        sat.InputSel2Options.Add(item);

                    sat.InputSel2Copy = parameter.TextValue;
                    sat.InputSel2OptionsCopy = new List<string>();
                    foreach (string item in parameter.TextOptions)
                        sat.InputSel2OptionsCopy.Add(item);
                    break;
                case 14:
                    sat.InFreqMhz2Min = parameter.IntegerValueMin;
                    sat.InFreqMhz2Max = parameter.IntegerValueMax;
                    sat.InFreqMhz2Inc = parameter.IntegerValueInc;
                    sat.InFreqMhz2 = parameter.IntegerValue;

                    sat.InFreqMhz2MinCopy = parameter.IntegerValueMin;
                    sat.InFreqMhz2MaxCopy = parameter.IntegerValueMax;
                    sat.InFreqMhz2IncCopy = parameter.IntegerValueInc;
                    sat.InFreqMhz2Copy = parameter.IntegerValue;
                    break;
                case 15:
                    sat.BaudRateKb2Min = parameter.IntegerValueMin;
                    sat.BaudRateKb2Max = parameter.IntegerValueMax;
                    sat.BaudRateKb2Inc = parameter.IntegerValueInc;
                    sat.BaudRateKb2 = parameter.IntegerValue;

                    sat.BaudRateKb2MinCopy = parameter.IntegerValueMin;
                    sat.BaudRateKb2MaxCopy = parameter.IntegerValueMax;
                    sat.BaudRateKb2IncCopy = parameter.IntegerValueInc;
                    sat.BaudRateKb2Copy = parameter.IntegerValue;
                    break;
                // Number 16 is the tuner-2 program flag, which ToXml compares to pick its second
                // branch.
                case 16:
                    sat.InitTuner2 = parameter.BooleanValue;
                    sat.InitTuner2Copy = parameter.BooleanValue;
                    break;
                // Number 19 writes the same DvbMode as number 2 but clears the choices;
                // ToXmlComplete shows it on twin modules as output parameter 19, "DVB Mode 1".
                case 19:
                    sat.DvbMode = parameter.TextValue;
                    sat.DvbModeOptions = null;

                    sat.DvbModeCopy = parameter.TextValue;
                    sat.DvbModeOptionsCopy = null;
                    break;
                // Number 20 writes the same RollOff as number 5 without choices; ToXmlComplete
                // shows it on twin modules as output parameter 20.
                case 20:
                    sat.RollOff = parameter.TextValue;
                    sat.RollOffOptions = null;

                    sat.RollOffCopy = parameter.TextValue;
                    sat.RollOffOptionsCopy = null;
                    break;
                // Numbers 21 to 23 are the tuner-2 readings that mirror 6 to 8.
                case 21:
                    sat.Ber2 = parameter.TextValue;
                    sat.Ber2Copy = parameter.TextValue;
                    break;
                case 22:
                    sat.SnDb2 = parameter.TextValue;
                    sat.SnDb2Copy = parameter.TextValue;
                    break;
                case 23:
                    sat.Modulation2 = parameter.TextValue;
                    sat.Modulation2Copy = parameter.TextValue;
                    break;
                // Numbers 24 and 25 are tuner 2's DVB mode and roll-off, kept without option
                // lists.
                case 24:
                    sat.DvbMode2 = parameter.TextValue;
                    sat.DvbMode2Options = null;

                    sat.DvbMode2Copy = parameter.TextValue;
                    sat.DvbMode2OptionsCopy = null;
                    break;
                case 25:
                    sat.RollOff2 = parameter.TextValue;
                    sat.RollOff2Options = null;

                    sat.RollOff2Copy = parameter.TextValue;
                    sat.RollOff2OptionsCopy = null;
                    break;
                // Input power for each tuner is text, not a number, and has no bounds.
                case 26:
                    sat.InPowerDbuv = parameter.TextValue;
                    sat.InPowerDbuvCopy = parameter.TextValue;
                    break;
                case 27:
                    sat.InPowerDbuv2 = parameter.TextValue;
                    sat.InPowerDbuv2Copy = parameter.TextValue;
                    break;
                // Numbers 28 and 29 carry codes with bounds, stored like the frequency.
                case 28:
                    sat.Code1Min = parameter.IntegerValueMin;
                    sat.Code1Max = parameter.IntegerValueMax;
                    sat.Code1Inc = parameter.IntegerValueInc;
                    sat.Code1 = parameter.IntegerValue;

                    sat.Code1MinCopy = parameter.IntegerValueMin;
                    sat.Code1MaxCopy = parameter.IntegerValueMax;
                    sat.Code1IncCopy = parameter.IntegerValueInc;
                    sat.Code1Copy = parameter.IntegerValue;
                    break;
                case 29:
                    sat.Code2Min = parameter.IntegerValueMin;
                    sat.Code2Max = parameter.IntegerValueMax;
                    sat.Code2Inc = parameter.IntegerValueInc;
                    sat.Code2 = parameter.IntegerValue;

                    sat.Code2MinCopy = parameter.IntegerValueMin;
                    sat.Code2MaxCopy = parameter.IntegerValueMax;
                    sat.Code2IncCopy = parameter.IntegerValueInc;
                    sat.Code2Copy = parameter.IntegerValue;
                    break;
                // Numbers 30 to 33 carry MIS and PLS mode values, each with its own two option
                // lists.
                case 30:
                    sat.Mis1 = parameter.TextValue;
                    sat.Mis1Options = new List<string>();
                    foreach (string item in parameter.TextOptions)
                        sat.Mis1Options.Add(item);

                    sat.Mis1Copy = parameter.TextValue;
                    sat.Mis1OptionsCopy = new List<string>();
                    foreach (string item in parameter.TextOptions)
                        sat.Mis1OptionsCopy.Add(item);
                    break;
                case 31:
                    sat.Mis2 = parameter.TextValue;
                    sat.Mis2Options = new List<string>();
                    foreach (string item in parameter.TextOptions)
                        sat.Mis2Options.Add(item);

                    sat.Mis2Copy = parameter.TextValue;
                    sat.Mis2OptionsCopy = new List<string>();
                    foreach (string item in parameter.TextOptions)
                        sat.Mis2OptionsCopy.Add(item);
                    break;
                case 32:
                    sat.PlsMode1 = parameter.TextValue;
                    sat.PlsMode1Options = new List<string>();
                    foreach (string item in parameter.TextOptions)
                        sat.PlsMode1Options.Add(item);

                    sat.PlsMode1Copy = parameter.TextValue;
                    sat.PlsMode1OptionsCopy = new List<string>();
                    foreach (string item in parameter.TextOptions)
                        sat.PlsMode1OptionsCopy.Add(item);
                    break;
                case 33:
                    sat.PlsMode2 = parameter.TextValue;
                    sat.PlsMode2Options = new List<string>();
                    foreach (string item in parameter.TextOptions)
                        sat.PlsMode2Options.Add(item);

                    sat.PlsMode2Copy = parameter.TextValue;
                    sat.PlsMode2OptionsCopy = new List<string>();
                    foreach (string item in parameter.TextOptions)
                        sat.PlsMode2OptionsCopy.Add(item);
                    break;
            }
        }

        /// <summary>
        /// Takes a fresh reading in newSatInput and writes each chosen value into both the working
        /// property and its Copy, so those fields show no pending change afterwards; an edit to
        /// them not yet sent by ToXml is overwritten. InitTuner, InitTuner2, AutoMode and all Min,
        /// Max and Inc bounds are left as they are. Module types with no case below get only the
        /// five common fields.
        /// </summary>
        public void UpdateValues(ModuleTypes moduleType, S19SatInput newSatInput)
        {
            // The five fields shared by every module type are always refreshed, in working and
            // Copy form alike.
            DvbMode = newSatInput.DvbMode;
            InFreqMhz = newSatInput.InFreqMhz;
            BaudRateKb = newSatInput.BaudRateKb;
            SnDb = newSatInput.SnDb;
            Modulation = newSatInput.Modulation;

            DvbModeCopy = newSatInput.DvbMode;
            InFreqMhzCopy = newSatInput.InFreqMhz;
            BaudRateKbCopy = newSatInput.BaudRateKb;
            SnDbCopy = newSatInput.SnDb;
            ModulationCopy = newSatInput.Modulation;

            // Ber is refreshed only for the single-tuner types, and the tuner-2 values only for
            // the twin types.
            switch (moduleType)
            {
                case ModuleTypes.Fransat8000:
                case ModuleTypes.Sct8000:
                case ModuleTypes.SctCi8000:
                case ModuleTypes.Stt8000:
                case ModuleTypes.SttCi8000:
                    Ber = newSatInput.Ber;
                    BerCopy = newSatInput.Ber;
                    // The test reads newSatInput's mode: in "DVB-S" mode RollOff and RollOffCopy
                    // keep their old values, in any other mode both take the new roll-off,
                    // matching ToXml, which never sends a roll-off in "DVB-S" mode.
                    if (newSatInput.DvbMode != "DVB-S")
                    {
                        RollOff = newSatInput.RollOff;
                        RollOffCopy = newSatInput.RollOff;
                    }
                    break;
                // Twin types take both tuners' roll-off, input power, input selection, frequency,
                // baud rate, S/N and modulation, but not Ber or Ber2.
                case ModuleTypes.FransatD8000:
                case ModuleTypes.SctTwin8000:
                case ModuleTypes.SctTwinCi8000:
                case ModuleTypes.SttTwin8000:
                case ModuleTypes.SttTwinCi8000:
                    RollOff = newSatInput.RollOff;
                    InPowerDbuv = newSatInput.InPowerDbuv;
                    InputSel = newSatInput.InputSel;
                    DvbMode2 = newSatInput.DvbMode2;
                    RollOff2 = newSatInput.RollOff2;
                    InFreqMhz2 = newSatInput.InFreqMhz2;
                    BaudRateKb2 = newSatInput.BaudRateKb2;
                    InPowerDbuv2 = newSatInput.InPowerDbuv2;
                    SnDb2 = newSatInput.SnDb2;
                    Modulation2 = newSatInput.Modulation2;
                    InputSel2 = newSatInput.InputSel2;
                    // Valores de la copia
                    RollOffCopy = newSatInput.RollOff;
                    InPowerDbuvCopy = newSatInput.InPowerDbuv;
                    InputSelCopy = newSatInput.InputSel;
                    DvbMode2Copy = newSatInput.DvbMode2;
                    RollOff2Copy = newSatInput.RollOff2;
                    InFreqMhz2Copy = newSatInput.InFreqMhz2;
                    BaudRateKb2Copy = newSatInput.BaudRateKb2;
                    InPowerDbuv2Copy = newSatInput.InPowerDbuv2;
                    SnDb2Copy = newSatInput.SnDb2;
                    Modulation2Copy = newSatInput.Modulation2;
                    InputSel2Copy = newSatInput.InputSel2;
                    break;
                // The multistream type also takes Code, Mis and PlsMode values and their option
                // lists. The lists are assigned by reference, so this object's working lists, its
                // Copy lists and newSatInput's lists become the same List instances; changing the
                // contents of one changes all.
                case ModuleTypes.SttTwinMs8000:
                    RollOff = newSatInput.RollOff;
                    InPowerDbuv = newSatInput.InPowerDbuv;
                    InputSel = newSatInput.InputSel;
                    DvbMode2 = newSatInput.DvbMode2;
                    RollOff2 = newSatInput.RollOff2;
                    InFreqMhz2 = newSatInput.InFreqMhz2;
                    BaudRateKb2 = newSatInput.BaudRateKb2;
                    InPowerDbuv2 = newSatInput.InPowerDbuv2;
                    SnDb2 = newSatInput.SnDb2;
                    Modulation2 = newSatInput.Modulation2;
                    InputSel2 = newSatInput.InputSel2;
                    Code1 = newSatInput.Code1;
                    Code2 = newSatInput.Code2;
                    Mis1Options = newSatInput.Mis1Options;
                    Mis1 = newSatInput.Mis1;
                    Mis2Options = newSatInput.Mis2Options;
                    Mis2 = newSatInput.Mis2;
                    PlsMode1Options = newSatInput.PlsMode1Options;
                    PlsMode1 = newSatInput.PlsMode1;
                    PlsMode2Options = newSatInput.PlsMode2Options;
                    PlsMode2 = newSatInput.PlsMode2;
                    // Valores de la copia
                    RollOffCopy = newSatInput.RollOff;
                    InPowerDbuvCopy = newSatInput.InPowerDbuv;
                    InputSelCopy = newSatInput.InputSel;
                    DvbMode2Copy = newSatInput.DvbMode2;
                    RollOff2Copy = newSatInput.RollOff2;
                    InFreqMhz2Copy = newSatInput.InFreqMhz2;
                    BaudRateKb2Copy = newSatInput.BaudRateKb2;
                    InPowerDbuv2Copy = newSatInput.InPowerDbuv2;
                    SnDb2Copy = newSatInput.SnDb2;
                    Modulation2Copy = newSatInput.Modulation2;
                    InputSel2Copy = newSatInput.InputSel2;
                    Code1Copy = newSatInput.Code1;
                    Code2Copy = newSatInput.Code2;
                    Mis1OptionsCopy = newSatInput.Mis1Options;
                    Mis1Copy = newSatInput.Mis1;
                    Mis2OptionsCopy = newSatInput.Mis2Options;
                    Mis2Copy = newSatInput.Mis2;
                    PlsMode1OptionsCopy = newSatInput.PlsMode1Options;
                    PlsMode1Copy = newSatInput.PlsMode1;
                    PlsMode2OptionsCopy = newSatInput.PlsMode2Options;
                    PlsMode2Copy = newSatInput.PlsMode2;
                    break;
            }
        }

        /// <summary>
        /// Copies values chosen by module type from newSatInput into the working properties,
        /// leaving the Copy set as it was except for one roll-off case, so each difference becomes
        /// a pending change that the next ToXml call sends. Frequency and baud rate, with their
        /// bounds, are always taken; the rest depends on ModuleBase.IsTwinModule and the switches
        /// below.
        /// </summary>
        public void SetProgramValues(ModuleTypes moduleType, S19SatInput newSatInput)
        {
            // Example: with InFreqMhz and InFreqMhzCopy both 1000 and newSatInput.InFreqMhz 1200,
            // InFreqMhz becomes 1200 while the Copy stays 1000, and ToXml then sends parameter 3
            // with 1200.
            InFreqMhz = newSatInput.InFreqMhz;
            InFreqMhzMin = newSatInput.InFreqMhzMin;
            InFreqMhzMax = newSatInput.InFreqMhzMax;
            InFreqMhzInc = newSatInput.InFreqMhzInc;
            BaudRateKb = newSatInput.BaudRateKb;
            BaudRateKbMin = newSatInput.BaudRateKbMin;
            BaudRateKbMax = newSatInput.BaudRateKbMax;
            BaudRateKbInc = newSatInput.BaudRateKbInc;

            // Twin modules take tuner-1 S/N, modulation and input selection plus all tuner-2
            // values with bounds; the InputSel option lists are assigned by reference and end up
            // shared with newSatInput.
            if (ModuleBase.IsTwinModule(moduleType))
            {
                SnDb = newSatInput.SnDb;
                Modulation = newSatInput.Modulation;
                InputSelOptions = newSatInput.InputSelOptions;
                InputSel = newSatInput.InputSel;

                InFreqMhz2 = newSatInput.InFreqMhz2;
                InFreqMhz2Min = newSatInput.InFreqMhz2Min;
                InFreqMhz2Max = newSatInput.InFreqMhz2Max;
                InFreqMhz2Inc = newSatInput.InFreqMhz2Inc;
                BaudRateKb2 = newSatInput.BaudRateKb2;
                BaudRateKb2Min = newSatInput.BaudRateKb2Min;
                BaudRateKb2Max = newSatInput.BaudRateKb2Max;
                BaudRateKb2Inc = newSatInput.BaudRateKb2Inc;
                SnDb2 = newSatInput.SnDb2;
                Modulation2 = newSatInput.Modulation2;
                InputSel2Options = newSatInput.InputSel2Options;
                InputSel2 = newSatInput.InputSel2;
                // Per-type extras: input power for FransatD8000, SctTwinCi8000 and SttTwinCi8000;
                // Ber and Ber2 for SctTwin8000 and SttTwin8000; and the latter plus Code, Mis and
                // PlsMode with bounds and choices for SttTwinMs8000.
                switch (moduleType)
                {
                    case ModuleTypes.FransatD8000:
                    case ModuleTypes.SctTwinCi8000:
                    case ModuleTypes.SttTwinCi8000:
                        InPowerDbuv = newSatInput.InPowerDbuv;
                        InPowerDbuv2 = newSatInput.InPowerDbuv2;
                        break;
                    case ModuleTypes.SctTwin8000:
                    case ModuleTypes.SttTwin8000:
                        Ber = newSatInput.Ber;
                        Ber2 = newSatInput.Ber2;
                        break;
                    case ModuleTypes.SttTwinMs8000:
                        Ber = newSatInput.Ber;
                        Ber2 = newSatInput.Ber2;
                        Code1 = newSatInput.Code1;
                        Code1Min = newSatInput.Code1Min;
                        Code1Max = newSatInput.Code1Max;
                        Code1Inc = newSatInput.Code1Inc;
                        Code2 = newSatInput.Code2;
                        Code2Min = newSatInput.Code2Min;
                        Code2Max = newSatInput.Code2Max;
                        Code2Inc = newSatInput.Code2Inc;
                        Mis1Options = newSatInput.Mis1Options;
                        Mis1 = newSatInput.Mis1;
                        Mis2Options = newSatInput.Mis2Options;
                        Mis2 = newSatInput.Mis2;
                        PlsMode1 = newSatInput.PlsMode1;
                        PlsMode1Options = newSatInput.PlsMode1Options;
                        PlsMode2 = newSatInput.PlsMode2;
                        PlsMode2Options = newSatInput.PlsMode2Options;
                        break;
                }
            }
            else
            {
                // Every non-twin module takes Ber; only the five listed types also take DVB mode,
                // S/N, modulation and roll-off.
                Ber = newSatInput.Ber;

                switch (moduleType)
                {
                    case ModuleTypes.Fransat8000:
                    case ModuleTypes.Sct8000:
                    case ModuleTypes.SctCi8000:
                    case ModuleTypes.Stt8000:
                    case ModuleTypes.SttCi8000:
                        // Option lists are taken by reference, so both objects share the same
                        // lists afterwards.
                        DvbModeOptions = newSatInput.DvbModeOptions;
                        DvbMode = newSatInput.DvbMode;
                        SnDb = newSatInput.SnDb;
                        Modulation = newSatInput.Modulation;
                        RollOffOptions = newSatInput.RollOffOptions;
                        // The test reads DvbMode as just assigned from newSatInput. Both branches
                        // copy RollOff; in "DVB-S" mode RollOffCopy is also taken from
                        // newSatInput.RollOffCopy, so the Copy follows newSatInput's Copy instead
                        // of staying as it was.
                        if (DvbMode == "DVB-S")
                        {
                            RollOff = newSatInput.RollOff;
                            RollOffCopy = newSatInput.RollOffCopy;
                        }
                        else
                            RollOff = newSatInput.RollOff;
                        break;
                }
            }
        }

        /// <summary>
        /// Builds the change message for section 19 and, as it goes, writes each sent value into
        /// its Copy, so a change is sent once and a second call returns "" unless something else is
        /// still pending. It has three exclusive branches: a changed InitTuner, a changed
        /// InitTuner2, or any other pending difference; the first two send only one tuner's fields
        /// and leave the other tuner's changes for a later call.
        /// </summary>
        public string ToXml(ModuleTypes tipoEquipo)
        {
            // Branch for an explicit tuner-1 program request; AutoMode and tuner-2 fields are not
            // written here, so their pending changes wait for a later call.
            if (InitTuner != InitTunerCopy)
            {
                // These flags are taken before any Copy is synced below, because each sync erases
                // the difference it records; the MIS test further down needs the state from before
                // this call.
                bool valoresCambiados = InputSel != InputSelCopy;
                bool cambioFrecuencia = InFreqMhz != InFreqMhzCopy;
                bool cambioBaudRate = BaudRateKb != BaudRateKbCopy;

                // Every message opens with the section number and name separated by carriage
                // returns and closes with "</s>\r".
                string datos = "<s>\r19\rSAT INPUT\r";

                // Always true here, since the outer test is the same; the parameter 1 label
                // depends on the twin helper, the parameter number does not.
                if (InitTuner != InitTunerCopy)
                {
                    if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                        datos += Parameter.ParameterBeginToXml(1, "1> Init Tuner?");
                    else
                        datos += Parameter.ParameterBeginToXml(1, "PROGRAM TUNER");
                    // ButtonToXml gets the working flag, so the message carries whatever InitTuner
                    // now holds, true or false.
                    datos += Parameter.ButtonToXml(InitTuner);
                    datos += Parameter.ParameterEndToXml();
                    // Once synced, the next call no longer takes this branch for the same press.
                    InitTunerCopy = InitTuner;
                }

                // Sdm8000, SdmCi8000 and SdmMg8000 never receive the DVB mode, and their
                // DvbModeCopy is not synced here.
                if (tipoEquipo != ModuleTypes.Sdm8000 && tipoEquipo != ModuleTypes.SdmCi8000 && tipoEquipo != ModuleTypes.SdmMg8000)
                {
                    if (DvbMode != DvbModeCopy)
                    {
                        datos += Parameter.ParameterBeginToXml(2, "DVB MODE");
                        datos += Parameter.TextListToXml(DvbMode);
                        datos += Parameter.ParameterEndToXml();
                        DvbModeCopy = DvbMode;
                    }
                }

                // Frequency and baud rate keep parameter numbers 3 and 4 under both label
                // variants; only the label text changes.
                if (InFreqMhz != InFreqMhzCopy)
                {
                    if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                        datos += Parameter.ParameterBeginToXml(3, "1> In Freq (MHz)");
                    else
                        datos += Parameter.ParameterBeginToXml(3, "FREQUENCY (MHz)");
                    datos += Parameter.IntegerToXml(InFreqMhz);
                    datos += Parameter.ParameterEndToXml();
                    InFreqMhzCopy = InFreqMhz;
                }

                if (BaudRateKb != BaudRateKbCopy)
                {
                    if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                        datos += Parameter.ParameterBeginToXml(4, "1> BaudRate (KB)");
                    else
                        datos += Parameter.ParameterBeginToXml(4, "BAUD RATE (KB)");
                    datos += Parameter.IntegerToXml(BaudRateKb);
                    datos += Parameter.ParameterEndToXml();
                    BaudRateKbCopy = BaudRateKb;
                }

                // In "DVB-S" mode the roll-off is skipped and RollOffCopy is not synced, so the
                // difference remains until the mode is something else and ToXml runs again.
                if (DvbMode != "DVB-S" && RollOff != RollOffCopy)
                {
                    datos += Parameter.ParameterBeginToXml(5, "ROLL OFF");
                    datos += Parameter.TextListToXml(RollOff);
                    datos += Parameter.ParameterEndToXml();
                    RollOffCopy = RollOff;
                }

                // Tuner-1 input selection is written only for modules the twin helper accepts; for
                // other types InputSelCopy stays as it was.
                if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                {
                    if (InputSel != InputSelCopy)
                    {
                        datos += Parameter.ParameterBeginToXml(12, "1> Input Sel");
                        datos += Parameter.TextListToXml(InputSel);
                        datos += Parameter.ParameterEndToXml();
                        InputSelCopy = InputSel;
                    }
                }

                // Multistream-only fields follow. cambioCode and cambiPlsMode are captured before
                // Code1Copy and PlsMode1Copy are synced below, so the MIS test still sees this
                // call's changes.
                if (tipoEquipo == ModuleTypes.SttTwinMs8000)
                {
                    bool cambioCode = Code1 != Code1Copy;
                    bool cambiPlsMode = PlsMode1 != PlsMode1Copy;
                    // While PlsMode1 is "None" a changed Code1 is not sent and Code1Copy keeps its
                    // old value.
                    if (PlsMode1 != "None" && Code1 != Code1Copy)
                    {
                        datos += Parameter.ParameterBeginToXml(28, "1> Code");
                        datos += Parameter.IntegerToXml(Code1);
                        datos += Parameter.ParameterEndToXml();
                        Code1Copy = Code1;
                    }

                    // MIS is sent only when it is non-empty, it changed, and none of input,
                    // frequency, baud rate, PLS mode or code changed in this call. Example: if
                    // Mis1 and InFreqMhz both changed, this call sends the frequency only;
                    // Mis1Copy keeps its old value, so the next call enters the last branch, where
                    // MIS is tested again.
                    if (!valoresCambiados && !cambioFrecuencia && !cambioBaudRate && !cambiPlsMode && !cambioCode && !String.IsNullOrEmpty(Mis1) && Mis1 != Mis1Copy)
                    {
                        datos += Parameter.ParameterBeginToXml(30, "1> MIS");
                        datos += Parameter.TextListToXml(Mis1);
                        datos += Parameter.ParameterEndToXml();
                        Mis1Copy = Mis1;
                    }

                    // PLS mode goes out whenever it changed, independent of the other fields, and
                    // is written after code and MIS.
                    if (PlsMode1 != PlsMode1Copy)
                    {
                        datos += Parameter.ParameterBeginToXml(32, "1> PLS mode");
                        datos += Parameter.TextListToXml(PlsMode1);
                        datos += Parameter.ParameterEndToXml();
                        PlsMode1Copy = PlsMode1;
                    }
                }

                // The section is closed even when only parameter 1 was added.
                datos += "</s>\r";

                return datos;
            }
            else if (InitTuner2 != InitTuner2Copy)
            {
                // Branch for a tuner-2 program request, reached only when InitTuner matches its
                // Copy; it writes parameters 13 to 16 without checking the module type, and
                // tuner-1 changes wait for a later call.
                bool valoresCambiados = InputSel2 != InputSel2Copy;
                bool cambioFrecuencia = InFreqMhz2 != InFreqMhz2Copy;
                bool cambioBaudRate = BaudRateKb2 != BaudRateKb2Copy;
                string datos = "<s>\r19\rSAT INPUT\r";

                // Tuner-2 input, frequency and baud rate each go out only if changed, each synced
                // right after it is written.
                if (InputSel2 != InputSel2Copy)
                {
                    datos += Parameter.ParameterBeginToXml(13, "2> Input Sel");
                    datos += Parameter.TextListToXml(InputSel2);
                    datos += Parameter.ParameterEndToXml();
                    InputSel2Copy = InputSel2;
                }

                if (InFreqMhz2 != InFreqMhz2Copy)
                {
                    datos += Parameter.ParameterBeginToXml(14, "2> In Freq (MHz)");
                    datos += Parameter.IntegerToXml(InFreqMhz2);
                    datos += Parameter.ParameterEndToXml();
                    InFreqMhz2Copy = InFreqMhz2;
                }

                if (BaudRateKb2 != BaudRateKb2Copy)
                {
                    datos += Parameter.ParameterBeginToXml(15, "2> BaudRate (KB)");
                    datos += Parameter.IntegerToXml(BaudRateKb2);
                    datos += Parameter.ParameterEndToXml();
                    BaudRateKb2Copy = BaudRateKb2;
                }

                // Always true in this branch; unlike tuner 1, the program flag, parameter 16, is
                // written after the input, frequency and baud rate rather than first.
                if (InitTuner2 != InitTuner2Copy)
                {
                    datos += Parameter.ParameterBeginToXml(16, "2> Init Tuner?");
                    datos += Parameter.ButtonToXml(InitTuner2);
                    datos += Parameter.ParameterEndToXml();
                    InitTuner2Copy = InitTuner2;
                }

                // Tuner-2 flags above were taken before the syncs, so the MIS 2 test below still
                // sees this call's input, frequency and baud-rate changes.
                if (tipoEquipo == ModuleTypes.SttTwinMs8000)
                {
                    bool cambioCode = Code2 != Code2Copy;
                    bool cambiPlsMode = PlsMode2 != PlsMode2Copy;
                    // Same rules as tuner 1: Code2 is held back while PlsMode2 is "None", and MIS
                    // 2 waits while any other tuner-2 field changed in this call.
                    if (PlsMode2 != "None" && Code2 != Code2Copy)
                    {
                        datos += Parameter.ParameterBeginToXml(29, "2> Code");
                        datos += Parameter.IntegerToXml(Code2);
                        datos += Parameter.ParameterEndToXml();
                        Code2Copy = Code2;
                    }

                    if (!valoresCambiados && !cambioFrecuencia && !cambioBaudRate && !cambiPlsMode && !cambioCode && !String.IsNullOrEmpty(Mis2) && Mis2 != Mis2Copy)
                    {
                        datos += Parameter.ParameterBeginToXml(31, "2> MIS");
                        datos += Parameter.TextListToXml(Mis2);
                        datos += Parameter.ParameterEndToXml();
                        Mis2Copy = Mis2;
                    }

                    if (PlsMode2 != PlsMode2Copy)
                    {
                        datos += Parameter.ParameterBeginToXml(33, "2> PLS mode");
                        datos += Parameter.TextListToXml(PlsMode2);
                        datos += Parameter.ParameterEndToXml();
                        PlsMode2Copy = PlsMode2;
                    }
                }
                datos += "</s>\r";

                return datos;
            }
            else if ((InitTuner != InitTunerCopy ||
                        DvbMode != DvbModeCopy ||
                        InFreqMhz != InFreqMhzCopy ||
                        BaudRateKb != BaudRateKbCopy ||
                        RollOff != RollOffCopy ||
                        InputSel != InputSelCopy ||
                        InitTuner2 != InitTuner2Copy ||
                        DvbMode2 != DvbMode2Copy ||
                        InFreqMhz2 != InFreqMhz2Copy ||
                        BaudRateKb2 != BaudRateKb2Copy ||
                        RollOff2 != RollOff2Copy ||
                        InputSel2 != InputSel2Copy ||
                        AutoMode != AutoModeCopy ||
                        Code1 != Code1Copy ||
                        Mis1 != Mis1Copy ||
                        PlsMode1 != PlsMode1Copy ||
                        Code2 != Code2Copy ||
                        Mis2 != Mis2Copy) ||
                PlsMode2 != PlsMode2Copy)
            {
                // Reached when neither program flag changed but some other pair differs. Parameter
                // 1 is forced to true when a tuner-1 field changed, and parameter 16 when a
                // tuner-2 field or the tuner-1 input changed, so each affected tuner gets a
                // program request alongside its new values in one message.
                bool valoresCambiados = InputSel != InputSelCopy;
                bool cambioFrecuencia = InFreqMhz != InFreqMhzCopy;
                bool cambioBaudRate = BaudRateKb != BaudRateKbCopy;

                // Tuner-2 flags, taken before any sync like the tuner-1 ones, decide whether
                // parameter 16 is forced to true and whether MIS 2 may be sent.
                bool valoresCambiados2 = InputSel2 != InputSel2Copy;
                bool cambioFrecuencia2 = InFreqMhz2 != InFreqMhz2Copy;
                bool cambioBaudRate2 = BaudRateKb2 != BaudRateKb2Copy;

                // Example: if only InFreqMhz moved from Copy 1000 to 1200, the output is the
                // header, parameter 1 set true, parameter 3 with 1200 and "</s>\r"; the Copy
                // becomes 1200 and a second call returns "".
                string datos = "<s>\r19\rSAT INPUT\r";
                // The first branch already catches a changed InitTuner, so on this path the
                // else-if below decides parameter 1.
                if (InitTuner != InitTunerCopy)
                {
                    datos += Parameter.ParameterBeginToXml(1, "PROGRAM TUNER");
                    datos += Parameter.ButtonToXml(InitTuner);
                    datos += Parameter.ParameterEndToXml();
                    InitTunerCopy = InitTuner;
                }
                else if ((tipoEquipo != ModuleTypes.Sdm8000 && tipoEquipo != ModuleTypes.SdmCi8000 && tipoEquipo != ModuleTypes.SdmMg8000 && DvbMode != DvbModeCopy)
                    || InFreqMhz != InFreqMhzCopy || BaudRateKb != BaudRateKbCopy || RollOff != RollOffCopy 
                    || InputSel != InputSelCopy || Code1 != Code1Copy || Mis1 != Mis1Copy || PlsMode1 != PlsMode1Copy)
                {
                    // Any pending tuner-1 change, including Code1, Mis1 or PlsMode1 even on
                    // non-multistream modules, sends parameter 1 ahead of the values.
                    if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                        datos += Parameter.ParameterBeginToXml(1, "1> Init Tuner?");
                    else
                        datos += Parameter.ParameterBeginToXml(1, "PROGRAM TUNER");
                    datos += Parameter.ButtonToXml(true);    // Siempre a 'true' para programar el sintonizador
                    datos += Parameter.ParameterEndToXml();
                    // InitTuner already equals its Copy on this path, so this keeps them equal;
                    // the working InitTuner itself is not set to true.
                    InitTunerCopy = InitTuner;
                }

                // Same Sdm exclusion as in the first branch.
                if (tipoEquipo != ModuleTypes.Sdm8000 && tipoEquipo != ModuleTypes.SdmCi8000 && tipoEquipo != ModuleTypes.SdmMg8000)
                {
                    if (DvbMode != DvbModeCopy)
                    {
                        datos += Parameter.ParameterBeginToXml(2, "DVB MODE");
                        datos += Parameter.TextListToXml(DvbMode);
                        datos += Parameter.ParameterEndToXml();
                        DvbModeCopy = DvbMode;
                    }
                }

                if (InFreqMhz != InFreqMhzCopy)
                {
                    if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                        datos += Parameter.ParameterBeginToXml(3, "1> In Freq (MHz)");
                    else
                        datos += Parameter.ParameterBeginToXml(3, "FREQUENCY (MHz)");
                    datos += Parameter.IntegerToXml(InFreqMhz);
                    datos += Parameter.ParameterEndToXml();
                    InFreqMhzCopy = InFreqMhz;
                }

                if (BaudRateKb != BaudRateKbCopy)
                {
                    if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                        datos += Parameter.ParameterBeginToXml(4, "1> BaudRate (KB)");
                    else
                        datos += Parameter.ParameterBeginToXml(4, "BAUD RATE (KB)");
                    datos += Parameter.IntegerToXml(BaudRateKb);
                    datos += Parameter.ParameterEndToXml();
                    BaudRateKbCopy = BaudRateKb;
                }

                // Same roll-off rule as in the first branch: nothing is sent or synced in "DVB-S"
                // mode.
                if (DvbMode != "DVB-S" && RollOff != RollOffCopy)
                {
                    datos += Parameter.ParameterBeginToXml(5, "ROLL OFF");
                    datos += Parameter.TextListToXml(RollOff);
                    datos += Parameter.ParameterEndToXml();
                    RollOffCopy = RollOff;
                }

                // Auto Mode, parameter 11, is written only for Sct8000 and SctCi8000; on other
                // types a differing AutoMode keeps its Copy unchanged.
                if (tipoEquipo == ModuleTypes.Sct8000 || tipoEquipo == ModuleTypes.SctCi8000)
                {
                    if (AutoMode != AutoModeCopy)
                    {
                        datos += Parameter.ParameterBeginToXml(11, "Auto Mode");
                        datos += Parameter.ButtonToXml(AutoMode);
                        datos += Parameter.ParameterEndToXml();
                        AutoModeCopy = AutoMode;
                    }
                }

                // Input selection and tuner-2 output only for modules the twin helper accepts; on
                // this path both tuners can go out in one message, unlike the first two branches.
                if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                {
                    // Each field is synced to its Copy right after it is written, so it is not
                    // sent twice.
                    if (InputSel != InputSelCopy)
                    {
                        datos += Parameter.ParameterBeginToXml(12, "1> Input Sel");
                        datos += Parameter.TextListToXml(InputSel);
                        datos += Parameter.ParameterEndToXml();
                        InputSelCopy = InputSel;
                    }
                    if (InputSel2 != InputSel2Copy)
                    {
                        datos += Parameter.ParameterBeginToXml(13, "2> Input Sel");
                        datos += Parameter.TextListToXml(InputSel2);
                        datos += Parameter.ParameterEndToXml();
                        InputSel2Copy = InputSel2;
                    }

                    if (InFreqMhz2 != InFreqMhz2Copy)
                    {
                        datos += Parameter.ParameterBeginToXml(14, "2> In Freq (MHz)");
                        datos += Parameter.IntegerToXml(InFreqMhz2);
                        datos += Parameter.ParameterEndToXml();
                        InFreqMhz2Copy = InFreqMhz2;
                    }

                    if (BaudRateKb2 != BaudRateKb2Copy)
                    {
                        datos += Parameter.ParameterBeginToXml(15, "2> BaudRate (KB)");
                        datos += Parameter.IntegerToXml(BaudRateKb2);
                        datos += Parameter.ParameterEndToXml();
                        BaudRateKb2Copy = BaudRateKb2;
                    }

                    // Parameter 16 is forced to true when the tuner-1 input, or any tuner-2 input,
                    // frequency, baud rate, code, MIS or PLS mode changed; because
                    // valoresCambiados is the tuner-1 input flag, changing tuner 1's input also
                    // sends a program request for tuner 2. InitTuner2Copy is synced to InitTuner2,
                    // which already matches it here.
                    if (valoresCambiados || valoresCambiados2 || cambioFrecuencia2 || cambioBaudRate2 || Code2 != Code2Copy || Mis2 != Mis2Copy || PlsMode2 != PlsMode2Copy)
                    {
                        datos += Parameter.ParameterBeginToXml(16, "2> Init Tuner?");
                        datos += Parameter.ButtonToXml(true);    // Siempre a 'true' para programar el sintonizador
                        datos += Parameter.ParameterEndToXml();
                        InitTuner2Copy = InitTuner2;
                    }
                    else if (InitTuner2 != InitTuner2Copy)
                    {
                        datos += Parameter.ParameterBeginToXml(16, "2> Init Tuner?");
                        datos += Parameter.ButtonToXml(InitTuner2);
                        datos += Parameter.ParameterEndToXml();
                        InitTuner2Copy = InitTuner2;
                    }

                    if (tipoEquipo == ModuleTypes.SttTwinMs8000)
                    {
                        // Per-tuner flags captured before the code blocks sync Code1Copy and
                        // Code2Copy, so the MIS tests below still see this call's code and PLS
                        // mode changes.
                        bool cambioCode = Code1 != Code1Copy;
                        bool cambiPlsMode = PlsMode1 != PlsMode1Copy;

                        bool cambioCode2 = Code2 != Code2Copy;
                        bool cambiPlsMode2 = PlsMode2 != PlsMode2Copy;

                        // Codes are held back, with their Copy unchanged, while the matching PLS
                        // mode is "None".
                        if (PlsMode1 != "None" && Code1 != Code1Copy)
                        {
                            datos += Parameter.ParameterBeginToXml(28, "1> Code");
                            datos += Parameter.IntegerToXml(Code1);
                            datos += Parameter.ParameterEndToXml();
                            Code1Copy = Code1;
                        }
                        if (PlsMode2 != "None" && Code2 != Code2Copy)
                        {
                            datos += Parameter.ParameterBeginToXml(29, "2> Code");
                            datos += Parameter.IntegerToXml(Code2);
                            datos += Parameter.ParameterEndToXml();
                            Code2Copy = Code2;
                        }

                        // MIS rule applied to each tuner separately. Example: with only Mis2
                        // changed and non-empty, every tuner-2 flag is false, so parameter 31 goes
                        // out, after parameter 16 forced true above, and no parameter 1 is sent.
                        if (!valoresCambiados && !cambioFrecuencia && !cambioBaudRate && !cambiPlsMode && !cambioCode && !String.IsNullOrEmpty(Mis1) && Mis1 != Mis1Copy)
                        {
                            datos += Parameter.ParameterBeginToXml(30, "1> MIS");
                            datos += Parameter.TextListToXml(Mis1);
                            datos += Parameter.ParameterEndToXml();
                            Mis1Copy = Mis1;
                        }

                        if (!valoresCambiados2 && !cambioFrecuencia2 && !cambioBaudRate2 && !cambiPlsMode2 && !cambioCode2 && !String.IsNullOrEmpty(Mis2) && Mis2 != Mis2Copy)
                        {
                            datos += Parameter.ParameterBeginToXml(31, "2> MIS");
                            datos += Parameter.TextListToXml(Mis2);
                            datos += Parameter.ParameterEndToXml();
                            Mis2Copy = Mis2;
                        }

                        // PLS modes go last, each whenever it changed.
                        if (PlsMode1 != PlsMode1Copy)
                        {
                            datos += Parameter.ParameterBeginToXml(32, "1> PLS mode");
                            datos += Parameter.TextListToXml(PlsMode1);
                            datos += Parameter.ParameterEndToXml();
                            PlsMode1Copy = PlsMode1;
                        }
                        if (PlsMode2 != PlsMode2Copy)
                        {
                            datos += Parameter.ParameterBeginToXml(33, "2> PLS mode");
                            datos += Parameter.TextListToXml(PlsMode2);
                            datos += Parameter.ParameterEndToXml();
                            PlsMode2Copy = PlsMode2;
                        }
                    }

                }
                // Closes the section; if nothing above wrote a parameter the result is just the
                // header and closing tag.
                datos += "</s>\r";

                return datos;
            }
            else
                return "";
        }

        /// <summary>
        /// Writes section 19 from the Copy values, the state last parsed, read back or sent, rather
        /// than the working values; Code, MIS and PLS mode are the exceptions and use the working
        /// properties, and the roll-off test reads the working DvbMode. Nothing is synced, so
        /// repeated calls give the same text.
        /// </summary>
        public string ToXmlAllCurrentValues(ModuleTypes tipoEquipo)
        {
            string datos = "<s>\r19\rSAT INPUT\r";

            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                datos += Parameter.ParameterBeginToXml(1, "1> Init Tuner?");
            else
                datos += Parameter.ParameterBeginToXml(1, "PROGRAM TUNER");
            // The program flag comes from InitTunerCopy, so a press not yet sent by ToXml does not
            // show here.
            datos += Parameter.ButtonToXml(InitTunerCopy);
            datos += Parameter.ParameterEndToXml();


            // DVB mode is left out for the three Sdm types and for twin modules the helper
            // accepts.
            if (tipoEquipo != ModuleTypes.Sdm8000 &&
                tipoEquipo != ModuleTypes.SdmCi8000 &&
                tipoEquipo != ModuleTypes.SdmMg8000 &&
                !ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
            {
                datos += Parameter.ParameterBeginToXml(2, "DVB MODE");
                datos += Parameter.TextListToXml(DvbModeCopy);
                datos += Parameter.ParameterEndToXml();
            }

            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                datos += Parameter.ParameterBeginToXml(3, "1> In Freq (MHz)");
            else
                datos += Parameter.ParameterBeginToXml(3, "FREQUENCY (MHz)");
            datos += Parameter.IntegerToXml(InFreqMhzCopy);
            datos += Parameter.ParameterEndToXml();

            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                datos += Parameter.ParameterBeginToXml(4, "1> BaudRate (KB)");
            else
                datos += Parameter.ParameterBeginToXml(4, "BAUD RATE (KB)");
            datos += Parameter.IntegerToXml(BaudRateKbCopy);
            datos += Parameter.ParameterEndToXml();

            // An empty RollOffCopy, as after construction, is sent as "35%"; any other value goes
            // out as it is.
            if (DvbMode != "DVB-S")
            {
                datos += Parameter.ParameterBeginToXml(5, "ROLL OFF");
                if (RollOffCopy == "")
                    datos += Parameter.TextListToXml("35%");
                else
                    datos += Parameter.TextListToXml(RollOffCopy);
                datos += Parameter.ParameterEndToXml();
            }

            // Auto Mode is written only for Sct8000 and SctCi8000, as in ToXml.
            if (tipoEquipo == ModuleTypes.Sct8000 || tipoEquipo == ModuleTypes.SctCi8000)
            {
                datos += Parameter.ParameterBeginToXml(11, "Auto Mode");
                datos += Parameter.ButtonToXml(AutoModeCopy);
                datos += Parameter.ParameterEndToXml();
            }

            // For twin modules both tuners are written, with tuner 2's program flag from
            // InitTuner2Copy; parameter 13 carries the label "Input Sel 2" in this method.
            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
            {
                datos += Parameter.ParameterBeginToXml(12, "1> Input Sel");
                datos += Parameter.TextListToXml(InputSelCopy);
                datos += Parameter.ParameterEndToXml();

                datos += Parameter.ParameterBeginToXml(13, "Input Sel 2");
                datos += Parameter.TextListToXml(InputSel2Copy);
                datos += Parameter.ParameterEndToXml();

                datos += Parameter.ParameterBeginToXml(14, "2> In Freq (MHz)");
                datos += Parameter.IntegerToXml(InFreqMhz2Copy);
                datos += Parameter.ParameterEndToXml();

                datos += Parameter.ParameterBeginToXml(15, "2> BaudRate (KB)");
                datos += Parameter.IntegerToXml(BaudRateKb2Copy);
                datos += Parameter.ParameterEndToXml();

                datos += Parameter.ParameterBeginToXml(16, "2> Init Tuner?");
                datos += Parameter.ButtonToXml(InitTuner2Copy);
                datos += Parameter.ParameterEndToXml();

                // Multistream values come from the working properties, so edits not yet sent by
                // ToXml appear here too.
                if (tipoEquipo == ModuleTypes.SttTwinMs8000)
                {
                    datos += Parameter.ParameterBeginToXml(28, "1> Code");
                    datos += Parameter.IntegerToXml(Code1);
                    datos += Parameter.ParameterEndToXml();

                    datos += Parameter.ParameterBeginToXml(29, "2> Code");
                    datos += Parameter.IntegerToXml(Code2);
                    datos += Parameter.ParameterEndToXml();
                    
                    datos += Parameter.ParameterBeginToXml(30, "1> MIS");
                    datos += Parameter.TextListToXml(Mis1);
                    datos += Parameter.ParameterEndToXml();

                    datos += Parameter.ParameterBeginToXml(31, "2> MIS");
                    datos += Parameter.TextListToXml(Mis2);
                    datos += Parameter.ParameterEndToXml();

                    datos += Parameter.ParameterBeginToXml(32, "1> PLS mode");
                    datos += Parameter.TextListToXml(PlsMode1);
                    datos += Parameter.ParameterEndToXml();

                    datos += Parameter.ParameterBeginToXml(33, "2> PLS mode");
                    datos += Parameter.TextListToXml(PlsMode2);
                    datos += Parameter.ParameterEndToXml();
                }
            }

            datos += "</s>\r";

            return datos;
        }

        /// <summary>
        /// Describes the whole section: working values with their option lists and Min, Max and Inc
        /// bounds, each parameter marked ParameterTypes.IO when settable or ParameterTypes.O when
        /// only read back. Like ToXmlAllCurrentValues it changes no state.
        /// </summary>
        public string ToXmlComplete(ModuleTypes tipoEquipo)
        {
            string datos = "<s>\r19\rSAT INPUT\r";

            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                datos += Parameter.ParameterBeginToXml(1, "1> Init Tuner?", ParameterTypes.IO);
            else
                datos += Parameter.ParameterBeginToXml(1, "PROGRAM TUNER", ParameterTypes.IO);
            datos += Parameter.ButtonToXml(InitTuner);
            datos += Parameter.ParameterEndToXml();

            // Non-twin modules other than the Sdm types list the DVB mode with its choices; twin
            // modules instead show each tuner's DVB mode as output parameters 19 and 24.
            if (tipoEquipo != ModuleTypes.Sdm8000 && tipoEquipo != ModuleTypes.SdmCi8000 && tipoEquipo != ModuleTypes.SdmMg8000 && !ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
            {
                datos += Parameter.ParameterBeginToXml(2, "DVB MODE", ParameterTypes.IO);
                datos += Parameter.TextListToXml(DvbMode, DvbModeOptions);
                datos += Parameter.ParameterEndToXml();
            }

            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                datos += Parameter.ParameterBeginToXml(3, "1> In Freq (MHz)", ParameterTypes.IO);
            else
                datos += Parameter.ParameterBeginToXml(3, "FREQUENCY (MHz)", ParameterTypes.IO);
            // The four-argument IntegerToXml carries the bounds filled by Parse; ToXml passes the
            // value alone.
            datos += Parameter.IntegerToXml(InFreqMhz, InFreqMhzMin, InFreqMhzMax, InFreqMhzInc);
            datos += Parameter.ParameterEndToXml();

            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                datos += Parameter.ParameterBeginToXml(4, "1> BaudRate (KB)", ParameterTypes.IO);
            else
                datos += Parameter.ParameterBeginToXml(4, "BAUD RATE (KB)", ParameterTypes.IO);
            datos += Parameter.IntegerToXml(BaudRateKb, BaudRateKbMin, BaudRateKbMax, BaudRateKbInc);
            datos += Parameter.ParameterEndToXml();

            // On non-twin modules, roll-off (parameter 5) and the readings BER, S/N and modulation
            // (6 to 8) exclude each other: "DVB-S" shows the readings, any other mode shows the
            // roll-off with its choices.
            if (!ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo) && DvbMode != "DVB-S")
            {
                datos += Parameter.ParameterBeginToXml(5, "ROLL OFF", ParameterTypes.IO);
                datos += Parameter.TextListToXml(RollOff, RollOffOptions);
                datos += Parameter.ParameterEndToXml();
            }

            if (!ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo) && DvbMode == "DVB-S")
            {
                datos += Parameter.ParameterBeginToXml(6, "BER", ParameterTypes.O);
                datos += Parameter.TextToXml(Ber);
                datos += Parameter.ParameterEndToXml();

                datos += Parameter.ParameterBeginToXml(7, "S/N (dB)", ParameterTypes.O);
                datos += Parameter.TextToXml(SnDb);
                datos += Parameter.ParameterEndToXml();

                // Modulation is left out for Sdm8000 and SdmMg8000 but still shown for SdmCi8000.
                if (tipoEquipo != ModuleTypes.Sdm8000 && tipoEquipo != ModuleTypes.SdmMg8000)
                {
                    datos += Parameter.ParameterBeginToXml(8, "Modulation", ParameterTypes.O);
                    datos += Parameter.TextToXml(Modulation);
                    datos += Parameter.ParameterEndToXml();
                }
            }
            else if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
            {
                // Twin modules get tuner-1 S/N and modulation whatever the DVB mode.
                datos += Parameter.ParameterBeginToXml(7, "S/N 1(dB)", ParameterTypes.O);
                datos += Parameter.TextToXml(SnDb);
                datos += Parameter.ParameterEndToXml();

                datos += Parameter.ParameterBeginToXml(8, "Modulation 1", ParameterTypes.O);
                datos += Parameter.TextToXml(Modulation);
                datos += Parameter.ParameterEndToXml();
            }

            // Auto Mode is listed, settable, only for Sct8000 and SctCi8000.
            if (tipoEquipo == ModuleTypes.Sct8000 || tipoEquipo == ModuleTypes.SctCi8000)
            {
                datos += Parameter.ParameterBeginToXml(11, "Auto Mode", ParameterTypes.IO);
                datos += Parameter.ButtonToXml(AutoMode);
                datos += Parameter.ParameterEndToXml();
            }

            // Twin block: settable input and tuner-2 fields first, then output parameters 19, 20
            // and 22 to 27; no entry is written for 21, Ber2.
            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
            {
                datos += Parameter.ParameterBeginToXml(12, "1> Input Sel", ParameterTypes.IO);
                datos += Parameter.TextListToXml(InputSel, InputSelOptions);
                datos += Parameter.ParameterEndToXml();

                datos += Parameter.ParameterBeginToXml(13, "2> Input Sel", ParameterTypes.IO);
                datos += Parameter.TextListToXml(InputSel2, InputSel2Options);
                datos += Parameter.ParameterEndToXml();

                datos += Parameter.ParameterBeginToXml(14, "2> In Freq (MHz)", ParameterTypes.IO);
                datos += Parameter.IntegerToXml(InFreqMhz2, InFreqMhz2Min, InFreqMhz2Max, InFreqMhz2Inc);
                datos += Parameter.ParameterEndToXml();

                datos += Parameter.ParameterBeginToXml(15, "2> BaudRate (KB)", ParameterTypes.IO);
                datos += Parameter.IntegerToXml(BaudRateKb2, BaudRateKb2Min, BaudRateKb2Max, BaudRateKb2Inc);
                datos += Parameter.ParameterEndToXml();

                datos += Parameter.ParameterBeginToXml(16, "2> Init Tuner?", ParameterTypes.IO);
                datos += Parameter.ButtonToXml(InitTuner2);
                datos += Parameter.ParameterEndToXml();

                datos += Parameter.ParameterBeginToXml(19, "DVB Mode 1", ParameterTypes.O);
                datos += Parameter.TextToXml(DvbMode);
                datos += Parameter.ParameterEndToXml();

                datos += Parameter.ParameterBeginToXml(20, "Roll Off 1", ParameterTypes.O);
                datos += Parameter.TextToXml(RollOff);
                datos += Parameter.ParameterEndToXml();

                datos += Parameter.ParameterBeginToXml(22, "S/N 2(dB)", ParameterTypes.O);
                datos += Parameter.TextToXml(SnDb2);
                datos += Parameter.ParameterEndToXml();

                datos += Parameter.ParameterBeginToXml(23, "Modulation 2", ParameterTypes.O);
                datos += Parameter.TextToXml(Modulation2);
                datos += Parameter.ParameterEndToXml();

                datos += Parameter.ParameterBeginToXml(24, "DVB Mode 2", ParameterTypes.O);
                datos += Parameter.TextToXml(DvbMode2);
                datos += Parameter.ParameterEndToXml();

                datos += Parameter.ParameterBeginToXml(25, "Roll Off 2", ParameterTypes.O);
                datos += Parameter.TextToXml(RollOff2);
                datos += Parameter.ParameterEndToXml();

                datos += Parameter.ParameterBeginToXml(26, "In Power(dBuV)", ParameterTypes.O);
                datos += Parameter.TextToXml(InPowerDbuv);
                datos += Parameter.ParameterEndToXml();

                datos += Parameter.ParameterBeginToXml(27, "In Power 2(dBuV)", ParameterTypes.O);
                datos += Parameter.TextToXml(InPowerDbuv2);
                datos += Parameter.ParameterEndToXml();

                // The multistream type adds settable code, MIS and PLS mode entries for both
                // tuners, with bounds and choices.
                if (tipoEquipo == ModuleTypes.SttTwinMs8000)
                {
                    datos += Parameter.ParameterBeginToXml(28, "1> Code", ParameterTypes.IO);
                    datos += Parameter.IntegerToXml(Code1, Code1Min, Code1Max, Code1Inc);
                    datos += Parameter.ParameterEndToXml();

                    datos += Parameter.ParameterBeginToXml(29, "2> Code", ParameterTypes.IO);
                    datos += Parameter.IntegerToXml(Code2, Code2Min, Code2Max, Code2Inc);
                    datos += Parameter.ParameterEndToXml();

                    datos += Parameter.ParameterBeginToXml(30, "1> MIS", ParameterTypes.IO);
                    datos += Parameter.TextListToXml(Mis1, Mis1Options);
                    datos += Parameter.ParameterEndToXml();

                    datos += Parameter.ParameterBeginToXml(31, "2> MIS", ParameterTypes.IO);
                    datos += Parameter.TextListToXml(Mis2, Mis2Options);
                    datos += Parameter.ParameterEndToXml();

                    datos += Parameter.ParameterBeginToXml(32, "1> PLS mode", ParameterTypes.IO);
                    datos += Parameter.TextListToXml(PlsMode1, PlsMode1Options);
                    datos += Parameter.ParameterEndToXml();

                    datos += Parameter.ParameterBeginToXml(33, "2> PLS mode", ParameterTypes.IO);
                    datos += Parameter.TextListToXml(PlsMode2, PlsMode2Options);
                    datos += Parameter.ParameterEndToXml();
                }
            }

            datos += "</s>\r";

            return datos;
        }

        /// <summary>
        /// UTF-8 bytes of ToXml, so it shares its side effect: the Copy values are synced, and a
        /// repeated call yields an empty array when nothing else is pending.
        /// </summary>
        public byte[] ToXmlBytes(ModuleTypes tipoEquipo)
        {
            return Encoding.UTF8.GetBytes(ToXml(tipoEquipo));
        }

        /// <summary>
        /// UTF-8 bytes of ToXmlAllCurrentValues; no state changes.
        /// </summary>
        public byte[] ToXmlAllCurrentValuesBytes(ModuleTypes tipoEquipo)
        {
            return Encoding.UTF8.GetBytes(ToXmlAllCurrentValues(tipoEquipo));
        }

        /// <summary>
        /// UTF-8 bytes of ToXmlComplete; no state changes.
        /// </summary>
        public byte[] ToXmlCompleteBytes(ModuleTypes tipoEquipo)
        {
            return Encoding.UTF8.GetBytes(ToXmlComplete(tipoEquipo));
        }
        
        /// <summary>
        /// Value equality over the working and Copy properties, with option lists compared through
        /// HelperMethods.ListsAreEquals and most strings through HelperMethods.StringsAreEquals.
        /// Ber, SnDb, Modulation, their tuner-2 versions and their Copies are compared by calling
        /// Equals on this object's value, so a null there throws NullReferenceException.
        /// OrdenVisualizacionPestaña is not compared, and input power takes part only through its
        /// Copy properties.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool respuesta = false;

            // The as cast gives null for a null argument or another type, the is test then fails,
            // and the result stays false.
            S19SatInput objeto = obj as S19SatInput;
            if (objeto is S19SatInput)
                respuesta = (this.InitTuner.Equals(objeto.InitTuner) &&
                            HelperMethods.StringsAreEquals(this.DvbMode, objeto.DvbMode) &&
                            HelperMethods.ListsAreEquals(this.DvbModeOptions, objeto.DvbModeOptions) &&
                            this.InFreqMhz.Equals(objeto.InFreqMhz) &&
                            this.InFreqMhzMin.Equals(objeto.InFreqMhzMin) &&
                            this.InFreqMhzMax.Equals(objeto.InFreqMhzMax) &&
                            this.InFreqMhzInc.Equals(objeto.InFreqMhzInc) &&
                            this.BaudRateKb.Equals(objeto.BaudRateKb) &&
                            this.BaudRateKbMin.Equals(objeto.BaudRateKbMin) &&
                            this.BaudRateKbMax.Equals(objeto.BaudRateKbMax) &&
                            this.BaudRateKbInc.Equals(objeto.BaudRateKbInc) &&
                            HelperMethods.StringsAreEquals(this.RollOff, objeto.RollOff) &&
                            HelperMethods.ListsAreEquals(this.RollOffOptions, objeto.RollOffOptions) &&
                            this.Ber.Equals(objeto.Ber) &&
                            this.SnDb.Equals(objeto.SnDb) &&
                            this.Modulation.Equals(objeto.Modulation) &&
                            HelperMethods.StringsAreEquals(this.InputSel, objeto.InputSel) &&
                            HelperMethods.ListsAreEquals(this.InputSelOptions, objeto.InputSelOptions) &&
                            this.AutoMode.Equals(objeto.AutoMode) &&      // Solo para SCT8000 y SCTCI8000

                            this.InitTuner2.Equals(objeto.InitTuner2) &&
                            HelperMethods.StringsAreEquals(this.DvbMode2, objeto.DvbMode2) &&
                            HelperMethods.ListsAreEquals(this.DvbMode2Options, objeto.DvbMode2Options) &&
                            this.InFreqMhz2.Equals(objeto.InFreqMhz2) &&
                            this.InFreqMhz2Min.Equals(objeto.InFreqMhz2Min) &&
                            this.InFreqMhz2Max.Equals(objeto.InFreqMhz2Max) &&
                            this.InFreqMhz2Inc.Equals(objeto.InFreqMhz2Inc) &&
                            this.BaudRateKb2.Equals(objeto.BaudRateKb2) &&
                            this.BaudRateKb2Min.Equals(objeto.BaudRateKb2Min) &&
                            this.BaudRateKb2Max.Equals(objeto.BaudRateKb2Max) &&
                            this.BaudRateKb2Inc.Equals(objeto.BaudRateKb2Inc) &&
                            HelperMethods.StringsAreEquals(this.RollOff2, objeto.RollOff2) &&
                            HelperMethods.ListsAreEquals(this.RollOff2Options, objeto.RollOff2Options) &&
                            this.Ber2.Equals(objeto.Ber2) &&
                            this.SnDb2.Equals(objeto.SnDb2) &&
                            this.Modulation2.Equals(objeto.Modulation2) &&
                            HelperMethods.StringsAreEquals(this.InputSel2, objeto.InputSel2) &&
                            HelperMethods.ListsAreEquals(this.InputSel2Options, objeto.InputSel2Options) &&

                            this.Code1.Equals(objeto.Code1) &&
                            this.Code1Min.Equals(objeto.Code1Min) &&
                            this.Code1Max.Equals(objeto.Code1Max) &&
                            this.Code1Inc.Equals(objeto.Code1Inc) &&
                            this.Code2.Equals(objeto.Code2) &&
                            this.Code2Min.Equals(objeto.Code2Min) &&
                            this.Code2Max.Equals(objeto.Code2Max) &&
                            this.Code2Inc.Equals(objeto.Code2Inc) &&
                            HelperMethods.StringsAreEquals(this.Mis1, objeto.Mis1) &&
                            HelperMethods.ListsAreEquals(this.Mis1Options, objeto.Mis1Options) &&
                            HelperMethods.StringsAreEquals(this.Mis2, objeto.Mis2) &&
                            HelperMethods.ListsAreEquals(this.Mis2Options, objeto.Mis2Options) &&
                            HelperMethods.StringsAreEquals(this.PlsMode1, objeto.PlsMode1) &&
                            HelperMethods.ListsAreEquals(this.PlsMode1Options, objeto.PlsMode1Options) &&
                            HelperMethods.StringsAreEquals(this.PlsMode2, objeto.PlsMode2) &&
                            HelperMethods.ListsAreEquals(this.PlsMode2Options, objeto.PlsMode2Options) &&

                            this.InitTunerCopy.Equals(objeto.InitTunerCopy) &&
                            HelperMethods.StringsAreEquals(this.DvbModeCopy, objeto.DvbModeCopy) &&
                            HelperMethods.ListsAreEquals(this.DvbModeOptionsCopy, objeto.DvbModeOptionsCopy) &&
                            this.InFreqMhzCopy.Equals(objeto.InFreqMhzCopy) &&
                            this.InFreqMhzMinCopy.Equals(objeto.InFreqMhzMinCopy) &&
                            this.InFreqMhzMaxCopy.Equals(objeto.InFreqMhzMaxCopy) &&
                            this.InFreqMhzIncCopy.Equals(objeto.InFreqMhzIncCopy) &&
                            this.BaudRateKbCopy.Equals(objeto.BaudRateKbCopy) &&
                            this.BaudRateKbMinCopy.Equals(objeto.BaudRateKbMinCopy) &&
                            this.BaudRateKbMaxCopy.Equals(objeto.BaudRateKbMaxCopy) &&
                            this.BaudRateKbIncCopy.Equals(objeto.BaudRateKbIncCopy) &&
                            HelperMethods.StringsAreEquals(this.RollOffCopy, objeto.RollOffCopy) &&
                            HelperMethods.ListsAreEquals(this.RollOffOptionsCopy, objeto.RollOffOptionsCopy) &&
                            this.BerCopy.Equals(objeto.BerCopy) &&
                            this.SnDbCopy.Equals(objeto.SnDbCopy) &&
                            this.ModulationCopy.Equals(objeto.ModulationCopy) &&
                            HelperMethods.StringsAreEquals(this.InputSelCopy, objeto.InputSelCopy) &&
                            HelperMethods.ListsAreEquals(this.InputSelOptionsCopy, objeto.InputSelOptionsCopy) &&
                            this.AutoModeCopy.Equals(objeto.AutoModeCopy) &&      // Solo para SCT8000 y SCTCI8000

                            this.InitTuner2Copy.Equals(objeto.InitTuner2Copy) &&
                            HelperMethods.StringsAreEquals(this.DvbMode2Copy, objeto.DvbMode2Copy) &&
                            HelperMethods.ListsAreEquals(this.DvbMode2OptionsCopy, objeto.DvbMode2OptionsCopy) &&
                            this.InFreqMhz2Copy.Equals(objeto.InFreqMhz2Copy) &&
                            this.InFreqMhz2MinCopy.Equals(objeto.InFreqMhz2MinCopy) &&
                            this.InFreqMhz2MaxCopy.Equals(objeto.InFreqMhz2MaxCopy) &&
                            this.InFreqMhz2IncCopy.Equals(objeto.InFreqMhz2IncCopy) &&
                            this.BaudRateKb2Copy.Equals(objeto.BaudRateKb2Copy) &&
                            this.BaudRateKb2MinCopy.Equals(objeto.BaudRateKb2MinCopy) &&
                            this.BaudRateKb2MaxCopy.Equals(objeto.BaudRateKb2MaxCopy) &&
                            this.BaudRateKb2IncCopy.Equals(objeto.BaudRateKb2IncCopy) &&
                            HelperMethods.StringsAreEquals(this.RollOff2Copy, objeto.RollOff2Copy) &&
                            HelperMethods.ListsAreEquals(this.RollOff2OptionsCopy, objeto.RollOff2OptionsCopy) &&
                            this.Ber2Copy.Equals(objeto.Ber2Copy) &&
                            this.SnDb2Copy.Equals(objeto.SnDb2Copy) &&
                            this.Modulation2Copy.Equals(objeto.Modulation2Copy) &&
                            HelperMethods.StringsAreEquals(this.InputSel2Copy, objeto.InputSel2Copy) &&
                            HelperMethods.ListsAreEquals(this.InputSel2OptionsCopy, objeto.InputSel2OptionsCopy) &&
                            HelperMethods.StringsAreEquals(this.InPowerDbuvCopy, objeto.InPowerDbuvCopy) &&
                            HelperMethods.StringsAreEquals(this.InPowerDbuv2Copy, objeto.InPowerDbuv2Copy) &&

                            this.Code1Copy.Equals(objeto.Code1Copy) &&
                            this.Code1MinCopy.Equals(objeto.Code1MinCopy) &&
                            this.Code1MaxCopy.Equals(objeto.Code1MaxCopy) &&
                            this.Code1IncCopy.Equals(objeto.Code1IncCopy) &&
                            this.Code2Copy.Equals(objeto.Code2Copy) &&
                            this.Code2MinCopy.Equals(objeto.Code2MinCopy) &&
                            this.Code2MaxCopy.Equals(objeto.Code2MaxCopy) &&
                            this.Code2IncCopy.Equals(objeto.Code2IncCopy) &&
                            HelperMethods.StringsAreEquals(this.Mis1Copy, objeto.Mis1Copy) &&
                            HelperMethods.ListsAreEquals(this.Mis1OptionsCopy, objeto.Mis1OptionsCopy) &&
                            HelperMethods.StringsAreEquals(this.Mis2Copy, objeto.Mis2Copy) &&
                            HelperMethods.ListsAreEquals(this.Mis2OptionsCopy, objeto.Mis2OptionsCopy) &&
                            HelperMethods.StringsAreEquals(this.PlsMode1Copy, objeto.PlsMode1Copy) &&
                            HelperMethods.ListsAreEquals(this.PlsMode1OptionsCopy, objeto.PlsMode1OptionsCopy) &&
                            HelperMethods.StringsAreEquals(this.PlsMode2Copy, objeto.PlsMode2Copy) &&
                            HelperMethods.ListsAreEquals(this.PlsMode2OptionsCopy, objeto.PlsMode2OptionsCopy));
            return respuesta;
        }
    }
}
