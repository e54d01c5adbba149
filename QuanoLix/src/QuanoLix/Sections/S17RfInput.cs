/*
 * Holds the section 17 RF input settings of a module: for each frequency a working value plus min,
 * max and step, and a text input level, each paired with a Copy field that records the value last
 * parsed from or sent to the device. Parse finds section 17 in a ModuleBase and fills working and
 * Copy fields alike, so a freshly parsed object has no pending changes. UpdateValues and
 * SetProgramValues overwrite working values. ToXml then emits only the fields whose working value
 * differs from its Copy, and re-syncs the Copy of each field it emits. ToXmlAllCurrentValues and
 * ToXmlComplete emit the whole section for the given module type, and the Bytes methods
 * UTF-8-encode each of them.
 */
using QuanoLix.Classes;
using System.Text;

namespace QuanoLix.Sections
{
    public class S17RfInput
    {
        public int OrdenVisualizacionPestaña { get; set; }

        #region CIF8000

        /// <summary>
        /// 1-IN FREQ(MHz) 
        /// </summary>
        public float InFreqMhz { get; set; }
        /// <summary>
        /// Bounds and step for parameter 1, filled only by Parse and written out only by
        /// ToXmlComplete; UpdateValues and SetProgramValues leave them unchanged.
        /// </summary>
        public float InFreqMhzMin { get; set; }
        public float InFreqMhzMax { get; set; }
        public float InFreqMhzInc { get; set; }

        /// <summary>
        /// 2-INPUT LEVEL
        /// </summary>
        /// Son de tipo texto
        public string InputLevelDbuv { get; set; }

        #endregion

        #region CIFTWIN8000

        /// <summary>
        /// 3-IN FREQ1(MHz) 
        /// </summary>
        public float InFreqMhz1 { get; set; }
        /// <summary>
        /// Bounds and step for parameter 3, the first twin frequency, handled the same way as the
        /// parameter 1 bounds.
        /// </summary>
        public float InFreqMhz1Min { get; set; }
        public float InFreqMhz1Max { get; set; }
        public float InFreqMhz1Inc { get; set; }

        /// <summary>
        /// 7-IN FREQ2(MHz) 
        /// </summary>
        public float InFreqMhz2 { get; set; }
        /// <summary>
        /// Bounds and step for the second twin frequency, which the device numbers as parameter 7
        /// rather than 4.
        /// </summary>
        public float InFreqMhz2Min { get; set; }
        public float InFreqMhz2Max { get; set; }
        public float InFreqMhz2Inc { get; set; }

        #endregion


        #region ISOTWIN8000

        #endregion

        #region Backup
        #region CIF8000

        /// <summary>
        /// 1-IN FREQ(MHz) 
        /// </summary>
        public float InFreqMhzCopy { get; set; }
        /// <summary>
        /// Baseline for the working fields above: ToXml compares InFreqMhz against InFreqMhzCopy to
        /// decide whether parameter 1 must be sent.
        /// </summary>
        public float InFreqMhzMinCopy { get; set; }
        public float InFreqMhzMaxCopy { get; set; }
        public float InFreqMhzIncCopy { get; set; }

        /// <summary>
        /// 2-INPUT LEVEL
        /// </summary>
        /// Son de tipo texto
        public string InputLevelDbuvCopy { get; set; }

        #endregion

        #region CIFTWIN8000

        /// <summary>
        /// 3-IN FREQ1(MHz) 
        /// </summary>
        public float InFreqMhz1Copy { get; set; }
        /// <summary>
        /// Baseline for parameter 3; ToXml resets it when it emits InFreqMhz1.
        /// </summary>
        public float InFreqMhz1MinCopy { get; set; }
        public float InFreqMhz1MaxCopy { get; set; }
        public float InFreqMhz1IncCopy { get; set; }

        /// <summary>
        /// 7-IN FREQ2(MHz) 
        /// </summary>
        public float InFreqMhz2Copy { get; set; }
        /// <summary>
        /// Baseline for parameter 7; ToXml resets it when it emits InFreqMhz2.
        /// </summary>
        public float InFreqMhz2MinCopy { get; set; }
        public float InFreqMhz2MaxCopy { get; set; }
        public float InFreqMhz2IncCopy { get; set; }
        #endregion
        #endregion 

        #region CONSTRUCTOR

