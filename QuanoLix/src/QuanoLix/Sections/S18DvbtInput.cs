/*
 * Holds the section 18 (DVB-T INPUT) parameters of a module and turns them into the tagged text
 * built with Parameter's helpers. Parse reads the section numbered 18 from a ModuleBase and stores
 * every value twice: once in the editable property and once in its ...Copy twin. Edits go into the
 * plain properties, either set directly or loaded through SetProgramValues, while UpdateValues
 * puts newer readings into both halves. ToXml emits only the parameters whose live value differs
 * from its copy, and it aligns each copy as it goes, so a second call with no edit in between
 * yields an empty string. ToXmlAllCurrentValues and ToXmlComplete write fixed parameter sets
 * without touching state, and Equals compares every field of both halves.
 */
using QuanoLix.Classes;
using System;
using System.Collections.Generic;
using System.Text;

namespace QuanoLix.Sections
{
    /// <summary>
    /// Twin module types carry a second tuner, so the class keeps two sets of tuning values. ToXml
    /// ties InFreqMhz and Bw1Mhz to InitTuner1, and InFreq2Mhz and Bw2Mhz to InitTuner2. Which set
    /// a writer emits depends on the ModuleTypes value passed to it, not on anything stored in the
    /// object.
    /// </summary>
    public class S18DvbtInput
    {
        /// <summary>
        /// Orden de visualización de la pestaña
        /// </summary>
        public int OrdenVisualizacionPestaña { get; set; }
        /// <summary>
        /// P2 - Rango de frecuencia del sintonizador en MHz con el que se recibe la señal.
        /// </summary>
        public float InFreqMhz { get; set; }
        /// <summary>
        /// P2
        /// </summary>
        public float InFreqMhzMin { get; set; }
        /// <summary>
        /// P2
        /// </summary>
        public float InFreqMhzMax { get; set; }
        /// <summary>
        /// P2
        /// </summary>
        public float InFreqMhzInc { get; set; }
        /// <summary>
        /// P12
        /// </summary>
        public bool AutoMode { get; set; }
        /// <summary>
        /// P5 - BER (Bit Error Rate)
        /// </summary>
        public string Ber { get; set; }
        /// <summary>
        /// P6 - SNR (Signal-to-Noise Ratio)
        /// </summary>
        public string Snr { get; set; }
        /// <summary>
        /// P7 - DVB-T INPUT MODE
        /// </summary>
        public string DvbtMode { get; set; }
        /// <summary>
        /// P8 - QAM MODE
        /// </summary>
        public string QamMode { get; set; }
        /// <summary>
        /// P9 - CODE RATE
        /// </summary>
        public string CodeRate { get; set; }
        /// <summary>
        /// P10 - GUARD INTERVAL
        /// </summary>
        public string GuardInterval { get; set; }
        /// <summary>
        /// P11 - BANDWIDTH (MHz)
        /// </summary>
        public string BandwidthMhz { get; set; }
        /// <summary>
        /// P13
        /// </summary>
        public string Bw1Mhz { get; set; }
        /// <summary>
        /// P13
        /// </summary>
        public List<string> Bw1MhzOptions { get; set; }
        /// <summary>
        /// P14
        /// </summary>
        public float InFreq2Mhz { get; set; }
        /// <summary>
        /// P14
        /// </summary>
        public float InFreq2MhzMin { get; set; }
        /// <summary>
        /// P14
        /// </summary>
        public float InFreq2MhzMax { get; set; }
        /// <summary>
        /// P14
        /// </summary>
        public float InFreq2MhzInc { get; set; }
        /// <summary>
        /// P15
        /// </summary>
        public bool AutoMode2 { get; set; }
        /// <summary>
        /// P16
        /// </summary>
        public string Bw2Mhz { get; set; }
        /// <summary>
        /// P16
        /// </summary>
        public List<string> Bw2MhzOptions { get; set; }
        /// <summary>
        /// P17 - BER
        /// </summary>
        public string Ber2 { get; set; }
        /// <summary>
        /// P18 - SNR
        /// </summary>
        public string Snr2 { get; set; }
        /// <summary>
        /// P19
        /// </summary>
        public bool InitTuner1 { get; set; }
        /// <summary>
        /// P20
        /// </summary>
        public bool InitTuner2 { get; set; }
        /// <summary>
        /// P21
        /// </summary>
        public string DvbMode1 { get; set; }
        /// <summary>
        /// P22
        /// </summary>
        public string DvbMode2 { get; set; }
        /// <summary>
        /// P23
        /// </summary>
        public string Status1 { get; set; }
        /// <summary>
        /// P24
        /// </summary>
        public string Status2 { get; set; }
        /// <summary>
        /// P25
        /// </summary>
        public string Modulation1 { get; set; }
        /// <summary>
        /// P26
        /// </summary>
        public string Modulation2 { get; set; }
        /// <summary>
        /// P27
        /// </summary>
        public string InputSel2 { get; set; }
        /// <summary>
        /// P27
        /// </summary>
        public List<string> InputSel2Options { get; set; }
        /// <summary>
        /// P28
        /// </summary>
        public string VoltageAux1 { get; set; }
        /// <summary>
        /// P28
        /// </summary>
        public List<string> VoltageAux1Options { get; set; }
        /// <summary>
        /// P29
        /// </summary>
        public string PlpId1 { get; set; } = null;
        /// <summary>
        /// P29
        /// </summary>
        public List<string> PlpId1Options { get; set; } = null;
        /// <summary>
        /// P30
        /// </summary>
        public string PlpId2 { get; set; } = null;
        /// <summary>
        /// P30
        /// </summary>
        public List<string> PlpId2Options { get; set; } = null;
        /// <summary>
        /// P31
        /// </summary>
        public string PlpInfo1 { get; set; } = null;
        /// <summary>
        /// P32
        /// </summary>
        public string PlpInfo2 { get; set; } = null;

        /// <summary>
        /// Each property ending in Copy mirrors the property of the same name without the suffix.
        /// It holds the value last parsed, last refreshed by UpdateValues, or last written by
        /// ToXml. ToXml compares the live property against this copy to decide what to send, and
        /// ToXmlAllCurrentValues writes the copies rather than the live values.
        /// </summary>
        public float InFreqMhzCopy { get; set; }

        public float InFreqMhzMinCopy { get; set; }

        public float InFreqMhzMaxCopy { get; set; }

        public float InFreqMhzIncCopy { get; set; }

        public bool AutoModeCopy { get; set; }

        public string BerCopy { get; set; }

        public string SnrCopy { get; set; }

        public string DvbtModeCopy { get; set; }

        public string QamModeCopy { get; set; }

        public string CodeRateCopy { get; set; }

        public string GuardIntervalCopy { get; set; }

        public string BandwidthMhzCopy { get; set; }

        public string Bw1MhzCopy { get; set; }

        /// <summary>
        /// Parse fills Bw1MhzOptionsCopy as a list separate from Bw1MhzOptions, so changing the
        /// contents of one list leaves the other as it was. The same holds for the other option
        /// list pairs built in Parse.
        /// </summary>
        public List<string> Bw1MhzOptionsCopy { get; set; }

        public float InFreq2MhzCopy { get; set; }

        public float InFreq2MhzMinCopy { get; set; }

        public float InFreq2MhzMaxCopy { get; set; }

        public float InFreq2MhzIncCopy { get; set; }

        public bool AutoMode2Copy { get; set; }

        public string Bw2MhzCopy { get; set; }

        public List<string> Bw2MhzOptionsCopy { get; set; }

        public string Ber2Copy { get; set; }

        public string Snr2Copy { get; set; }

        /// <summary>
        /// InitTuner1Copy and InitTuner2Copy are the only copies that ToXml sets to something other
        /// than the live value. ToXml forces them to false so that the check further down sees a
        /// difference and writes the Init Tuner button.
        /// </summary>
        public bool InitTuner1Copy { get; set; }

