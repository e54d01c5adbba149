/*
 * Models module section 16 as six text choices, each held as a current value, an allowed-values
 * list and a baseline copy of both, and serialises them into the line-based "<s>" blocks used
 * elsewhere. Parse fills current and baseline from the first section numbered 16, and callers then
 * change current values directly or via SetProgramValues. ToXml emits only the choices whose
 * current value differs from its baseline and then advances that baseline, so calling it consumes
 * pending changes. UpdateValues moves current and baseline together, while ToXmlAllCurrentValues
 * and ToXmlComplete write every choice without touching the baseline.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuanoLix.Classes;
using static QuanoLix.Parameter;

namespace QuanoLix.Sections
{
    public class S16DvbtOutput
    {
        public int OrdenVisualizacionPestaña;

        /// <summary>
        /// Parameters 1 to 6 are all text choices; each current value is paired with the option
        /// list read from the same parameter.
        /// </summary>
        public string DvbtMode { get; set; }
        public List<String> DvbtModeOptions { get; set; }

        public string QamMode { get; set; }
        public List<String> QamModeOptions { get; set; }

        public string CodeRate { get; set; }
        public List<String> CodeRateOptions { get; set; }

        public string GuardInterval { get; set; }
        public List<String> GuardIntervalOptions { get; set; }

        public string BandwithMhz { get; set; }
        public List<String> BandwithMhzOptions { get; set; }

        public string IqMode { get; set; }
        public List<String> IqModeOptions { get; set; }

        /// <summary>
        /// Baseline copies. The six value copies are read by ToXml, ToXmlAllCurrentValues and
        /// Equals; the option-list copies are filled by Parse and read only by Equals.
        /// </summary>
        public string DvbtModeCopy { get; set; }
        public List<String> DvbtModeOptionsCopy { get; set; }
        public string QamModeCopy { get; set; }
        public List<String> QamModeOptionsCopy { get; set; }
        public string CodeRateCopy { get; set; }
        public List<String> CodeRateOptionsCopy { get; set; }
        public string GuardIntervalCopy { get; set; }
        public List<String> GuardIntervalOptionsCopy { get; set; }
        public string BandwithMhzCopy { get; set; }
        public List<String> BandwithMhzOptionsCopy { get; set; }
        public string IqModeCopy { get; set; }
        public List<String> IqModeOptionsCopy { get; set; }

        /// <summary>
        /// Values start empty and lists null; since every current value equals its baseline, ToXml
        /// on an unparsed instance returns "".
        /// </summary>
        public S16DvbtOutput()
        {
            DvbtMode = string.Empty;
            DvbtModeOptions = null;
            QamMode = string.Empty;
            QamModeOptions = null;
            CodeRate = string.Empty;
            CodeRateOptions = null;
            GuardInterval = string.Empty;
            GuardIntervalOptions = null;
            BandwithMhz = string.Empty;
            BandwithMhzOptions = null;
            IqMode = string.Empty;
            IqModeOptions = null;

            DvbtModeCopy = string.Empty;
            DvbtModeOptionsCopy = null;
            QamModeCopy = string.Empty;
            QamModeOptionsCopy = null;
            CodeRateCopy = string.Empty;
            CodeRateOptionsCopy = null;
            GuardIntervalCopy = string.Empty;
            GuardIntervalOptionsCopy = null;
            BandwithMhzCopy = string.Empty;
            BandwithMhzOptionsCopy = null;
            IqModeCopy = string.Empty;
            IqModeOptionsCopy = null;
        }

        /// <summary>
        /// Scans module.Sections for the first section numbered 16, feeds its parameters one by one
        /// to the private overload and returns the result; null means the module has no such
        /// section. Parameters numbered outside 1 to 6 are skipped by the switch, and for a
        /// repeated number the last one read wins.
        /// </summary>
        public static S16DvbtOutput Parse(ModuleBase module)
        {
            S16DvbtOutput dvb = new S16DvbtOutput();

            for (int s = 0; s < module.Sections.Count; s++)
            {
                if (module.Sections[s].Number == 16)
                {
                    for (int p = 0; p < module.Sections[s].Parameters.Count; p++)
                        Parse(module.Sections[s].Parameters[p], ref dvb);

                    // The return stops the scan, so further sections numbered 16 are ignored.
                    return dvb;
                }
            }
            return null;
        }

        /// <summary>
        /// Routes one parameter by Number to the pair of current and baseline fields it fills.
        /// </summary>
        private static void Parse(Parameter parameter, ref S16DvbtOutput dvb)
        {
            switch (parameter.Number)
            {
                case 1:
                    dvb.DvbtMode = parameter.TextValue;
                    // The options are copied into two distinct lists so that edits to the current
                    // list cannot leak into the baseline list.
                    dvb.DvbtModeOptions = new List<string>();
                    foreach (string item in parameter.TextOptions)
                        dvb.DvbtModeOptions.Add(item);

                    // The baseline equals the parsed value, so right after Parse nothing is
                    // pending for ToXml.
                    dvb.DvbtModeCopy = parameter.TextValue;
                    dvb.DvbtModeOptionsCopy = new List<string>();
                    foreach (string item in parameter.TextOptions)
                        dvb.DvbtModeOptionsCopy.Add(item);
                    break;

                case 2:
                    dvb.QamMode = parameter.TextValue;
                    dvb.QamModeOptions = new List<string>();
                    foreach (string item in parameter.TextOptions)
                        dvb.QamModeOptions.Add(item);

                    dvb.QamModeCopy = parameter.TextValue;
                    dvb.QamModeOptionsCopy = new List<string>();
                    foreach (string item in parameter.TextOptions)
                        dvb.QamModeOptionsCopy.Add(item);
                    break;

                case 3:
                    dvb.CodeRate = parameter.TextValue;
                    dvb.CodeRateOptions = new List<string>();
                    foreach (string item in parameter.TextOptions)
                        dvb.CodeRateOptions.Add(item);

                    dvb.CodeRateCopy = parameter.TextValue;
                    dvb.CodeRateOptionsCopy = new List<string>();
                    foreach (string item in parameter.TextOptions)
                        dvb.CodeRateOptionsCopy.Add(item);
                    break;

                case 4:
                    dvb.GuardInterval = parameter.TextValue;
                    dvb.GuardIntervalOptions = new List<string>();
                    foreach (string item in parameter.TextOptions)
                        dvb.GuardIntervalOptions.Add(item);

                    dvb.GuardIntervalCopy = parameter.TextValue;
                    dvb.GuardIntervalOptionsCopy = new List<string>();
                    foreach (string item in parameter.TextOptions)
                        dvb.GuardIntervalOptionsCopy.Add(item);
                    break;

                case 5:
                    dvb.BandwithMhz = parameter.TextValue;
                    dvb.BandwithMhzOptions = new List<string>();
                    foreach (string item in parameter.TextOptions)
                        dvb.BandwithMhzOptions.Add(item);

                    dvb.BandwithMhzCopy = parameter.TextValue;
                    dvb.BandwithMhzOptionsCopy = new List<string>();
                    foreach (string item in parameter.TextOptions)
                        dvb.BandwithMhzOptionsCopy.Add(item);
                    break;

                case 6:
                    dvb.IqMode = parameter.TextValue;
                    dvb.IqModeOptions = new List<string>();
                    foreach (string item in parameter.TextOptions)
                        dvb.IqModeOptions.Add(item);

                    dvb.IqModeCopy = parameter.TextValue;
                    dvb.IqModeOptionsCopy = new List<string>();
                    foreach (string item in parameter.TextOptions)
                        dvb.IqModeOptionsCopy.Add(item);
                    break;
            }
        }

        /// <summary>
        /// Stores another instance's six values as both current and baseline, so a following ToXml
        /// reports nothing for them. Option lists are not taken over.
        /// </summary>
        public void UpdateValues(S16DvbtOutput newDvbtOutput)
        {
            this.DvbtMode = newDvbtOutput.DvbtMode;
            this.QamMode = newDvbtOutput.QamMode;
            this.CodeRate = newDvbtOutput.CodeRate;
            this.GuardInterval = newDvbtOutput.GuardInterval;
            this.BandwithMhz = newDvbtOutput.BandwithMhz;
            this.IqMode = newDvbtOutput.IqMode;

            this.DvbtModeCopy = newDvbtOutput.DvbtMode;
            this.QamModeCopy = newDvbtOutput.QamMode;
            this.CodeRateCopy = newDvbtOutput.CodeRate;
            this.GuardIntervalCopy = newDvbtOutput.GuardInterval;
            this.BandwithMhzCopy = newDvbtOutput.BandwithMhz;
            this.IqModeCopy = newDvbtOutput.IqMode;
        }

        /// <summary>
        /// Takes over current values and option lists but leaves the baseline, so differences from
        /// the last known values become pending for ToXml. The lists are assigned by reference and
        /// stay shared with newDvbtOutput. Example: baseline CodeRate "A", incoming "B", so the
        /// next ToXml emits parameter 3 with "B" and then sets the baseline to "B".
        /// </summary>
        public void SetProgramValues(S16DvbtOutput newDvbtOutput)
        {
            this.DvbtModeOptions = newDvbtOutput.DvbtModeOptions;
            this.DvbtMode = newDvbtOutput.DvbtMode;
            this.QamModeOptions = newDvbtOutput.QamModeOptions;
            this.QamMode = newDvbtOutput.QamMode;
            this.CodeRateOptions = newDvbtOutput.CodeRateOptions;
            this.CodeRate = newDvbtOutput.CodeRate;
            this.GuardIntervalOptions = newDvbtOutput.GuardIntervalOptions;
            this.GuardInterval = newDvbtOutput.GuardInterval;
            this.BandwithMhzOptions = newDvbtOutput.BandwithMhzOptions;
            this.BandwithMhz = newDvbtOutput.BandwithMhz;
            this.IqModeOptions = newDvbtOutput.IqModeOptions;
            this.IqMode = newDvbtOutput.IqMode;
        }

        /// <summary>
        /// Produces "&lt;s&gt;", "16", "DVB-T OUTPUT", then one entry per changed choice in
        /// parameter order 1 to 6, then "&lt;/s&gt;", every line closed by a carriage return. Each
        /// emitted choice has its baseline set to its current value, so the call is not repeatable:
        /// a second call with no edits in between returns "".
        /// </summary>
        public string ToXml()
        {
            // Checked up front so that no header is written when nothing changed; the per-field
            // tests below repeat the comparison to pick which entries to include.
            if ((this.DvbtMode != this.DvbtModeCopy) || (this.QamMode != this.QamModeCopy) || (this.CodeRate != this.CodeRateCopy) || 
                (this.GuardInterval != this.GuardIntervalCopy) || (this.BandwithMhz != this.BandwithMhzCopy) || (this.IqMode != this.IqModeCopy))
            {
                string xml = "<s>" + "\r";
                xml += "16" + "\r";
                xml += "DVB-T OUTPUT" + "\r";

                // Example: if only DvbtMode and IqMode differ, the block contains entries 1 and 6
                // and nothing between them.
                if (this.DvbtMode != this.DvbtModeCopy)
                {
                    xml += ParameterBeginToXml(1, "DVB-T MODE");
                    xml += TextListToXml(this.DvbtMode);
                    xml += ParameterEndToXml();

                    // Once this runs, the change is no longer seen as pending, even if the
                    // returned block is never sent.
                    this.DvbtModeCopy = this.DvbtMode;
                }

                if (this.QamMode != this.QamModeCopy)
                {
                    xml += ParameterBeginToXml(2, "QAM MODE");
                    xml += TextListToXml(this.QamMode);
                    xml += ParameterEndToXml();

                    this.QamModeCopy = this.QamMode;
                }

                if (this.CodeRate != this.CodeRateCopy)
                {
                    xml += ParameterBeginToXml(3, "CODE RATE");
                    xml += TextListToXml(this.CodeRate);
                    xml += ParameterEndToXml();

                    this.CodeRateCopy = this.CodeRate;
                }

                if (this.GuardInterval != this.GuardIntervalCopy)
                {
                    xml += ParameterBeginToXml(4, "GUARD INTERVAL");
                    xml += TextListToXml(this.GuardInterval);
                    xml += ParameterEndToXml();

                    this.GuardIntervalCopy = this.GuardInterval;
                }

                if (this.BandwithMhz != this.BandwithMhzCopy)
                {
                    xml += ParameterBeginToXml(5, "BANDWITH");
                    xml += TextListToXml(this.BandwithMhz);
                    xml += ParameterEndToXml();

                    this.BandwithMhzCopy = this.BandwithMhz;
                }

                if (this.IqMode != this.IqModeCopy)
                {
                    xml += ParameterBeginToXml(6, "IQ Mode");
                    xml += TextListToXml(this.IqMode);
                    xml += ParameterEndToXml();

                    this.IqModeCopy = this.IqMode;
                }

                xml += "</s>" + "\r";

                return xml;
            }

            // Empty string rather than null; ToXmlBytes turns it into an empty array.
            return "";
        }

        /// <summary>
        /// Writes all six choices from the baseline fields, that is the last parsed, updated or
        /// emitted values; current edits not yet passed through ToXml are left out, and nothing is
        /// modified.
        /// </summary>
        public string ToXmlAllCurrentValues()
        {
            string xml = "<s>" + "\r";
            xml += "16" + "\r";
            xml += "DVB-T OUTPUT" + "\r";

            xml += ParameterBeginToXml(1, "DVB-T MODE");
            xml += TextListToXml(this.DvbtModeCopy);
            xml += ParameterEndToXml();

            xml += ParameterBeginToXml(2, "QAM MODE");
            xml += TextListToXml(this.QamModeCopy);
            xml += ParameterEndToXml();

            xml += ParameterBeginToXml(3, "CODE RATE");
            xml += TextListToXml(this.CodeRateCopy);
            xml += ParameterEndToXml();

            xml += ParameterBeginToXml(4, "GUARD INTERVAL");
            xml += TextListToXml(this.GuardIntervalCopy);
            xml += ParameterEndToXml();

            xml += ParameterBeginToXml(5, "BANDWITH");
            xml += TextListToXml(this.BandwithMhzCopy);
            xml += ParameterEndToXml();

            xml += ParameterBeginToXml(6, "IQ Mode");
            xml += TextListToXml(this.IqModeCopy);
            xml += ParameterEndToXml();

            xml += "</s>" + "\r";

            return xml;
        }

        /// <summary>
        /// Writes every choice from its current value together with its options list, each tagged
        /// ParameterTypes.IO; the baseline is not modified, so pending changes remain for ToXml.
        /// </summary>
        public string ToXmlComplete()
        {
            string xml = "<s>" + "\r";
            xml += "16" + "\r";
            xml += "DVB-T OUTPUT" + "\r";

            xml += ParameterBeginToXml(1, "DVB-T MODE", ParameterTypes.IO);
            xml += TextListToXml(this.DvbtMode, this.DvbtModeOptions);
            xml += ParameterEndToXml();

            xml += ParameterBeginToXml(2, "QAM MODE", ParameterTypes.IO);
            xml += TextListToXml(this.QamMode, this.QamModeOptions);
            xml += ParameterEndToXml();

            xml += ParameterBeginToXml(3, "CODE RATE", ParameterTypes.IO);
            xml += TextListToXml(this.CodeRate, this.CodeRateOptions);
            xml += ParameterEndToXml();

            xml += ParameterBeginToXml(4, "GUARD INTERVAL", ParameterTypes.IO);
            xml += TextListToXml(this.GuardInterval, this.GuardIntervalOptions);
            xml += ParameterEndToXml();

            xml += ParameterBeginToXml(5, "BANDWITH", ParameterTypes.IO);
            xml += TextListToXml(this.BandwithMhz, this.BandwithMhzOptions);
            xml += ParameterEndToXml();

            xml += ParameterBeginToXml(6, "IQ Mode", ParameterTypes.IO);
            xml += TextListToXml(this.IqMode, this.IqModeOptions);
            xml += ParameterEndToXml();

            xml += "</s>" + "\r";

            return xml;
        }

        /// <summary>
        /// Shares ToXml's side effect: the baseline advances for every field included.
        /// </summary>
        public byte[] ToXmlBytes()
        {
            return Encoding.UTF8.GetBytes(this.ToXml());
        }

        public byte[] ToXmlAllCurrentValuesBytes()
        {
            return Encoding.UTF8.GetBytes(this.ToXmlAllCurrentValues());
        }

        /// <summary>
        /// Neither this nor ToXmlAllCurrentValuesBytes changes any field.
        /// </summary>
        public byte[] ToXmlCompleteBytes()
        {
            return Encoding.UTF8.GetBytes(this.ToXmlComplete());
        }

        /// <summary>
        /// Compares every current value, option list and baseline field one by one; null or an
        /// object of any other type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool result = false;

            S16DvbtOutput dvg = obj as S16DvbtOutput;

            if (dvg != null)
            {
                result = HelperMethods.StringsAreEquals(this.DvbtMode, dvg.DvbtMode) && HelperMethods.ListsAreEquals(this.DvbtModeOptions, dvg.DvbtModeOptions) &&
                         HelperMethods.StringsAreEquals(this.QamMode, dvg.QamMode) && HelperMethods.ListsAreEquals(this.QamModeOptions, dvg.QamModeOptions) &&
                         HelperMethods.StringsAreEquals(this.CodeRate, dvg.CodeRate) && HelperMethods.ListsAreEquals(this.CodeRateOptions, dvg.CodeRateOptions) &&
                         HelperMethods.StringsAreEquals(this.GuardInterval, dvg.GuardInterval) && HelperMethods.ListsAreEquals(this.GuardIntervalOptions, dvg.GuardIntervalOptions) &&
                         HelperMethods.StringsAreEquals(this.BandwithMhz, dvg.BandwithMhz) && HelperMethods.ListsAreEquals(this.BandwithMhzOptions, dvg.BandwithMhzOptions) &&
                         HelperMethods.StringsAreEquals(this.IqMode, dvg.IqMode) && HelperMethods.ListsAreEquals(this.IqModeOptions, dvg.IqModeOptions) &&
                         HelperMethods.StringsAreEquals(this.DvbtModeCopy, dvg.DvbtModeCopy) && HelperMethods.ListsAreEquals(this.DvbtModeOptionsCopy, dvg.DvbtModeOptionsCopy) &&
                         HelperMethods.StringsAreEquals(this.QamModeCopy, dvg.QamModeCopy) && HelperMethods.ListsAreEquals(this.QamModeOptionsCopy, dvg.QamModeOptionsCopy) &&
                         HelperMethods.StringsAreEquals(this.CodeRateCopy, dvg.CodeRateCopy) && HelperMethods.ListsAreEquals(this.CodeRateOptionsCopy, dvg.CodeRateOptionsCopy) &&
                         HelperMethods.StringsAreEquals(this.GuardIntervalCopy, dvg.GuardIntervalCopy) && HelperMethods.ListsAreEquals(this.GuardIntervalOptionsCopy, dvg.GuardIntervalOptionsCopy) &&
                         HelperMethods.StringsAreEquals(this.BandwithMhzCopy, dvg.BandwithMhzCopy) && HelperMethods.ListsAreEquals(this.BandwithMhzOptionsCopy, dvg.BandwithMhzOptionsCopy) &&
                         HelperMethods.StringsAreEquals(this.IqModeCopy, dvg.IqModeCopy) && HelperMethods.ListsAreEquals(this.IqModeOptionsCopy, dvg.IqModeOptionsCopy);
            }

            return result;
        }
    }
}