        /// <summary>
        /// Gives the working and Copy fields the same starting values, so a new object compares as
        /// unchanged and ToXml on it returns an empty string.
        /// </summary>
        public S17RfInput()
        {
            InFreqMhz = 0;
            InFreqMhzMin = 0;
            InFreqMhzMax = 0;
            InFreqMhzInc = 0;
            InputLevelDbuv = string.Empty;
            InFreqMhz1 = 0;
            InFreqMhz1Min = 0;
            InFreqMhz1Max = 0;
            InFreqMhz1Inc = 0;
            InFreqMhz2 = 0;
            InFreqMhz2Min = 0;
            InFreqMhz2Max = 0;
            InFreqMhz2Inc = 0;

            InFreqMhzCopy = 0;
            InFreqMhzMinCopy = 0;
            InFreqMhzMaxCopy = 0;
            InFreqMhzIncCopy = 0;
            InputLevelDbuvCopy = string.Empty;
            InFreqMhz1Copy = 0;
            InFreqMhz1MinCopy = 0;
            InFreqMhz1MaxCopy = 0;
            InFreqMhz1IncCopy = 0;
            InFreqMhz2Copy = 0;
            InFreqMhz2MinCopy = 0;
            InFreqMhz2MaxCopy = 0;
            InFreqMhz2IncCopy = 0;
        }
        #endregion

        #region PARSERS

        /// <summary>
        /// Scans module.Sections in order and parses the first one whose Number is 17; if no
        /// section has that number, including an empty list, it returns null instead of a default
        /// object.
        /// </summary>
        public static S17RfInput Parse(ModuleBase module)
        {
            S17RfInput obj = new S17RfInput();
            for (int i = 0; i < module.Sections.Count; i++)
                if (module.Sections[i].Number == 17)
                {
                    // Feeds every parameter of the section to the per-parameter parser; parameters
                    // are applied in list order, so a repeated number ends with the last value
                    // read.
                    for (int p = 0; p < module.Sections[i].Parameters.Count; p++)
                        Parse(module.Sections[i].Parameters[p], ref obj);
                    // Returns at once, so any later section also numbered 17 is ignored.
                    return obj;
                }
            return null;
        }

        /// <summary>
        /// Maps one parameter onto the object by its Number; numbers other than 1, 2, 3 and 7 match
        /// no case and are dropped without error.
        /// </summary>
        private static void Parse(Parameter parameter, ref S17RfInput rf)
        {
            switch (parameter.Number)
            {
                case 1:
                    // Each case writes the same values into the working and Copy fields, so
                    // nothing parsed here counts as a pending change for ToXml.
                    rf.InFreqMhzMin = parameter.DecimalValueMin;
                    rf.InFreqMhzMax = parameter.DecimalValueMax;
                    rf.InFreqMhzInc = parameter.DecimalValueInc;
                    rf.InFreqMhz = parameter.DecimalValue;
                    rf.InFreqMhzMinCopy = parameter.DecimalValueMin;
                    rf.InFreqMhzMaxCopy = parameter.DecimalValueMax;
                    rf.InFreqMhzIncCopy = parameter.DecimalValueInc;
                    rf.InFreqMhzCopy = parameter.DecimalValue;
                    break;
                case 2:
                    // The input level is held as text rather than a number, so it is read from
                    // TextValue and not from the decimal fields.
                    rf.InputLevelDbuv = parameter.TextValue;
                    rf.InputLevelDbuvCopy = parameter.TextValue;
                    break;
                case 3:
                    rf.InFreqMhz1Min = parameter.DecimalValueMin;
                    rf.InFreqMhz1Max = parameter.DecimalValueMax;
                    rf.InFreqMhz1Inc = parameter.DecimalValueInc;
                    rf.InFreqMhz1 = parameter.DecimalValue;
                    rf.InFreqMhz1MinCopy = parameter.DecimalValueMin;
                    rf.InFreqMhz1MaxCopy = parameter.DecimalValueMax;
                    rf.InFreqMhz1IncCopy = parameter.DecimalValueInc;
                    rf.InFreqMhz1Copy = parameter.DecimalValue;
                    break;
                // Parameter 7 is the second twin frequency and fills the InFreqMhz2 group.
                case 7:
                    rf.InFreqMhz2Min = parameter.DecimalValueMin;
                    rf.InFreqMhz2Max = parameter.DecimalValueMax;
                    rf.InFreqMhz2Inc = parameter.DecimalValueInc;
                    rf.InFreqMhz2 = parameter.DecimalValue;
                    rf.InFreqMhz2MinCopy = parameter.DecimalValueMin;
                    rf.InFreqMhz2MaxCopy = parameter.DecimalValueMax;
                    rf.InFreqMhz2IncCopy = parameter.DecimalValueInc;
                    rf.InFreqMhz2Copy = parameter.DecimalValue;
                    break;
            }
        }