        public bool InitTuner2Copy { get; set; }

        public string DvbMode1Copy { get; set; }

        public string DvbMode2Copy { get; set; }

        public string Status1Copy { get; set; }

        public string Status2Copy { get; set; }

        public string Modulation1Copy { get; set; }

        public string Modulation2Copy { get; set; }

        public string InputSel2Copy { get; set; }

        public List<string> InputSel2OptionsCopy { get; set; }

        public string VoltageAux1Copy { get; set; }

        public List<string> VoltageAux1OptionsCopy { get; set; }

        /// <summary>
        /// The PLP copies start null, like their live twins, and the constructor never assigns
        /// them. A section parsed without numbers 29 to 32 therefore keeps all of them null.
        /// </summary>
        public string PlpId1Copy { get; set; } = null;

        public List<string> PlpId1OptionsCopy { get; set; } = null;

        public string PlpId2Copy { get; set; } = null;

        public List<string> PlpId2OptionsCopy { get; set; } = null;

        public string PlpInfo1Copy { get; set; } = null;

        public string PlpInfo2Copy { get; set; } = null;

        /// <summary>
        /// Starts every number at 0, every flag at false, every text at string.Empty and every
        /// option list at null, in both halves. The PLP fields keep their null initializers, and
        /// the XML writers leave those parameters out while they are null.
        /// </summary>
        public S18DvbtInput()
        {
            this.InFreqMhz = 0F;
            this.InFreqMhzMin = 0F;
            this.InFreqMhzMax = 0F;
            this.InFreqMhzInc = 0F;
            this.AutoMode = false;
            this.Ber = string.Empty;
            this.Snr = string.Empty;
            this.DvbtMode = string.Empty;
            this.QamMode = string.Empty;
            this.CodeRate = string.Empty;
            this.GuardInterval = string.Empty;
            this.BandwidthMhz = string.Empty;
            this.Bw1Mhz = string.Empty;
            this.Bw1MhzOptions = null;
            this.InFreq2Mhz = 0F;
            this.InFreq2MhzMin = 0F;
            this.InFreq2MhzMax = 0F;
            this.InFreq2MhzInc = 0F;
            this.AutoMode2 = false;
            this.Bw2Mhz = string.Empty;
            this.Bw2MhzOptions = null;
            this.Ber2 = string.Empty;
            this.Snr2 = string.Empty;
            this.InitTuner1 = false;
            this.InitTuner2 = false;
            this.DvbMode1 = string.Empty;
            this.DvbMode2 = string.Empty;
            this.Status1 = string.Empty;
            this.Status2 = string.Empty;
            this.Modulation1 = string.Empty;
            this.Modulation2 = string.Empty;
            this.InputSel2 = string.Empty;
            this.InputSel2Options = null;
            this.VoltageAux1 = string.Empty;
            this.VoltageAux1Options = null;

            // The copies start equal to the live values, so ToXml on a fresh instance finds
            // nothing to report and returns an empty string.
            this.InFreqMhzCopy = 0F;
            this.InFreqMhzMinCopy = 0F;
            this.InFreqMhzMaxCopy = 0F;
            this.InFreqMhzIncCopy = 0F;
            this.AutoModeCopy = false;
            this.BerCopy = string.Empty;
            this.SnrCopy = string.Empty;
            this.DvbtModeCopy = string.Empty;
            this.QamModeCopy = string.Empty;
            this.CodeRateCopy = string.Empty;
            this.GuardIntervalCopy = string.Empty;
            this.BandwidthMhzCopy = string.Empty;
            this.Bw1MhzCopy = string.Empty;
            this.Bw1MhzOptionsCopy = null;
            this.InFreq2MhzCopy = 0F;
            this.InFreq2MhzMinCopy = 0F;
            this.InFreq2MhzMaxCopy = 0F;
            this.InFreq2MhzIncCopy = 0F;
            this.AutoMode2Copy = false;
            this.Bw2MhzCopy = string.Empty;
            this.Bw2MhzOptionsCopy = null;
            this.Ber2Copy = string.Empty;
            this.Snr2Copy = string.Empty;
            this.InitTuner1Copy = false;
            this.InitTuner2Copy = false;
            this.DvbMode1Copy = string.Empty;
            this.DvbMode2Copy = string.Empty;
            this.Status1Copy = string.Empty;
            this.Status2Copy = string.Empty;
            this.Modulation1Copy = string.Empty;
            this.Modulation2Copy = string.Empty;
            this.InputSel2Copy = string.Empty;
            this.InputSel2OptionsCopy = null;
            this.VoltageAux1Copy = string.Empty;
            this.VoltageAux1OptionsCopy = null;
        }

        /// <summary>
        /// Walks module.Sections in order and uses only the first section whose Number is 18. Each
        /// of its parameters is applied in turn, so when a parameter number repeats, the later
        /// parameter's value wins. Returns null when the module has no such section, so callers
        /// must check the result before using it.
        /// </summary>
        public static S18DvbtInput Parse(ModuleBase module)
        {
            S18DvbtInput dvb = new S18DvbtInput();
            for (int i = 0; i < module.Sections.Count; i++)
                if (module.Sections[i].Number == 18)
                {
                    for (int j = 0; j < module.Sections[i].Parameters.Count; j++)
                        Parse(module.Sections[i].Parameters[j], ref dvb);
                    // Returning from inside the loop ends the scan, so any later section also
                    // numbered 18 is never read.
                    return dvb;
                }
            return null;
        }

