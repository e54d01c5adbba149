/*
 * Models the parameters of module section 15 as a current value plus a baseline copy per field,
 * and turns them into the line-based "<s>" text blocks the rest of the program exchanges. Parse
 * fills both the current and baseline fields from the section's Parameter list, and callers then
 * edit the current fields directly or through SetProgramValues. ToXml emits only the parameters
 * whose current value differs from its baseline and then moves that baseline forward, so repeated
 * calls return an empty string until something changes again. UpdateValues resets both sides at
 * once, and ToXmlAllCurrentValues and ToXmlComplete write every parameter without touching the
 * baseline.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuanoLix.Classes;
using static QuanoLix.Parameter;

namespace QuanoLix.Sections
{
    public class S15DvbcOutput
    {
        public int OrdenVisualizacionPestaña;

        /// <summary>
        /// Each selectable setting is a chosen text value paired with the list of allowed values
        /// that ToXmlComplete sends alongside it.
        /// </summary>
        public string QamMode { get; set; }
        public List<String> QamModeOptions { get; set; }

        public string IqMode { get; set; }
        public List<String> IqModeOptions { get; set; }

        public string RollOff { get; set; }
        public List<String> RollOffOptions { get; set; }

        /// <summary>
        /// Parameter 4 is kept as text only: ToXmlComplete writes it, but ToXml and
        /// ToXmlAllCurrentValues never compare or emit it.
        /// </summary>
        public string BaudRateMin { get; set; }
        /// <summary>
        /// Parameter 5 is the only integer setting; Min, Max and Inc are taken straight from the
        /// parameter and only leave the object through ToXmlComplete.
        /// </summary>
        public int BaudRateKb { get; set; }
        public int BaudRateKbMin { get; set; }
        public int BaudRateKbMax { get; set; }
        public int BaudRateKbInc { get; set; }

        /// <summary>
        /// Baseline values, set by Parse and UpdateValues and advanced by ToXml after a field is
        /// emitted. The QAM, IQ, roll-off and baud-rate copies are read by ToXml and
        /// ToXmlAllCurrentValues; the option-list, limit and BaudRateMin copies are read only by
        /// Equals.
        /// </summary>
        public string QamModeCopy { get; set; }
        public List<String> QamModeOptionsCopy { get; set; }
        public string IqModeCopy { get; set; }
        public List<String> IqModeOptionsCopy { get; set; }
        public string RollOffCopy { get; set; }
        public List<String> RollOffOptionsCopy { get; set; }
        public string BaudRateMinCopy { get; set; }
        public int BaudRateKbCopy { get; set; }
        public int BaudRateKbMinCopy { get; set; }
        public int BaudRateKbMaxCopy { get; set; }
        public int BaudRateKbIncCopy { get; set; }
        /// <summary>
        /// Text fields start empty, numbers at 0 and option lists null; because every current value
        /// equals its baseline, ToXml on an instance that never went through Parse returns "".
        /// </summary>
        public S15DvbcOutput()
        {
            QamMode = string.Empty;
            QamModeOptions = null;
            IqMode = string.Empty;
            IqModeOptions = null;
            RollOff = string.Empty;
            RollOffOptions = null;
            BaudRateMin = string.Empty;
            BaudRateKb = 0;
            BaudRateKbMin = 0;
            BaudRateKbMax = 0;
            BaudRateKbInc = 0;

            QamModeCopy = string.Empty;
            QamModeOptionsCopy = null;
            IqModeCopy = string.Empty;
            IqModeOptionsCopy = null;
            RollOffCopy = string.Empty;
            RollOffOptionsCopy = null;
            BaudRateMinCopy = string.Empty;
            BaudRateKbCopy = 0;
            BaudRateKbMinCopy = 0;
            BaudRateKbMaxCopy = 0;
            BaudRateKbIncCopy = 0;
        }

        /// <summary>
        /// Finds the first section numbered 15 and feeds each of its parameters to the private
        /// overload; returns null when the module has no such section, so callers must check before
        /// use. Parameters not numbered 1 to 5 are ignored, and a repeated number overwrites the
        /// earlier value.
        /// </summary>
        public static S15DvbcOutput Parse(ModuleBase module)
        {
            S15DvbcOutput dvc = new S15DvbcOutput();

            for (int s = 0; s < module.Sections.Count; s++)
            {
                if (module.Sections[s].Number == 15)
                {
                    for (int p = 0; p < module.Sections[s].Parameters.Count; p++)
                        Parse(module.Sections[s].Parameters[p], ref dvc);

                    // Returning here means later sections also numbered 15 are never read.
                    return dvc;
                }
            }
            return null;
        }

        /// <summary>
        /// Copies one parameter, chosen by parameter.Number, into the matching current and baseline
        /// fields.
        /// </summary>
        private static void Parse(Parameter parameter, ref S15DvbcOutput dvc)
        {
            switch (parameter.Number)
            {
                case 1:
                    dvc.QamMode = parameter.TextValue;
                    // Two separate lists are built so that editing the current options never
                    // alters the baseline options.
                    dvc.QamModeOptions = new List<string>();
                    foreach (string item in parameter.TextOptions)
                        dvc.QamModeOptions.Add(item);

                    dvc.QamModeCopy = parameter.TextValue;
                    dvc.QamModeOptionsCopy = new List<string>();
                    foreach (string item in parameter.TextOptions)
                        dvc.QamModeOptionsCopy.Add(item);
                    break;

                case 2:
                    dvc.IqMode = parameter.TextValue;
                    dvc.IqModeOptions = new List<string>();
                    foreach (string item in parameter.TextOptions)
                        dvc.IqModeOptions.Add(item);

                    dvc.IqModeCopy = parameter.TextValue;
                    dvc.IqModeOptionsCopy = new List<string>();
                    foreach (string item in parameter.TextOptions)
                        dvc.IqModeOptionsCopy.Add(item);
                    break;

                case 3:
                    dvc.RollOff = parameter.TextValue;
                    dvc.RollOffOptions = new List<string>();
                    foreach (string item in parameter.TextOptions)
                        dvc.RollOffOptions.Add(item);

                    dvc.RollOffCopy = parameter.TextValue;
                    dvc.RollOffOptionsCopy = new List<string>();
                    foreach (string item in parameter.TextOptions)
                        dvc.RollOffOptionsCopy.Add(item);
                    break;

                // Baud Rate Min is text-only and has no option list.
                case 4:
                    dvc.BaudRateMin = parameter.TextValue;

                    dvc.BaudRateMinCopy = parameter.TextValue;
                    break;

                // Current and baseline start equal here too, so a freshly parsed instance has
                // nothing pending for ToXml.
                case 5:
                    dvc.BaudRateKb = parameter.IntegerValue;
                    dvc.BaudRateKbMin = parameter.IntegerValueMin;
                    dvc.BaudRateKbMax = parameter.IntegerValueMax;
                    dvc.BaudRateKbInc = parameter.IntegerValueInc;

                    dvc.BaudRateKbCopy = parameter.IntegerValue;
                    dvc.BaudRateKbMinCopy = parameter.IntegerValueMin;
                    dvc.BaudRateKbMaxCopy = parameter.IntegerValueMax;
                    dvc.BaudRateKbIncCopy = parameter.IntegerValueInc;
                    break;
            }
        }

        /// <summary>
        /// Takes the current values of another instance and stores them as both current and
        /// baseline, so a following ToXml sees nothing pending. Option lists, BaudRateMin's options
        /// and the baud-rate limits are left as they are.
        /// </summary>
        public void UpdateValues(S15DvbcOutput newDvbcOutput)
        {
            this.QamMode = newDvbcOutput.QamMode;
            this.IqMode = newDvbcOutput.IqMode;
            this.RollOff = newDvbcOutput.RollOff;
            this.BaudRateMin = newDvbcOutput.BaudRateMin;
            this.BaudRateKb = newDvbcOutput.BaudRateKb;

            this.QamModeCopy = newDvbcOutput.QamMode;
            this.IqModeCopy = newDvbcOutput.IqMode;
            this.RollOffCopy = newDvbcOutput.RollOff;
            this.BaudRateMinCopy = newDvbcOutput.BaudRateMin;
            this.BaudRateKbCopy = newDvbcOutput.BaudRateKb;
        }

        /// <summary>
        /// Overwrites current values, option lists and baud-rate limits but not the baseline, so a
        /// following ToXml reports each value that differs. The lists are assigned by reference and
        /// stay shared with newDvbcOutput. Example: baseline QamMode "A", incoming QamMode "B", so
        /// the next ToXml emits parameter 1 with "B".
        /// </summary>
        public void SetProgramValues(S15DvbcOutput newDvbcOutput)
        {
            this.QamModeOptions = newDvbcOutput.QamModeOptions;
            this.QamMode = newDvbcOutput.QamMode;
            this.IqModeOptions = newDvbcOutput.IqModeOptions;
            this.IqMode = newDvbcOutput.IqMode;
            this.RollOffOptions = newDvbcOutput.RollOffOptions;
            this.RollOff = newDvbcOutput.RollOff;
            this.BaudRateMin = newDvbcOutput.BaudRateMin;
            this.BaudRateKb = newDvbcOutput.BaudRateKb;
            this.BaudRateKbMin = newDvbcOutput.BaudRateKbMin;
            this.BaudRateKbMax = newDvbcOutput.BaudRateKbMax;
            this.BaudRateKbInc = newDvbcOutput.BaudRateKbInc;
        }

        /// <summary>
        /// Builds a block of the header lines "&lt;s&gt;", "15" and "DVB-C OUTPUT", then one entry
        /// per changed field in parameter order, then "&lt;/s&gt;", each line ending in a carriage
        /// return. Calling it consumes the changes: each emitted field's baseline is set to its
        /// current value. Example: if only RollOff differs, the block holds parameter 3 alone and a
        /// second call returns "".
        /// </summary>
        public string ToXml()
        {
            // Parameter 4 is not part of this test, so changing BaudRateMin alone never produces
            // output.
            if ((this.QamMode != this.QamModeCopy) || (this.IqMode != this.IqModeCopy) || (this.RollOff != this.RollOffCopy) || (this.BaudRateKb != this.BaudRateKbCopy))
            {
                string xml = "<s>" + "\r";
                xml += "15" + "\r";
                xml += "DVB-C OUTPUT" + "\r";

                if (this.QamMode != this.QamModeCopy)
                {
                    xml += ParameterBeginToXml(1, "QAM Mode");
                    xml += TextListToXml(this.QamMode);
                    xml += ParameterEndToXml();

                    this.QamModeCopy = this.QamMode;
                }

                if (this.IqMode != this.IqModeCopy)
                {
                    xml += ParameterBeginToXml(2, "IQ Mode");
                    xml += TextListToXml(this.IqMode);
                    xml += ParameterEndToXml();

                    this.IqModeCopy = this.IqMode;
                }

                if (this.RollOff != this.RollOffCopy)
                {
                    xml += ParameterBeginToXml(3, "Roll Off");
                    xml += TextListToXml(this.RollOff);
                    xml += ParameterEndToXml();

                    this.RollOffCopy = this.RollOff;
                }

                if (this.BaudRateKb != this.BaudRateKbCopy)
                {
                    xml += ParameterBeginToXml(5, "Baud Rate (KB)");
                    xml += IntegerToXml(this.BaudRateKb);
                    xml += ParameterEndToXml();

                    this.BaudRateKbCopy = this.BaudRateKb;
                }

                xml += "</s>" + "\r";

                return xml;
            }

            // Empty string, not null, when nothing changed; ToXmlBytes then returns an empty
            // array.
            return "";
        }

        /// <summary>
        /// Writes all four editable parameters from the baseline fields, not the current ones, so
        /// edits not yet passed through ToXml or UpdateValues are left out. Nothing is modified.
        /// </summary>
        public string ToXmlAllCurrentValues()
        {
            string xml = "<s>" + "\r";
            xml += "15" + "\r";
            xml += "DVB-C OUTPUT" + "\r";

            xml += ParameterBeginToXml(1, "QAM Mode");
            xml += TextListToXml(this.QamModeCopy);
            xml += ParameterEndToXml();

            xml += ParameterBeginToXml(2, "IQ Mode");
            xml += TextListToXml(this.IqModeCopy);
            xml += ParameterEndToXml();

            xml += ParameterBeginToXml(3, "Roll Off");
            xml += TextListToXml(this.RollOffCopy);
            xml += ParameterEndToXml();

            xml += ParameterBeginToXml(5, "Baud Rate (KB)");
            xml += IntegerToXml(this.BaudRateKbCopy);
            xml += ParameterEndToXml();

            xml += "</s>" + "\r";

            return xml;
        }

        /// <summary>
        /// Writes every parameter from current values, including option lists, the text-only
        /// parameter 4 and the baud-rate limits, each tagged with a ParameterTypes value; the
        /// baseline is not modified, so pending changes remain for ToXml.
        /// </summary>
        public string ToXmlComplete()
        {
            string xml = "<s>" + "\r";
            xml += "15" + "\r";
            xml += "DVB-C OUTPUT" + "\r";

            xml += ParameterBeginToXml(1, "QAM Mode", ParameterTypes.I);
            xml += TextListToXml(this.QamMode, this.QamModeOptions);
            xml += ParameterEndToXml();

            xml += ParameterBeginToXml(2, "IQ Mode", ParameterTypes.I);
            xml += TextListToXml(this.IqMode, this.IqModeOptions);
            xml += ParameterEndToXml();

            xml += ParameterBeginToXml(3, "Roll Off", ParameterTypes.I);
            xml += TextListToXml(this.RollOff, this.RollOffOptions);
            xml += ParameterEndToXml();

            xml += ParameterBeginToXml(4, "Baud Rate Min", ParameterTypes.O);
            xml += TextToXml(this.BaudRateMin);
            xml += ParameterEndToXml();

            xml += ParameterBeginToXml(5, "Baud Rate (KB)", ParameterTypes.I);
            xml += IntegerToXml(this.BaudRateKb, this.BaudRateKbMin, this.BaudRateKbMax, this.BaudRateKbInc);
            xml += ParameterEndToXml();

            xml += "</s>" + "\r";

            return xml;
        }

        /// <summary>
        /// Shares ToXml's side effect of advancing the baseline for every field it includes.
        /// </summary>
        public byte[] ToXmlBytes()
        {
            return Encoding.UTF8.GetBytes(this.ToXml());
        }

        public byte[] ToXmlAllCurrentValuesBytes()
        {
            return Encoding.UTF8.GetBytes(this.ToXmlAllCurrentValues());
        }

        public byte[] ToXmlCompleteBytes()
        {
            return Encoding.UTF8.GetBytes(this.ToXmlComplete());
        }

        /// <summary>
        /// Compares every current, option, limit and baseline field; null or an object of any other
        /// type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool result = false;

            S15DvbcOutput dvg = obj as S15DvbcOutput;

            if (dvg != null)
            {
                result = HelperMethods.StringsAreEquals(this.QamMode, dvg.QamMode) && HelperMethods.ListsAreEquals(this.QamModeOptions, dvg.QamModeOptions) &&
                         HelperMethods.StringsAreEquals(this.IqMode, dvg.IqMode) && HelperMethods.ListsAreEquals(this.IqModeOptions, dvg.IqModeOptions) &&
                         HelperMethods.StringsAreEquals(this.RollOff, dvg.RollOff) && HelperMethods.ListsAreEquals(this.RollOffOptions, dvg.RollOffOptions) &&
                         this.BaudRateMin.Equals(dvg.BaudRateMin) && this.BaudRateKb.Equals(dvg.BaudRateKb) && this.BaudRateKbMin.Equals(dvg.BaudRateKbMin) &&
                         this.BaudRateKbMax.Equals(dvg.BaudRateKbMax) && this.BaudRateKbInc.Equals(dvg.BaudRateKbInc) &&
                         HelperMethods.StringsAreEquals(this.QamModeCopy, dvg.QamModeCopy) && HelperMethods.ListsAreEquals(this.QamModeOptionsCopy, dvg.QamModeOptionsCopy) &&
                         HelperMethods.StringsAreEquals(this.IqModeCopy, dvg.IqModeCopy) && HelperMethods.ListsAreEquals(this.IqModeOptionsCopy, dvg.IqModeOptionsCopy) &&
                         HelperMethods.StringsAreEquals(this.RollOffCopy, dvg.RollOffCopy) && HelperMethods.ListsAreEquals(this.RollOffOptionsCopy, dvg.RollOffOptionsCopy) &&
                         this.BaudRateMinCopy.Equals(dvg.BaudRateMinCopy) && this.BaudRateKbCopy.Equals(dvg.BaudRateKbCopy) && this.BaudRateKbMinCopy.Equals(dvg.BaudRateKbMinCopy) &&
                         this.BaudRateKbMaxCopy.Equals(dvg.BaudRateKbMaxCopy) && this.BaudRateKbIncCopy.Equals(dvg.BaudRateKbIncCopy);
            }

            return result;
        }
    }
}
