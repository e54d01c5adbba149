/*
 * Holds section 4, the DVB-C NIT table settings: an enable flag, a name, and the network ID and
 * version as integers. Each integer is kept with the minimum, maximum and increment received with
 * it. Parse creates an instance from a SectionBase, and Actualizar copies a later section's
 * parameters onto an existing one. ToXmlComplete and ToXMLCompletoValoresActuales write parameters
 * 1 to 4 back in order, and the byte variants UTF-8 encode those strings. Incoming values and
 * limits are kept exactly as read, with no range enforcement here.
 */
namespace QuanoLix.HeadendSections
{
    public class S4DvbcNitTables
    {
        public bool NitDvbcCheck { get; set; }
        /// <summary>
        /// Filled from parameter 2 together with NitDvbcIdMin, Max and Inc. With no parameter 2,
        /// all four remain 0.
        /// </summary>
        public int NitDvbcId { get; set; }
        public int NitDvbcIdMin { get; set; }
        public int NitDvbcIdMax { get; set; }
        public int NitDvbcIdInc { get; set; }
        public string NitDvbcName { get; set; }
        public int NitDvbcVersion { get; set; }
        public int NitDvbcVersionMin { get; set; }
        public int NitDvbcVersionMax { get; set; }
        public int NitDvbcVersionInc { get; set; }

        /// <summary>
        /// Integers default to 0, the flag to false and the name to an empty string. A parsed
        /// instance reports these defaults for any parameter its section lacks.
        /// </summary>
        private S4DvbcNitTables()
        {
            NitDvbcCheck = false;
            NitDvbcId = 0;
            NitDvbcIdMin = 0;
            NitDvbcIdMax = 0;
            NitDvbcIdInc = 0;
            NitDvbcName = string.Empty;
            NitDvbcVersion = 0;
            NitDvbcVersionMin = 0;
            NitDvbcVersionMax = 0;
            NitDvbcVersionInc = 0;
        }

        /// <summary>
        /// Parameters are applied in the order the section lists them. Unknown numbers are ignored,
        /// and a number that appears twice keeps the later values.
        /// </summary>
        public static S4DvbcNitTables Parse(QuanoLix.SectionBase seccion)
        {
            S4DvbcNitTables resultado = new S4DvbcNitTables();

            foreach (var p in seccion.Parameters)
            {
                switch (p.Number)
                {
                    case 1: resultado.NitDvbcCheck = p.BooleanValue; break;
                    // The value and its three limits come from one parameter. For example, a
                    // version of 3 with range 0 to 31 and step 1 stores 3, 0, 31, 1.
                    case 2: resultado.NitDvbcId = p.IntegerValue;
                        resultado.NitDvbcIdMin = p.IntegerValueMin;
                        resultado.NitDvbcIdMax = p.IntegerValueMax;
                        resultado.NitDvbcIdInc = p.IntegerValueInc;
                        break;
                    case 3: resultado.NitDvbcName = p.TextValue; break;
                    case 4: resultado.NitDvbcVersion = p.IntegerValue;
                        resultado.NitDvbcVersionMin = p.IntegerValueMin;
                        resultado.NitDvbcVersionMax = p.IntegerValueMax;
                        resultado.NitDvbcVersionInc = p.IntegerValueInc;
                        break;
                    default: break;
                }
            }

            return resultado;
        }

        /// <summary>
        /// Only parameters present in the section overwrite fields. For example, a section holding
        /// just parameter 3 changes NitDvbcName and nothing else, while a present parameter 2 or 4
        /// replaces both the value and its range.
        /// </summary>
        public void Actualizar(QuanoLix.SectionBase seccion)
        {
            foreach (var p in seccion.Parameters)
            {
                switch (p.Number)
                {
                    case 1: NitDvbcCheck = p.BooleanValue; break;
                    case 2: NitDvbcId = p.IntegerValue;
                        NitDvbcIdMin = p.IntegerValueMin;
                        NitDvbcIdMax = p.IntegerValueMax;
                        NitDvbcIdInc = p.IntegerValueInc;
                        break;
                    case 3: NitDvbcName = p.TextValue; break;
                    case 4: NitDvbcVersion = p.IntegerValue;
                        NitDvbcVersionMin = p.IntegerValueMin;
                        NitDvbcVersionMax = p.IntegerValueMax;
                        NitDvbcVersionInc = p.IntegerValueInc;
                        break;
                    default: break;
                }
            }
        }

        /// <summary>
        /// The header is "&lt;s&gt;", section number 4 and the section name, separated by carriage
        /// returns. Each parameter follows as begin, value, end, and the ID and version carry their
        /// minimum, maximum and increment.
        /// </summary>
        public string ToXmlComplete()
        {
            string resultado = "<s>\r4\rTABLAS NIT DVB-C\r";
            resultado += QuanoLix.Parameter.ParameterBeginToXml(1, "NIT DVB-C CHECK", ParameterTypes.IO);
            resultado += QuanoLix.Parameter.BooleanToXml(NitDvbcCheck);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(2, "NIT DVB-C ID", ParameterTypes.IO);
            resultado += QuanoLix.Parameter.IntegerToXml(NitDvbcId, NitDvbcIdMin, NitDvbcIdMax, NitDvbcIdInc);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(3, "NIT DVB-C NAME", ParameterTypes.IO);
            resultado += QuanoLix.Parameter.TextToXml(NitDvbcName);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(4, "NIT DVB-T VERSION", ParameterTypes.IO);
            resultado += QuanoLix.Parameter.IntegerToXml(NitDvbcVersion, NitDvbcVersionMin, NitDvbcVersionMax, NitDvbcVersionInc);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += "</s>\r";
            return resultado;
        }

        /// <summary>
        /// Same numbering as the complete form, but without parameter types or integer ranges.
        /// </summary>
        public string ToXMLCompletoValoresActuales()
        {
            string resultado = "<s>\r4\rTABLAS NIT DVB-C\r";
            resultado += QuanoLix.Parameter.ParameterBeginToXml(1, "NIT DVB-C CHECK");
            resultado += QuanoLix.Parameter.BooleanToXml(NitDvbcCheck);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(2, "NIT DVB-C ID");
            resultado += QuanoLix.Parameter.IntegerToXml(NitDvbcId);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(3, "NIT DVB-C NAME");
            resultado += QuanoLix.Parameter.TextToXml(NitDvbcName);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(4, "NIT DVB-T VERSION");
            resultado += QuanoLix.Parameter.IntegerToXml(NitDvbcVersion);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += "</s>\r";
            return resultado;
        }

        /// <summary>
        /// UTF-8 bytes of ToXmlComplete, built fresh each time.
        /// </summary>
        public byte[] ToXmlCompleteBytes()
        {
            return System.Text.Encoding.UTF8.GetBytes(ToXmlComplete());
        }

        public byte[] ToXMLCompletoValoresActualesBytes()
        {
            return System.Text.Encoding.UTF8.GetBytes(ToXMLCompletoValoresActuales());
        }
    }
}