        /// <summary>
        /// Maps one parameter number onto its property pair and writes the same value to the live
        /// property and to its copy, so a freshly parsed object reports no pending change. Numbers
        /// not listed, such as 1, 3 or 4, fall through the switch and are dropped without error.
        /// </summary>
        private static void Parse(Parameter parameter, ref S18DvbtInput dvb)
        {
            switch (parameter.Number)
            {
                // The min, max and step are stored for both halves, but ToXml never writes them;
                // only ToXmlComplete sends them along with the value.
                case 2:
                    dvb.InFreqMhz = parameter.DecimalValue;
                    dvb.InFreqMhzMin = parameter.DecimalValueMin;
                    dvb.InFreqMhzMax = parameter.DecimalValueMax;
                    dvb.InFreqMhzInc = parameter.DecimalValueInc;

                    dvb.InFreqMhzCopy = parameter.DecimalValue;
                    dvb.InFreqMhzMinCopy = parameter.DecimalValueMin;
                    dvb.InFreqMhzMaxCopy = parameter.DecimalValueMax;
                    dvb.InFreqMhzIncCopy = parameter.DecimalValueInc;
                    break;
                // Button parameters (12, 15, 19 and 20) read BooleanValue. Every text parameter
                // reads TextValue and stores it as it comes, so a null TextValue becomes a null
                // property.
                case 12:
                    dvb.AutoMode = parameter.BooleanValue;

                    dvb.AutoModeCopy = parameter.BooleanValue;
                    break;
                case 5:
                    dvb.Ber = parameter.TextValue;

                    dvb.BerCopy = parameter.TextValue;
                    break;
                case 6:
                    dvb.Snr = parameter.TextValue;

                    dvb.SnrCopy = parameter.TextValue;
                    break;
                case 7:
                    dvb.DvbtMode = parameter.TextValue;

                    dvb.DvbtModeCopy = parameter.TextValue;
                    break;
                case 8:
                    dvb.QamMode = parameter.TextValue;

                    dvb.QamModeCopy = parameter.TextValue;
                    break;
                case 9:
                    dvb.CodeRate = parameter.TextValue;

                    dvb.CodeRateCopy = parameter.TextValue;
                    break;
                case 10:
                    dvb.GuardInterval = parameter.TextValue;

                    dvb.GuardIntervalCopy = parameter.TextValue;
                    break;
                case 11:
                    dvb.BandwidthMhz = parameter.TextValue;

                    dvb.BandwidthMhzCopy = parameter.TextValue;
                    break;
                // List parameters build two new lists from TextOptions, so the live and copy
                // option lists are separate instances after parsing. TextOptions is walked with
                // ForEach, so it has to be non-null for numbers 13, 16 and 27 to 30.
                case 13:
                    dvb.Bw1Mhz = parameter.TextValue;
                    dvb.Bw1MhzOptions = new List<string>();
                    parameter.TextOptions.ForEach(dvb.Bw1MhzOptions.Add);

                    dvb.Bw1MhzCopy = parameter.TextValue;
                    dvb.Bw1MhzOptionsCopy = new List<string>();
                    parameter.TextOptions.ForEach(dvb.Bw1MhzOptionsCopy.Add);
                    break;
                // Number 14 is the second frequency and is handled exactly like number 2, range
                // included.
                case 14:
                    dvb.InFreq2Mhz = parameter.DecimalValue;
                    dvb.InFreq2MhzMin = parameter.DecimalValueMin;
                    dvb.InFreq2MhzMax = parameter.DecimalValueMax;
                    dvb.InFreq2MhzInc = parameter.DecimalValueInc;

                    dvb.InFreq2MhzCopy = parameter.DecimalValue;
                    dvb.InFreq2MhzMinCopy = parameter.DecimalValueMin;
                    dvb.InFreq2MhzMaxCopy = parameter.DecimalValueMax;
                    dvb.InFreq2MhzIncCopy = parameter.DecimalValueInc;
                    break;
                case 15:
                    dvb.AutoMode2 = parameter.BooleanValue;

                    dvb.AutoMode2Copy = parameter.BooleanValue;
                    break;
                case 16:
                    dvb.Bw2Mhz = parameter.TextValue;
                    dvb.Bw2MhzOptions = new List<string>();
                    parameter.TextOptions.ForEach(dvb.Bw2MhzOptions.Add);

                    dvb.Bw2MhzCopy = parameter.TextValue;
                    dvb.Bw2MhzOptionsCopy = new List<string>();
                    parameter.TextOptions.ForEach(dvb.Bw2MhzOptionsCopy.Add);
                    break;
                case 17:
                    dvb.Ber2 = parameter.TextValue;

                    dvb.Ber2Copy = parameter.TextValue;
                    break;
                case 18:
                    dvb.Snr2 = parameter.TextValue;

                    dvb.Snr2Copy = parameter.TextValue;
                    break;
                // The Init Tuner flags are read like any other button. ToXml later drives them
                // itself whenever a tuning value changes.
                case 19:
                    dvb.InitTuner1 = parameter.BooleanValue;

                    dvb.InitTuner1Copy = parameter.BooleanValue;
                    break;
                case 20:
                    dvb.InitTuner2 = parameter.BooleanValue;

                    dvb.InitTuner2Copy = parameter.BooleanValue;
                    break;
                case 21:
                    dvb.DvbMode1 = parameter.TextValue;

                    dvb.DvbMode1Copy = parameter.TextValue;
                    break;
                case 22:
                    dvb.DvbMode2 = parameter.TextValue;

                    dvb.DvbMode2Copy = parameter.TextValue;
                    break;
                // Status1 and Status2 are kept in both halves, but no XML writer in this class
                // emits numbers 23 or 24.
                case 23:
                    dvb.Status1 = parameter.TextValue;

                    dvb.Status1Copy = parameter.TextValue;
                    break;
                case 24:
                    dvb.Status2 = parameter.TextValue;

                    dvb.Status2Copy = parameter.TextValue;
                    break;
                case 25:
                    dvb.Modulation1 = parameter.TextValue;

                    dvb.Modulation1Copy = parameter.TextValue;
                    break;
                case 26:
                    dvb.Modulation2 = parameter.TextValue;

                    dvb.Modulation2Copy = parameter.TextValue;
                    break;
                case 27:
                    dvb.InputSel2 = parameter.TextValue;
                    dvb.InputSel2Options = new List<string>();
                    parameter.TextOptions.ForEach(dvb.InputSel2Options.Add);

                    dvb.InputSel2Copy = parameter.TextValue;
                    dvb.InputSel2OptionsCopy = new List<string>();
                    parameter.TextOptions.ForEach(dvb.InputSel2OptionsCopy.Add);
                    break;
                case 28:
                    dvb.VoltageAux1 = parameter.TextValue;
                    dvb.VoltageAux1Options = new List<string>();
                    parameter.TextOptions.ForEach(dvb.VoltageAux1Options.Add);

                    dvb.VoltageAux1Copy = parameter.TextValue;
                    dvb.VoltageAux1OptionsCopy = new List<string>();
                    parameter.TextOptions.ForEach(dvb.VoltageAux1OptionsCopy.Add);
                    break;
                // PLP ids are set only when the module sends numbers 29 and 30. Otherwise they
                // stay null, and every writer skips them.
                case 29:
                    dvb.PlpId1 = parameter.TextValue;
                    dvb.PlpId1Options = new List<string>();
                    parameter.TextOptions.ForEach(dvb.PlpId1Options.Add);

                    dvb.PlpId1Copy = parameter.TextValue;
                    dvb.PlpId1OptionsCopy = new List<string>();
                    parameter.TextOptions.ForEach(dvb.PlpId1OptionsCopy.Add);
                    break;
                case 30:
                    dvb.PlpId2 = parameter.TextValue;
                    dvb.PlpId2Options = new List<string>();
                    parameter.TextOptions.ForEach(dvb.PlpId2Options.Add);

                    dvb.PlpId2Copy = parameter.TextValue;
                    dvb.PlpId2OptionsCopy = new List<string>();
                    parameter.TextOptions.ForEach(dvb.PlpId2OptionsCopy.Add);
                    break;
                // PlpInfo1 and PlpInfo2 are plain text with no options list; ToXmlComplete writes
                // them under numbers 31 and 32.
                case 31:
                    dvb.PlpInfo1 = parameter.TextValue;

                    dvb.PlpInfo1Copy = parameter.TextValue;
                    break;
                case 32:
                    dvb.PlpInfo2 = parameter.TextValue;

                    dvb.PlpInfo2Copy = parameter.TextValue;
                    break;
            }
        }