        #endregion

        #region METHODS

        /// <summary>
        /// Asigna los valores escritos desde el terminal
        /// </summary>
        public void UpdateValues(S17RfInput newRfInput)
        {
            // Only the single-frequency value and the input level are taken from the terminal.
            // Because their Copy fields are set as well, these values count as already on the
            // device, and ToXml will not send them again. Bounds and twin frequencies stay as they
            // were.
            InFreqMhz = newRfInput.InFreqMhz;
            InputLevelDbuv = newRfInput.InputLevelDbuv;
            InFreqMhzCopy = newRfInput.InFreqMhz;
            InputLevelDbuvCopy = newRfInput.InputLevelDbuv;
        }

        /// <summary>
        /// Asigna los valores de extension enviados por programa
        /// </summary>
        public void SetProgramValues(ModuleTypes moduleType, S17RfInput newExtended)
        {
            // Sets working values only and leaves the Copy fields as they were, so the next ToXml
            // call sends whatever differs. For example, if InFreqMhz was 100 and the program sets
            // 105, ToXml emits parameter 1 with 105. IsoTwin8000 and unknown types change nothing.
            switch (moduleType)
            {
                case ModuleTypes.Cif8000:
                    InFreqMhz = newExtended.InFreqMhz;
                    InputLevelDbuv = newExtended.InputLevelDbuv;
                    break;
                case ModuleTypes.CifTwin8000:
                    InFreqMhz1 = newExtended.InFreqMhz1;
                    InFreqMhz2 = newExtended.InFreqMhz2;
                    break;
                case ModuleTypes.IsoTwin8000:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Solo envia los datos que hay que modificar
        /// </summary>
        public string ToXml(ModuleTypes tipoEquipo)
        {
            // Returns an empty string, without even the section wrapper, when all four tracked
            // values match their copies. Floats are compared exactly, so 100.5 against 100.5 means
            // no change, while any difference in the last bit counts as one.
            if (InFreqMhz == InFreqMhzCopy &&
                InputLevelDbuv == InputLevelDbuvCopy &&
                InFreqMhz1 == InFreqMhz1Copy &&
                InFreqMhz2 == InFreqMhz2Copy)
                return "";

            // Section header: opening tag, section number and section name, each ended by a
            // carriage return, matching the other two XML builders.
            string fullExtensionXml = "<s>\r17\rRF INPUT\r";
            if (tipoEquipo == ModuleTypes.Cif8000)
            {
                // The Copy is updated right after the parameter is appended, so calling ToXml
                // marks its output as sent; a second call without new edits will not repeat it.
                if (InFreqMhz != InFreqMhzCopy)
                {
                    fullExtensionXml += Parameter.ParameterBeginToXml(1, "IN FREQ(MHz)");
                    fullExtensionXml += Parameter.DecimalToXml(InFreqMhz);
                    fullExtensionXml += Parameter.ParameterEndToXml();
                    InFreqMhzCopy = InFreqMhz;
                }
                // String inequality here compares values, so an equal string held in a different
                // instance is not sent.
                if (InputLevelDbuv != InputLevelDbuvCopy)
                {
                    fullExtensionXml += Parameter.ParameterBeginToXml(2, "INPUT LEVEL");
                    fullExtensionXml += Parameter.TextToXml(InputLevelDbuv);
                    fullExtensionXml += Parameter.ParameterEndToXml();
                    InputLevelDbuvCopy = InputLevelDbuv;
                }
            }

            // Module types are tested in separate ifs; since tipoEquipo holds one value, at most
            // one block runs, and other types get only the header and footer.
            if (tipoEquipo == ModuleTypes.CifTwin8000)
            {
                if (InFreqMhz1 != InFreqMhz1Copy)
                {
                    fullExtensionXml += Parameter.ParameterBeginToXml(3, "IN FREQ1(MHz)");
                    fullExtensionXml += Parameter.DecimalToXml(InFreqMhz1);
                    fullExtensionXml += Parameter.ParameterEndToXml();
                    InFreqMhz1Copy = InFreqMhz1;
                }
                if (InFreqMhz2 != InFreqMhz2Copy)
                {
                    fullExtensionXml += Parameter.ParameterBeginToXml(7, "IN FREQ2(MHz)");
                    fullExtensionXml += Parameter.DecimalToXml(InFreqMhz2);
                    fullExtensionXml += Parameter.ParameterEndToXml();
                    InFreqMhz2Copy = InFreqMhz2;
                }
            }

            // Closing tag, appended whenever the early return above did not fire.
            fullExtensionXml += "</s>\r";
            return fullExtensionXml;
        }

        /// <summary>
        /// Envia todos los datos actuales
        /// </summary>
        public string ToXmlAllCurrentValues(ModuleTypes tipoEquipo)
        {
            // Writes every parameter of the module type without comparing against the copies and
            // without changing any field.
            string fullExtensionXml = "<s>\r17\rRF INPUT\r";
            if (tipoEquipo == ModuleTypes.Cif8000)
            {
                fullExtensionXml += Parameter.ParameterBeginToXml(1, "IN FREQ(MHz)");
                // Reads the Copy fields for the single-frequency module, so this reports the last
                // parsed or emitted values, not edits that ToXml has not yet sent.
                fullExtensionXml += Parameter.DecimalToXml(InFreqMhzCopy);
                fullExtensionXml += Parameter.ParameterEndToXml();
                fullExtensionXml += Parameter.ParameterBeginToXml(2, "INPUT LEVEL");
                fullExtensionXml += Parameter.TextToXml(InputLevelDbuvCopy);
                fullExtensionXml += Parameter.ParameterEndToXml();
            }
            if (tipoEquipo == ModuleTypes.CifTwin8000)
            {
                fullExtensionXml += Parameter.ParameterBeginToXml(3, "IN FREQ1(MHz)");
                // The twin frequencies are read from their working fields, so pending edits set by
                // SetProgramValues do appear here.
                fullExtensionXml += Parameter.DecimalToXml(InFreqMhz1);
                fullExtensionXml += Parameter.ParameterEndToXml();
                fullExtensionXml += Parameter.ParameterBeginToXml(7, "IN FREQ2(MHz)");
                fullExtensionXml += Parameter.DecimalToXml(InFreqMhz2);
                fullExtensionXml += Parameter.ParameterEndToXml();
            }

            fullExtensionXml += "</s>\r";
            return fullExtensionXml;
        }

        /// <summary>
        /// Genera el xml en texto plano
        /// </summary>
        public string ToXmlComplete(ModuleTypes tipoEquipo)
        {
            // Builds the full description, including each parameter's access type and, for the
            // frequencies, min, max and step, from the working fields; it changes no state.
            string fullExtensionXml = "<s>\r17\rRF INPUT\r";
            if (tipoEquipo == ModuleTypes.Cif8000)
            {
                // Frequencies are tagged IO and the input level O, so the level is sent as text
                // with no bounds.
                fullExtensionXml += Parameter.ParameterBeginToXml(1, "IN FREQ(MHz)", ParameterTypes.IO);
                fullExtensionXml += Parameter.DecimalToXml(InFreqMhz, InFreqMhzMin, InFreqMhzMax, InFreqMhzInc);
                fullExtensionXml += Parameter.ParameterEndToXml();
                fullExtensionXml += Parameter.ParameterBeginToXml(2, "INPUT LEVEL", ParameterTypes.O);
                fullExtensionXml += Parameter.TextToXml(InputLevelDbuv);
                fullExtensionXml += Parameter.ParameterEndToXml();
            }
            if (tipoEquipo == ModuleTypes.CifTwin8000)
            {
                fullExtensionXml += Parameter.ParameterBeginToXml(3, "IN FREQ1(MHz)", ParameterTypes.IO);
                fullExtensionXml += Parameter.DecimalToXml(InFreqMhz1, InFreqMhz1Min, InFreqMhz1Max, InFreqMhz1Inc);
                fullExtensionXml += Parameter.ParameterEndToXml();
                fullExtensionXml += Parameter.ParameterBeginToXml(7, "IN FREQ2(MHz)", ParameterTypes.IO);
                fullExtensionXml += Parameter.DecimalToXml(InFreqMhz2, InFreqMhz2Min, InFreqMhz2Max, InFreqMhz2Inc);
                fullExtensionXml += Parameter.ParameterEndToXml();
            }

            fullExtensionXml += "</s>\r";
            return fullExtensionXml;
        }

        /// <summary>
        /// Convierte el xml en UTF8 Byte[]
        /// </summary>
        public byte[] ToXmlBytes(ModuleTypes tipoEquipo)
        {
            // Calls ToXml, so producing these bytes also re-syncs the Copy fields of what is
            // emitted; when nothing changed it returns an empty array.
            return Encoding.UTF8.GetBytes(ToXml(tipoEquipo));
        }

        /// <summary>
        /// Convierte el xml de todos los valores de esta seccion en UTF8 Byte[]
        /// </summary>
        public byte[] ToXmlAllCurrentValuesBytes(ModuleTypes tipoEquipo)
        {
            // UTF-8 encoding of the full current-value section; unlike ToXmlBytes it leaves the
            // object unchanged.
            return Encoding.UTF8.GetBytes(ToXmlAllCurrentValues(tipoEquipo));
        }

        /// <summary>
        /// Convierte el xml completo en UTF8 Byte[]
        /// </summary>
        public byte[] ToXmlCompleteBytes(ModuleTypes tipoEquipo)
        {
            // UTF-8 encoding of the complete description, including the bounds and access types.
            return Encoding.UTF8.GetBytes(ToXmlComplete(tipoEquipo));
        }

        /// <summary>
        /// Value equality over every working, bound and Copy field; OrdenVisualizacionPestaña is
        /// not compared. A null argument or one of another type yields false.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool result = false;
            S17RfInput i17_copy = obj as S17RfInput;
            if (i17_copy != null)
            {    // CIF8000
                // Float Equals is used rather than ==, so two NaN values count as equal here; the
                // two text fields go through HelperMethods.StringsAreEquals.
                result =
                    InFreqMhz.Equals(i17_copy.InFreqMhz) &&
                    InFreqMhzMin.Equals(i17_copy.InFreqMhzMin) &&
                    InFreqMhzMax.Equals(i17_copy.InFreqMhzMax) &&
                    InFreqMhzInc.Equals(i17_copy.InFreqMhzInc) &&
                    QuanoLix.Classes.HelperMethods.StringsAreEquals(InputLevelDbuv, i17_copy.InputLevelDbuv) &&

                    // CIFTWIN8000
                    InFreqMhz1.Equals(i17_copy.InFreqMhz1) &&
                    InFreqMhz1Min.Equals(i17_copy.InFreqMhz1Min) &&
                    InFreqMhz1Max.Equals(i17_copy.InFreqMhz1Max) &&
                    InFreqMhz1Inc.Equals(i17_copy.InFreqMhz1Inc) &&
                    InFreqMhz2.Equals(i17_copy.InFreqMhz2) &&
                    InFreqMhz2Min.Equals(i17_copy.InFreqMhz2Min) &&
                    InFreqMhz2Max.Equals(i17_copy.InFreqMhz2Max) &&
                    InFreqMhz2Inc.Equals(i17_copy.InFreqMhz2Inc) &&

                    // Copy
                    // CIF8000
                    InFreqMhzCopy.Equals(i17_copy.InFreqMhzCopy) &&
                    InFreqMhzMinCopy.Equals(i17_copy.InFreqMhzMinCopy) &&
                    InFreqMhzMaxCopy.Equals(i17_copy.InFreqMhzMaxCopy) &&
                    InFreqMhzIncCopy.Equals(i17_copy.InFreqMhzIncCopy) &&
                    QuanoLix.Classes.HelperMethods.StringsAreEquals(InputLevelDbuvCopy, i17_copy.InputLevelDbuvCopy) &&

                    // CIFTWIN8000
                    InFreqMhz1Copy.Equals(i17_copy.InFreqMhz1Copy) &&
                    InFreqMhz1MinCopy.Equals(i17_copy.InFreqMhz1MinCopy) &&
                    InFreqMhz1MaxCopy.Equals(i17_copy.InFreqMhz1MaxCopy) &&
                    InFreqMhz1IncCopy.Equals(i17_copy.InFreqMhz1IncCopy) &&
                    InFreqMhz2Copy.Equals(i17_copy.InFreqMhz2Copy) &&
                    InFreqMhz2MinCopy.Equals(i17_copy.InFreqMhz2MinCopy) &&
                    InFreqMhz2MaxCopy.Equals(i17_copy.InFreqMhz2MaxCopy) &&
                    InFreqMhz2IncCopy.Equals(i17_copy.InFreqMhz2IncCopy);
            }
            // Stays false unless the argument was an S17RfInput whose fields all matched.
            return result;
        }
        #endregion
    }
}