        /// <summary>
        /// Takes fresh readings from another instance and stores each one in both the live property
        /// and its copy, so ToXml does not report them as edits. Frequency, BER and SNR are taken
        /// for every type, and the switch adds the rest by moduleType; a type not listed gets only
        /// those three. Ranges, both AutoMode values, Status1, Status2 and the bandwidth, Input Sel
        /// and Voltage aux option lists are left as they were.
        /// </summary>
        public void UpdateValues(ModuleTypes moduleType, S18DvbtInput newDvbtInput)
        {
            this.InFreqMhz = newDvbtInput.InFreqMhz;
            this.Ber = newDvbtInput.Ber;
            this.Snr = newDvbtInput.Snr;
            this.InFreqMhzCopy = newDvbtInput.InFreqMhz;
            this.BerCopy = newDvbtInput.Ber;
            this.SnrCopy = newDvbtInput.Snr;
            // Both Init Tuner flags drop to false, but their copies are untouched. If an earlier
            // ToXml left InitTuner1Copy at true, the next ToXml for a type accepted by the twin
            // check sees false against true, writes Init Tuner 1 as false, and sets the copy to
            // false.
            this.InitTuner1 = false;
            this.InitTuner2 = false;

            switch (moduleType)
            {
                // Single-tuner types refresh the mode, QAM, code rate, guard interval and
                // bandwidth texts, which ToXmlComplete marks as output only.
                case ModuleTypes.Tct8000:
                case ModuleTypes.TctCi8000:
                case ModuleTypes.Ttt8000:
                case ModuleTypes.TttCi8000:
                    this.DvbtMode = newDvbtInput.DvbtMode;
                    this.QamMode = newDvbtInput.QamMode;
                    this.CodeRate = newDvbtInput.CodeRate;
                    this.GuardInterval = newDvbtInput.GuardInterval;
                    this.BandwidthMhz = newDvbtInput.BandwidthMhz;
                    this.DvbtModeCopy = newDvbtInput.DvbtMode;
                    this.QamModeCopy = newDvbtInput.QamMode;
                    this.CodeRateCopy = newDvbtInput.CodeRate;
                    this.GuardIntervalCopy = newDvbtInput.GuardInterval;
                    this.BandwidthMhzCopy = newDvbtInput.BandwidthMhz;
                    break;
                // Twin types refresh the second frequency, both bandwidths, the second BER and
                // SNR, the DVB mode and modulation texts of both tuners, Input Sel, Voltage aux
                // and the PLP fields.
                case ModuleTypes.TttTwin8000:
                case ModuleTypes.TttTwinCi8000:
                    this.Bw1Mhz = newDvbtInput.Bw1Mhz;
                    this.InFreq2Mhz = newDvbtInput.InFreq2Mhz;
                    this.Bw2Mhz = newDvbtInput.Bw2Mhz;
                    this.Ber2 = newDvbtInput.Ber2;
                    this.Snr2 = newDvbtInput.Snr2;
                    this.DvbMode1 = newDvbtInput.DvbMode1;
                    this.DvbMode2 = newDvbtInput.DvbMode2;
                    this.Modulation1 = newDvbtInput.Modulation1;
                    this.Modulation2 = newDvbtInput.Modulation2;
                    this.VoltageAux1 = newDvbtInput.VoltageAux1;
                    this.InputSel2 = newDvbtInput.InputSel2;
                    // The PLP option lists are assigned by reference. After this call
                    // PlpId1Options, PlpId1OptionsCopy and newDvbtInput.PlpId1Options are one
                    // list, and the same goes for PLP 2.
                    this.PlpId1 = newDvbtInput.PlpId1;
                    this.PlpId1Options = newDvbtInput.PlpId1Options;
                    this.PlpId2 = newDvbtInput.PlpId2;
                    this.PlpId2Options = newDvbtInput.PlpId2Options;
                    this.PlpInfo1 = newDvbtInput.PlpInfo1;
                    this.PlpInfo2 = newDvbtInput.PlpInfo2;
                    this.Bw1MhzCopy = newDvbtInput.Bw1Mhz;
                    this.InFreq2MhzCopy = newDvbtInput.InFreq2Mhz;
                    this.Bw2MhzCopy = newDvbtInput.Bw2Mhz;
                    this.Ber2Copy = newDvbtInput.Ber2;
                    this.Snr2Copy = newDvbtInput.Snr2;
                    this.DvbMode1Copy = newDvbtInput.DvbMode1;
                    this.DvbMode2Copy = newDvbtInput.DvbMode2;
                    this.Modulation1Copy = newDvbtInput.Modulation1;
                    this.Modulation2Copy = newDvbtInput.Modulation2;
                    this.VoltageAux1Copy = newDvbtInput.VoltageAux1;
                    this.InputSel2Copy = newDvbtInput.InputSel2;
                    this.PlpId1Copy = newDvbtInput.PlpId1;
                    this.PlpId1OptionsCopy = newDvbtInput.PlpId1Options;
                    this.PlpId2Copy = newDvbtInput.PlpId2;
                    this.PlpId2OptionsCopy = newDvbtInput.PlpId2Options;
                    this.PlpInfo1Copy = newDvbtInput.PlpInfo1;
                    this.PlpInfo2Copy = newDvbtInput.PlpInfo2;
                    break;
            }
        }

        /// <summary>
        /// Loads values from another instance into the live properties only and leaves every copy
        /// alone, so whatever now differs from the copies is picked up by the next ToXml. For
        /// example, with InFreqMhzCopy at 474 and the source at 482, InFreqMhz becomes 482, and
        /// ToXml then writes parameter 2 with 482. AutoMode and AutoMode2 are not taken, so they
        /// keep their current live values.
        /// </summary>
        public void SetProgramValues(ModuleTypes moduleType, S18DvbtInput newDvbtInput)
        {
            this.InFreqMhz = newDvbtInput.InFreqMhz;
            this.InFreqMhzMin = newDvbtInput.InFreqMhzMin;
            this.InFreqMhzMax = newDvbtInput.InFreqMhzMax;
            this.InFreqMhzInc = newDvbtInput.InFreqMhzInc;

            switch (moduleType)
            {
                // For types that ModuleBase.IsTwinModuleWithS18OrS19AndS21 does not accept, ToXml
                // sends only frequency and Auto Mode. The values copied in this case therefore
                // show up only in ToXmlComplete and Equals.
                case ModuleTypes.Tct8000:
                case ModuleTypes.TctCi8000:
                case ModuleTypes.Ttt8000:
                case ModuleTypes.TttCi8000:
                    this.Ber = newDvbtInput.Ber;
                    this.Snr = newDvbtInput.Snr;
                    this.DvbtMode = newDvbtInput.DvbtMode;
                    this.QamMode = newDvbtInput.QamMode;
                    this.CodeRate = newDvbtInput.CodeRate;
                    this.GuardInterval = newDvbtInput.GuardInterval;
                    this.BandwidthMhz = newDvbtInput.BandwidthMhz;
                    break;
                // Only PlpId1 and PlpId2 are taken, not their option lists or the PlpInfo texts. A
                // null PlpId in the source makes that PLP parameter drop out of every writer.
                case ModuleTypes.TttTwin8000:
                case ModuleTypes.TttTwinCi8000:
                    this.Bw1Mhz = newDvbtInput.Bw1Mhz;
                    this.InFreq2Mhz = newDvbtInput.InFreq2Mhz;
                    this.InFreq2MhzMin = newDvbtInput.InFreq2MhzMin;
                    this.InFreq2MhzMax = newDvbtInput.InFreq2MhzMax;
                    this.InFreq2MhzInc = newDvbtInput.InFreq2MhzInc;
                    this.Bw2Mhz = newDvbtInput.Bw2Mhz;
                    this.VoltageAux1 = newDvbtInput.VoltageAux1;
                    this.InputSel2 = newDvbtInput.InputSel2;
                    this.PlpId1 = newDvbtInput.PlpId1;
                    this.PlpId2 = newDvbtInput.PlpId2;
                    break;
            }
        }

        /// <summary>
        /// Builds a section 18 block holding only the parameters that differ from their copies, and
        /// sets each copy to the live value as that parameter is written. Because it changes state,
        /// a second call with no edits in between returns an empty string. Which parameters are
        /// compared depends on ModuleBase.IsTwinModuleWithS18OrS19AndS21(type). Floats are compared
        /// exactly, and strings by value through the string != operator.
        /// </summary>
        public string ToXml(ModuleTypes type)
        {
            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(type))
            {
                // The outer test lists every parameter the twin branch can write. When none of
                // them differs, no block is built and control falls through to the empty string at
                // the end.
                if (this.InFreqMhz != this.InFreqMhzCopy ||
                   this.InFreq2Mhz != this.InFreq2MhzCopy ||
                   this.AutoMode != this.AutoModeCopy ||
                   this.AutoMode2 != this.AutoMode2Copy ||
                   this.Bw1Mhz != this.Bw1MhzCopy ||
                   this.Bw2Mhz != this.Bw2MhzCopy ||
                   this.InitTuner1 != this.InitTuner1Copy ||
                   this.InitTuner2 != this.InitTuner2Copy ||
                   this.InputSel2 != this.InputSel2Copy ||
                   this.VoltageAux1 != this.VoltageAux1Copy ||
                   this.PlpId1 != this.PlpId1Copy ||
                   this.PlpId2 != this.PlpId2Copy)
                {
                    // The block opens with "<s>", the section number and the title, each followed
                    // by a carriage return, and every branch closes it with "</s>" before
                    // returning.
                    string paramsXml = "<s>\r18\rDVB-T INPUT\r";
                    // For example, with InFreqMhz at 482 and InFreqMhzCopy at 474, parameter 2 is
                    // written with 482 and the copy becomes 482. InitTuner1 is then set true with
                    // its copy false, so the check further down also writes Init Tuner 1 as true.
                    if (this.InFreqMhz != this.InFreqMhzCopy)
                    {
                        paramsXml += Parameter.ParameterBeginToXml(2, "In Freq (MHz)");
                        paramsXml += Parameter.DecimalToXml(this.InFreqMhz);
                        paramsXml += Parameter.ParameterEndToXml();
                        this.InFreqMhzCopy = this.InFreqMhz;
                        this.InitTuner1 = true;
                        this.InitTuner1Copy = false;
                    }
                    // An Auto Mode change is written on its own and does not raise any Init Tuner
                    // flag.
                    if (this.AutoMode != this.AutoModeCopy)
                    {
                        paramsXml += Parameter.ParameterBeginToXml(12, "Auto Mode");
                        paramsXml += Parameter.ButtonToXml(this.AutoMode);
                        paramsXml += Parameter.ParameterEndToXml();
                        this.AutoModeCopy = this.AutoMode;
                    }

                    // A new tuner 1 bandwidth also requests Init Tuner 1, the same way a new first
                    // frequency does.
                    if (this.Bw1Mhz != this.Bw1MhzCopy)
                    {
                        paramsXml += Parameter.ParameterBeginToXml(13, "BW 1 (MHz)");
                        paramsXml += Parameter.TextListToXml(this.Bw1Mhz);
                        paramsXml += Parameter.ParameterEndToXml();
                        this.Bw1MhzCopy = this.Bw1Mhz;
                        this.InitTuner1 = true;
                        this.InitTuner1Copy = false;
                    }

                    // Tuner 2 follows the same pattern: a new second frequency or second bandwidth
                    // raises InitTuner2 and drops its copy to false.
                    if (this.InFreq2Mhz != this.InFreq2MhzCopy)
                    {
                        paramsXml += Parameter.ParameterBeginToXml(14, "In Freq 2(MHz)");
                        paramsXml += Parameter.DecimalToXml(this.InFreq2Mhz);
                        paramsXml += Parameter.ParameterEndToXml();
                        this.InFreq2MhzCopy = this.InFreq2Mhz;
                        this.InitTuner2 = true;
                        this.InitTuner2Copy = false;
                    }
                    if (this.AutoMode2 != this.AutoMode2Copy)
                    {
                        paramsXml += Parameter.ParameterBeginToXml(15, "Auto Mode 2");
                        paramsXml += Parameter.ButtonToXml(this.AutoMode2);
                        paramsXml += Parameter.ParameterEndToXml();
                        this.AutoMode2Copy = this.AutoMode2;
                    }
                    if (this.Bw2Mhz != this.Bw2MhzCopy)
                    {
                        paramsXml += Parameter.ParameterBeginToXml(16, "BW 2 (MHz)");
                        paramsXml += Parameter.TextListToXml(this.Bw2Mhz);
                        paramsXml += Parameter.ParameterEndToXml();
                        this.Bw2MhzCopy = this.Bw2Mhz;
                        this.InitTuner2 = true;
                        this.InitTuner2Copy = false;
                    }
                    // This first PLP pass only raises the reset flags; the PLP values themselves
                    // are written later, after Init Tuner, Input Sel and Voltage aux. A PlpId that
                    // is null is never treated as a change here, even when its copy is not null.
                    if (type == ModuleTypes.TttTwin8000 ||
                        type == ModuleTypes.TttTwinCi8000)
                    {
                        if (this.PlpId1 != null && this.PlpId1 != this.PlpId1Copy)
                        {
                            this.InitTuner1 = true;
                            this.InitTuner1Copy = false;
                        }
                        if (this.PlpId2 != null && this.PlpId2 != this.PlpId2Copy)
                        {
                            this.InitTuner2 = true;
                            this.InitTuner2Copy = false;
                        }
                    }
                    // This check runs after every step that can raise the flag, so one Init Tuner
                    // 1 parameter is written no matter how many tuner 1 values changed. Setting
                    // the copy here leaves the flag and its copy both true, and only a later
                    // change to InitTuner1, such as the reset in UpdateValues, makes them differ
                    // again.
                    if (this.InitTuner1 != this.InitTuner1Copy)
                    {
                        paramsXml += Parameter.ParameterBeginToXml(19, "Init Tuner 1");
                        paramsXml += Parameter.ButtonToXml(this.InitTuner1);
                        paramsXml += Parameter.ParameterEndToXml();
                        this.InitTuner1Copy = this.InitTuner1;
                    }
                    if (this.InitTuner2 != this.InitTuner2Copy)
                    {
                        paramsXml += Parameter.ParameterBeginToXml(20, "Init Tuner 2");
                        paramsXml += Parameter.ButtonToXml(this.InitTuner2);
                        paramsXml += Parameter.ParameterEndToXml();
                        this.InitTuner2Copy = this.InitTuner2;
                    }
                    // Input Sel and Voltage aux are sent as the chosen text value and do not
                    // trigger a tuner reset.
                    if (this.InputSel2 != this.InputSel2Copy)
                    {
                        paramsXml += Parameter.ParameterBeginToXml(27, "2> Input Sel");
                        paramsXml += Parameter.TextListToXml(this.InputSel2);
                        paramsXml += Parameter.ParameterEndToXml();
                        this.InputSel2Copy = this.InputSel2;
                    }
                    if (this.VoltageAux1 != this.VoltageAux1Copy)
                    {
                        paramsXml += Parameter.ParameterBeginToXml(28, "1> Voltage aux");
                        paramsXml += Parameter.TextListToXml(this.VoltageAux1);
                        paramsXml += Parameter.ParameterEndToXml();
                        this.VoltageAux1Copy = this.VoltageAux1;
                    }
                    if (type == ModuleTypes.TttTwin8000 ||
                        type == ModuleTypes.TttTwinCi8000)
                    {
                        // Writes the new PLP id and records it as sent. The reset flags stay
                        // raised and level with their copies, since the reset was written above.
                        if (this.PlpId1 != null && this.PlpId1 != this.PlpId1Copy)
                        {
                            paramsXml += Parameter.ParameterBeginToXml(29, "PLP id 1");
                            paramsXml += Parameter.TextListToXml(this.PlpId1);
                            paramsXml += Parameter.ParameterEndToXml();
                            this.PlpId1Copy = this.PlpId1;
                            this.InitTuner1 = true;
                            this.InitTuner1Copy = this.InitTuner1;
                        }
                        if (this.PlpId2 != null && this.PlpId2 != this.PlpId2Copy)
                        {
                            paramsXml += Parameter.ParameterBeginToXml(30, "PLP id 2");
                            paramsXml += Parameter.TextListToXml(this.PlpId2);
                            paramsXml += Parameter.ParameterEndToXml();
                            this.PlpId2Copy = this.PlpId2;
                            this.InitTuner2 = true;
                            this.InitTuner2Copy = this.InitTuner2;
                        }
                    }

                    paramsXml += "</s>\r";
                    return paramsXml;
                }
            }
            else
            {
                // Types rejected by the twin check compare and write only the first frequency and
                // Auto Mode. Nothing in this branch touches the Init Tuner flags, and a change to
                // any other field is never sent.
                if (this.InFreqMhz != this.InFreqMhzCopy ||
                    this.AutoMode != this.AutoModeCopy)
                {
                    string paramsXml = "<s>\r18\rDVB-T INPUT\r";
                    if (this.InFreqMhz != this.InFreqMhzCopy)
                    {
                        paramsXml += Parameter.ParameterBeginToXml(2, "In Freq (MHz)");
                        paramsXml += Parameter.DecimalToXml(this.InFreqMhz);
                        paramsXml += Parameter.ParameterEndToXml();
                        this.InFreqMhzCopy = this.InFreqMhz;
                    }
                    if (this.AutoMode != this.AutoModeCopy)
                    {
                        paramsXml += Parameter.ParameterBeginToXml(12, "Auto Mode");
                        paramsXml += Parameter.ButtonToXml(this.AutoMode);
                        paramsXml += Parameter.ParameterEndToXml();
                        this.AutoModeCopy = this.AutoMode;
                    }

                    paramsXml += "</s>\r";
                    return paramsXml;
                }
            }
            // The result is empty when nothing differed, and ToXmlBytes turns that into an empty
            // byte array.
            return "";
        }

        /// <summary>
        /// Writes every settable parameter for the type, changed or not, using the copy values. The
        /// output therefore reflects what was last parsed, refreshed or sent, not pending edits. It
        /// changes no state and always returns a complete block, even for a fresh instance.
        /// </summary>
        public string ToXmlAllCurrentValues(ModuleTypes type)
        {
            string paramsXml = "<s>\r18\rDVB-T INPUT\r";
            paramsXml += Parameter.ParameterBeginToXml(2, "In Freq (MHz)");
            paramsXml += Parameter.DecimalToXml(this.InFreqMhzCopy);
            paramsXml += Parameter.ParameterEndToXml();
            paramsXml += Parameter.ParameterBeginToXml(12, "Auto Mode");
            paramsXml += Parameter.ButtonToXml(this.AutoModeCopy);
            paramsXml += Parameter.ParameterEndToXml();
            // The Init Tuner values come from their copies, so right after a ToXml that raised a
            // reset they are written here as true as well.
            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(type))
            {
                paramsXml += Parameter.ParameterBeginToXml(13, "BW 1 (MHz)");
                paramsXml += Parameter.TextListToXml(this.Bw1MhzCopy);
                paramsXml += Parameter.ParameterEndToXml();
                paramsXml += Parameter.ParameterBeginToXml(14, "In Freq 2(MHz)");
                paramsXml += Parameter.DecimalToXml(this.InFreq2MhzCopy);
                paramsXml += Parameter.ParameterEndToXml();
                paramsXml += Parameter.ParameterBeginToXml(15, "Auto Mode 2");
                paramsXml += Parameter.ButtonToXml(this.AutoMode2Copy);
                paramsXml += Parameter.ParameterEndToXml();
                paramsXml += Parameter.ParameterBeginToXml(16, "BW 2 (MHz)");
                paramsXml += Parameter.TextListToXml(this.Bw2MhzCopy);
                paramsXml += Parameter.ParameterEndToXml();
                paramsXml += Parameter.ParameterBeginToXml(19, "Init Tuner 1");
                paramsXml += Parameter.ButtonToXml(this.InitTuner1Copy);
                paramsXml += Parameter.ParameterEndToXml();
                paramsXml += Parameter.ParameterBeginToXml(20, "Init Tuner 2");
                paramsXml += Parameter.ButtonToXml(this.InitTuner2Copy);
                paramsXml += Parameter.ParameterEndToXml();
                paramsXml += Parameter.ParameterBeginToXml(27, "2> Input Sel");
                paramsXml += Parameter.TextListToXml(this.InputSel2Copy);
                paramsXml += Parameter.ParameterEndToXml();
                paramsXml += Parameter.ParameterBeginToXml(28, "1> Voltage aux");
                paramsXml += Parameter.TextListToXml(this.VoltageAux1Copy);
                paramsXml += Parameter.ParameterEndToXml();
                if (type == ModuleTypes.TttTwin8000 ||
                    type == ModuleTypes.TttTwinCi8000)
                {
                    // Whether a PLP id is included depends on the live PlpId1 being non-null, but
                    // the value written is PlpId1Copy. Parse, and UpdateValues on a twin type, set
                    // the two to the same value.
                    if (this.PlpId1 != null)
                    {
                        paramsXml += Parameter.ParameterBeginToXml(29, "PLP id 1");
                        paramsXml += Parameter.TextListToXml(this.PlpId1Copy);
                        paramsXml += Parameter.ParameterEndToXml();
                    }
                    if (this.PlpId2 != null)
                    {
                        paramsXml += Parameter.ParameterBeginToXml(30, "PLP id 2");
                        paramsXml += Parameter.TextListToXml(this.PlpId2Copy);
                        paramsXml += Parameter.ParameterEndToXml();
                    }
                }
            }
            paramsXml += "</s>\r";
            return paramsXml;
        }

        /// <summary>
        /// Writes the full description of the section from the live values. Settable parameters are
        /// tagged ParameterTypes.IO and output-only ones ParameterTypes.O; decimals carry their
        /// min, max and step, and text lists carry their options. No copy is read or changed, so
        /// the result does not depend on what ToXml has sent.
        /// </summary>
        public string ToXmlComplete(ModuleTypes type)
        {
            string paramsXml = "<s>\r18\rDVB-T INPUT\r";
            paramsXml += Parameter.ParameterBeginToXml(2, "In Freq (MHz)", ParameterTypes.IO);
            paramsXml += Parameter.DecimalToXml(this.InFreqMhz, this.InFreqMhzMin, this.InFreqMhzMax, this.InFreqMhzInc);
            paramsXml += Parameter.ParameterEndToXml();
            paramsXml += Parameter.ParameterBeginToXml(5, "BER", ParameterTypes.O);
            paramsXml += Parameter.TextToXml(this.Ber);
            paramsXml += Parameter.ParameterEndToXml();
            paramsXml += Parameter.ParameterBeginToXml(6, "SNR", ParameterTypes.O);
            paramsXml += Parameter.TextToXml(this.Snr);
            paramsXml += Parameter.ParameterEndToXml();
            paramsXml += Parameter.ParameterBeginToXml(12, "Auto Mode", ParameterTypes.IO);
            paramsXml += Parameter.ButtonToXml(this.AutoMode);
            paramsXml += Parameter.ParameterEndToXml();

            // Twin types add the second tuner, both Init Tuner buttons, the mode and modulation
            // texts, Input Sel and Voltage aux. Other types get the DVB-T mode, QAM, code rate,
            // guard interval and bandwidth texts instead, which the twin branch leaves out.
            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(type))
            {
                paramsXml += Parameter.ParameterBeginToXml(13, "BW 1 (MHz)", ParameterTypes.IO);
                // Bw1MhzOptions stays null unless Parse saw number 13, so the list passed here can
                // be null for a section that did not send it. The same applies to the other option
                // lists.
                paramsXml += Parameter.TextListToXml(this.Bw1Mhz, this.Bw1MhzOptions);
                paramsXml += Parameter.ParameterEndToXml();
                paramsXml += Parameter.ParameterBeginToXml(14, "In Freq 2(MHz)", ParameterTypes.IO);
                paramsXml += Parameter.DecimalToXml(this.InFreq2Mhz, this.InFreq2MhzMin, this.InFreq2MhzMax, this.InFreq2MhzInc);
                paramsXml += Parameter.ParameterEndToXml();
                paramsXml += Parameter.ParameterBeginToXml(15, "Auto Mode 2", ParameterTypes.IO);
                paramsXml += Parameter.ButtonToXml(this.AutoMode2);
                paramsXml += Parameter.ParameterEndToXml();
                paramsXml += Parameter.ParameterBeginToXml(16, "BW 2 (MHz)", ParameterTypes.IO);
                paramsXml += Parameter.TextListToXml(this.Bw2Mhz, this.Bw2MhzOptions);
                paramsXml += Parameter.ParameterEndToXml();
                paramsXml += Parameter.ParameterBeginToXml(17, "BER 2", ParameterTypes.O);
                paramsXml += Parameter.TextToXml(this.Ber2);
                paramsXml += Parameter.ParameterEndToXml();
                paramsXml += Parameter.ParameterBeginToXml(18, "SNR 2", ParameterTypes.O);
                paramsXml += Parameter.TextToXml(this.Snr2);
                paramsXml += Parameter.ParameterEndToXml();
                paramsXml += Parameter.ParameterBeginToXml(19, "Init Tuner 1", ParameterTypes.IO);
                paramsXml += Parameter.ButtonToXml(this.InitTuner1);
                paramsXml += Parameter.ParameterEndToXml();
                paramsXml += Parameter.ParameterBeginToXml(20, "Init Tuner 2", ParameterTypes.IO);
                paramsXml += Parameter.ButtonToXml(this.InitTuner2);
                paramsXml += Parameter.ParameterEndToXml();
                paramsXml += Parameter.ParameterBeginToXml(21, "DVB Mode 1", ParameterTypes.O);
                paramsXml += Parameter.TextToXml(this.DvbMode1);
                paramsXml += Parameter.ParameterEndToXml();
                paramsXml += Parameter.ParameterBeginToXml(22, "DVB Mode 2", ParameterTypes.O);
                paramsXml += Parameter.TextToXml(this.DvbMode2);
                paramsXml += Parameter.ParameterEndToXml();
                paramsXml += Parameter.ParameterBeginToXml(25, "1> Modulation", ParameterTypes.O);
                paramsXml += Parameter.TextToXml(this.Modulation1);
                paramsXml += Parameter.ParameterEndToXml();
                paramsXml += Parameter.ParameterBeginToXml(26, "2> Modulation", ParameterTypes.O);
                paramsXml += Parameter.TextToXml(this.Modulation2);
                paramsXml += Parameter.ParameterEndToXml();
                paramsXml += Parameter.ParameterBeginToXml(27, "2> Input Sel", ParameterTypes.IO);
                paramsXml += Parameter.TextListToXml(this.InputSel2, this.InputSel2Options);
                paramsXml += Parameter.ParameterEndToXml();
                paramsXml += Parameter.ParameterBeginToXml(28, "1> Voltage aux", ParameterTypes.IO);
                paramsXml += Parameter.TextListToXml(this.VoltageAux1, this.VoltageAux1Options);
                paramsXml += Parameter.ParameterEndToXml();
                if (type == ModuleTypes.TttTwin8000 ||
                    type == ModuleTypes.TttTwinCi8000)
                {
                    if (this.PlpId1 != null)
                    {
                        paramsXml += Parameter.ParameterBeginToXml(29, "PLP id 1", ParameterTypes.IO);
                        paramsXml += Parameter.TextListToXml(this.PlpId1, this.PlpId1Options);
                        paramsXml += Parameter.ParameterEndToXml();
                    }
                    if (this.PlpId2 != null)
                    {
                        paramsXml += Parameter.ParameterBeginToXml(30, "PLP id 2", ParameterTypes.IO);
                        paramsXml += Parameter.TextListToXml(this.PlpId2, this.PlpId2Options);
                        paramsXml += Parameter.ParameterEndToXml();
                    }
                    // Numbers 31 and 32 carry PlpInfo1 and PlpInfo2 as output-only text. Each is
                    // written only when it is non-null, independently of the PLP id above it.
                    if (this.PlpInfo1 != null)
                    {
                        paramsXml += Parameter.ParameterBeginToXml(31, "PLP id 1", ParameterTypes.O);
                        paramsXml += Parameter.TextToXml(this.PlpInfo1);
                        paramsXml += Parameter.ParameterEndToXml();
                    }
                    if (this.PlpInfo2 != null)
                    {
                        paramsXml += Parameter.ParameterBeginToXml(32, "PLP id 2", ParameterTypes.O);
                        paramsXml += Parameter.TextToXml(this.PlpInfo2);
                        paramsXml += Parameter.ParameterEndToXml();
                    }
                }
            }
            else
            {
                paramsXml += Parameter.ParameterBeginToXml(7, "DVB-T Mode", ParameterTypes.O);
                paramsXml += Parameter.TextToXml(this.DvbtMode);
                paramsXml += Parameter.ParameterEndToXml();
                paramsXml += Parameter.ParameterBeginToXml(8, "QAM Mode", ParameterTypes.O);
                paramsXml += Parameter.TextToXml(this.QamMode);
                paramsXml += Parameter.ParameterEndToXml();
                paramsXml += Parameter.ParameterBeginToXml(9, "Code Rate", ParameterTypes.O);
                paramsXml += Parameter.TextToXml(this.CodeRate);
                paramsXml += Parameter.ParameterEndToXml();
                paramsXml += Parameter.ParameterBeginToXml(10, "Guard Interval", ParameterTypes.O);
                paramsXml += Parameter.TextToXml(this.GuardInterval);
                paramsXml += Parameter.ParameterEndToXml();
                paramsXml += Parameter.ParameterBeginToXml(11, "Bandwidth(MHz)", ParameterTypes.O);
                paramsXml += Parameter.TextToXml(this.BandwidthMhz);
                paramsXml += Parameter.ParameterEndToXml();
            }
            paramsXml += "</s>\r";
            return paramsXml;
        }

        /// <summary>
        /// Goes through ToXml, so it has the same side effect of aligning copies with live values.
        /// Called twice with no edits in between, it returns an empty array the second time.
        /// </summary>
        public byte[] ToXmlBytes(ModuleTypes type)
        {
            return Encoding.UTF8.GetBytes(this.ToXml(type));
        }

        /// <summary>
        /// Returns the UTF-8 bytes of ToXmlAllCurrentValues and changes no state, so repeated calls
        /// give the same bytes until the copies change.
        /// </summary>
        public byte[] ToXmlAllCurrentValuesBytes(ModuleTypes type)
        {
            return Encoding.UTF8.GetBytes(this.ToXmlAllCurrentValues(type));
        }

        /// <summary>
        /// Returns the UTF-8 bytes of ToXmlComplete and changes no state.
        /// </summary>
        public byte[] ToXmlCompleteBytes(ModuleTypes type)
        {
            return Encoding.UTF8.GetBytes(this.ToXmlComplete(type));
        }

        /// <summary>
        /// Two objects are equal only when every live field and every copy match. An instance with
        /// a pending edit therefore differs from a freshly parsed one holding the same device
        /// values. An argument that is not an S18DvbtInput, null included, gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool equals = false;
            S18DvbtInput dvb = obj as S18DvbtInput;
            // Ber through BandwidthMhz, and their copies, are compared with string.Equals called
            // on this instance's value, so those must be non-null here. The other strings and
            // every option list go through HelperMethods.StringsAreEquals and
            // HelperMethods.ListsAreEquals. Floats use float.Equals, which treats two NaN values
            // as equal.
            if (dvb != null)
                equals = this.InFreqMhz.Equals(dvb.InFreqMhz) &&
                        this.InFreqMhzMin.Equals(dvb.InFreqMhzMin) &&
                        this.InFreqMhzMax.Equals(dvb.InFreqMhzMax) &&
                        this.InFreqMhzInc.Equals(dvb.InFreqMhzInc) &&
                        this.AutoMode.Equals(dvb.AutoMode) &&
                        this.Ber.Equals(dvb.Ber) &&
                        this.Snr.Equals(dvb.Snr) &&
                        this.DvbtMode.Equals(dvb.DvbtMode) &&
                        this.QamMode.Equals(dvb.QamMode) &&
                        this.CodeRate.Equals(dvb.CodeRate) &&
                        this.GuardInterval.Equals(dvb.GuardInterval) &&
                        this.BandwidthMhz.Equals(dvb.BandwidthMhz) &&
                        HelperMethods.StringsAreEquals(this.Bw1Mhz, dvb.Bw1Mhz) &&
                        HelperMethods.ListsAreEquals(this.Bw1MhzOptions, dvb.Bw1MhzOptions) &&
                        this.InFreq2Mhz.Equals(dvb.InFreq2Mhz) &&
                        this.InFreq2MhzMin.Equals(dvb.InFreq2MhzMin) &&
                        this.InFreq2MhzMax.Equals(dvb.InFreq2MhzMax) &&
                        this.InFreq2MhzInc.Equals(dvb.InFreq2MhzInc) &&
                        this.AutoMode2.Equals(dvb.AutoMode2) &&
                        HelperMethods.StringsAreEquals(this.Bw2Mhz, dvb.Bw2Mhz) &&
                        HelperMethods.ListsAreEquals(this.Bw2MhzOptions, dvb.Bw2MhzOptions) &&
                        HelperMethods.StringsAreEquals(this.Ber2, dvb.Ber2) &&
                        HelperMethods.StringsAreEquals(this.Snr2, dvb.Snr2) &&
                        this.InitTuner1.Equals(dvb.InitTuner1) &&
                        this.InitTuner2.Equals(dvb.InitTuner2) &&
                        HelperMethods.StringsAreEquals(this.DvbMode1, dvb.DvbMode1) &&
                        HelperMethods.StringsAreEquals(this.DvbMode2, dvb.DvbMode2) &&
                        HelperMethods.StringsAreEquals(this.Status1, dvb.Status1) &&
                        HelperMethods.StringsAreEquals(this.Status2, dvb.Status2) &&
                        HelperMethods.StringsAreEquals(this.Modulation1, dvb.Modulation1) &&
                        HelperMethods.StringsAreEquals(this.Modulation2, dvb.Modulation2) &&
                        HelperMethods.StringsAreEquals(this.InputSel2, dvb.InputSel2) &&
                        HelperMethods.ListsAreEquals(this.InputSel2Options, dvb.InputSel2Options) &&
                        HelperMethods.StringsAreEquals(this.VoltageAux1, dvb.VoltageAux1) &&
                        HelperMethods.ListsAreEquals(this.VoltageAux1Options, dvb.VoltageAux1Options) &&
                        HelperMethods.StringsAreEquals(this.PlpId1, dvb.PlpId1) &&
                        HelperMethods.ListsAreEquals(this.PlpId1Options, dvb.PlpId1Options) &&
                        HelperMethods.StringsAreEquals(this.PlpId2, dvb.PlpId2) &&
                        HelperMethods.ListsAreEquals(this.PlpId2Options, dvb.PlpId2Options) &&
                        HelperMethods.StringsAreEquals(this.PlpInfo1, dvb.PlpInfo1) &&
                        HelperMethods.StringsAreEquals(this.PlpInfo2, dvb.PlpInfo2) &&
                        this.InFreqMhzCopy.Equals(dvb.InFreqMhzCopy) &&
                        this.InFreqMhzMinCopy.Equals(dvb.InFreqMhzMinCopy) &&
                        this.InFreqMhzMaxCopy.Equals(dvb.InFreqMhzMaxCopy) &&
                        this.InFreqMhzIncCopy.Equals(dvb.InFreqMhzIncCopy) &&
                        this.AutoModeCopy.Equals(dvb.AutoModeCopy) &&
                        this.BerCopy.Equals(dvb.BerCopy) &&
                        this.SnrCopy.Equals(dvb.SnrCopy) &&
                        this.DvbtModeCopy.Equals(dvb.DvbtModeCopy) &&
                        this.QamModeCopy.Equals(dvb.QamModeCopy) &&
                        this.CodeRateCopy.Equals(dvb.CodeRateCopy) &&
                        this.GuardIntervalCopy.Equals(dvb.GuardIntervalCopy) &&
                        this.BandwidthMhzCopy.Equals(dvb.BandwidthMhzCopy) &&
                        HelperMethods.StringsAreEquals(this.Bw1MhzCopy, dvb.Bw1MhzCopy) &&
                        HelperMethods.ListsAreEquals(this.Bw1MhzOptionsCopy, dvb.Bw1MhzOptionsCopy) &&
                        this.InFreq2MhzCopy.Equals(dvb.InFreq2MhzCopy) &&
                        this.InFreq2MhzMinCopy.Equals(dvb.InFreq2MhzMinCopy) &&
                        this.InFreq2MhzMaxCopy.Equals(dvb.InFreq2MhzMaxCopy) &&
                        this.InFreq2MhzIncCopy.Equals(dvb.InFreq2MhzIncCopy) &&
                        this.AutoMode2Copy.Equals(dvb.AutoMode2Copy) &&
                        HelperMethods.StringsAreEquals(this.Bw2MhzCopy, dvb.Bw2MhzCopy) &&
                        HelperMethods.ListsAreEquals(this.Bw2MhzOptionsCopy, dvb.Bw2MhzOptionsCopy) &&
                        HelperMethods.StringsAreEquals(this.Ber2Copy, dvb.Ber2Copy) &&
                        HelperMethods.StringsAreEquals(this.Snr2Copy, dvb.Snr2Copy) &&
                        this.InitTuner1Copy.Equals(dvb.InitTuner1Copy) &&
                        this.InitTuner2Copy.Equals(dvb.InitTuner2Copy) &&
                        HelperMethods.StringsAreEquals(this.DvbMode1Copy, dvb.DvbMode1Copy) &&
                        HelperMethods.StringsAreEquals(this.DvbMode2Copy, dvb.DvbMode2Copy) &&
                        HelperMethods.StringsAreEquals(this.Status1Copy, dvb.Status1Copy) &&
                        HelperMethods.StringsAreEquals(this.Status2Copy, dvb.Status2Copy) &&
                        HelperMethods.StringsAreEquals(this.Modulation1Copy, dvb.Modulation1Copy) &&
                        HelperMethods.StringsAreEquals(this.Modulation2Copy, dvb.Modulation2Copy) &&
                        HelperMethods.StringsAreEquals(this.InputSel2Copy, dvb.InputSel2Copy) &&
                        HelperMethods.ListsAreEquals(this.InputSel2OptionsCopy, dvb.InputSel2OptionsCopy) &&
                        HelperMethods.StringsAreEquals(this.VoltageAux1Copy, dvb.VoltageAux1Copy) &&
                        HelperMethods.ListsAreEquals(this.VoltageAux1OptionsCopy, dvb.VoltageAux1OptionsCopy) &&
                        HelperMethods.StringsAreEquals(this.PlpId1Copy, dvb.PlpId1Copy) &&
                        HelperMethods.ListsAreEquals(this.PlpId1OptionsCopy, dvb.PlpId1OptionsCopy) &&
                        HelperMethods.StringsAreEquals(this.PlpId2Copy, dvb.PlpId2Copy) &&
                        HelperMethods.ListsAreEquals(this.PlpId2OptionsCopy, dvb.PlpId2OptionsCopy) &&
                        HelperMethods.StringsAreEquals(this.PlpInfo1Copy, dvb.PlpInfo1Copy) &&
                        HelperMethods.StringsAreEquals(this.PlpInfo2Copy, dvb.PlpInfo2Copy);
            return equals;
        }
    }
}
