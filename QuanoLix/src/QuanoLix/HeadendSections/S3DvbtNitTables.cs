/*
 * Holds section 3, the DVB-T NIT table settings: an enable flag, a name and two integer settings,
 * the ID and the version. Each integer is stored with the minimum, maximum and increment that came
 * with it. Parse builds a new instance from a SectionBase, and Actualizar overwrites fields from a
 * later one. The two XML writers emit parameters 1 to 4 in order, and only the complete form
 * carries the ranges and parameter types. Values and limits are stored as received; nothing here
 * clamps a value to its range.
 */
namespace QuanoLix.HeadendSections
{
    public class S3DvbtNitTables
    {
        public bool NitDvbtCheck { get; set; }
        /// <summary>
        /// Set together with NitDvbtIdMin, Max and Inc from a single parameter 2. All four stay 0
        /// if the section has none.
        /// </summary>
        public int NitDvbtId { get; set; }
        public int NitDvbtIdMin { get; set; }
        public int NitDvbtIdMax { get; set; }
        public int NitDvbtIdInc { get; set; }
        public string NitDvbtName { get; set; }
        public int NitDvbtVersion { get; set; }
        public int NitDvbtVersionMin { get; set; }
        public int NitDvbtVersionMax { get; set; }
        public int NitDvbtVersionInc { get; set; }

        /// <summary>
        /// Every integer starts at 0. An instance parsed without parameter 2 or 4 therefore reports
        /// a range of 0 to 0 with step 0 for it.
        /// </summary>
        private S3DvbtNitTables()
        {
            NitDvbtCheck = false;
            NitDvbtId = 0;
            NitDvbtIdMin = 0;
            NitDvbtIdMax = 0;
            NitDvbtIdInc = 0;
            NitDvbtName = string.Empty;
            NitDvbtVersion = 0;
            NitDvbtVersionMin = 0;
            NitDvbtVersionMax = 0;
            NitDvbtVersionInc = 0;
        }

        /// <summary>
        /// Numbers other than 1 to 4 fall to the default branch and are ignored. A repeated number
        /// overwrites the previous values, including the range.
        /// </summary>
        public static S3DvbtNitTables Parse(QuanoLix.SectionBase seccion)
        {
            S3DvbtNitTables resultado = new S3DvbtNitTables();

            foreach (var p in seccion.Parameters)
            {
                switch (p.Number)
                {
                    case 1: resultado.NitDvbtCheck = p.BooleanValue; break;
                    // Value, minimum, maximum and increment all come from the same parameter, so
                    // they always change together. For example, an ID of 12 with range 1 to 100
                    // and step 1 is stored as 12, 1, 100, 1.
                    case 2: resultado.NitDvbtId = p.IntegerValue;
                        resultado.NitDvbtIdMin = p.IntegerValueMin;
                        resultado.NitDvbtIdMax = p.IntegerValueMax;
                        resultado.NitDvbtIdInc = p.IntegerValueInc;
                        break;
                    case 3: resultado.NitDvbtName = p.TextValue; break;
                    case 4: resultado.NitDvbtVersion = p.IntegerValue;
                        resultado.NitDvbtVersionMin = p.IntegerValueMin;
                        resultado.NitDvbtVersionMax = p.IntegerValueMax;
                        resultado.NitDvbtVersionInc = p.IntegerValueInc;
                        break;
                    default: break;
                }
            }
            return resultado;
        }

        /// <summary>
        /// Unlike Parse, this does not start from defaults. Fields whose numbers are absent from
        /// the section keep their current values, while a present integer parameter replaces its
        /// range along with its value.
        /// </summary>
        public void Actualizar(QuanoLix.SectionBase seccion)
        {
            foreach (var p in seccion.Parameters)
            {
                switch (p.Number)
                {
                    case 1: NitDvbtCheck = p.BooleanValue; break;
                    case 2: NitDvbtId = p.IntegerValue;
                        NitDvbtIdMin = p.IntegerValueMin;
                        NitDvbtIdMax = p.IntegerValueMax;
                        NitDvbtIdInc = p.IntegerValueInc;
                        break;
                    case 3: NitDvbtName = p.TextValue; break;
                    case 4: NitDvbtVersion = p.IntegerValue;
                        NitDvbtVersionMin = p.IntegerValueMin;
                        NitDvbtVersionMax = p.IntegerValueMax;
                        NitDvbtVersionInc = p.IntegerValueInc;
                        break;
                    default: break;
                }
            }
        }

        /// <summary>
        /// The header is "&lt;s&gt;", section number 3 and the section name, separated by carriage
        /// returns. Parameters follow as begin, value, end, and each integer is written with its
        /// minimum, maximum and increment.
        /// </summary>
        public string ToXmlComplete()
        {
            string resultado = "<s>\r3\rTABLAS NIT DVB-T\r";
            resultado += QuanoLix.Parameter.ParameterBeginToXml(1, "NIT DVB-T CHECK", ParameterTypes.IO);
            resultado += QuanoLix.Parameter.BooleanToXml(NitDvbtCheck);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(2, "NIT DVB-T ID", ParameterTypes.IO);
            resultado += QuanoLix.Parameter.IntegerToXml(NitDvbtId, NitDvbtIdMin, NitDvbtIdMax, NitDvbtIdInc);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(3, "NIT DVB-T NAME", ParameterTypes.IO);
            resultado += QuanoLix.Parameter.TextToXml(NitDvbtName);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(4, "NIT DVB-T VERSION", ParameterTypes.IO);
            resultado += QuanoLix.Parameter.IntegerToXml(NitDvbtVersion, NitDvbtVersionMin, NitDvbtVersionMax, NitDvbtVersionInc);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += "</s>\r";
            return resultado;
        }

        /// <summary>
        /// Current-values form: the begin tags have no parameter type, and each integer is written
        /// as the bare value without its range.
        /// </summary>
        public string ToXMLCompletoValoresActuales()
        {
            string resultado = "<s>\r3\rTABLAS NIT DVB-T\r";
            resultado += QuanoLix.Parameter.ParameterBeginToXml(1, "NIT DVB-T CHECK");
            resultado += QuanoLix.Parameter.BooleanToXml(NitDvbtCheck);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(2, "NIT DVB-T ID");
            resultado += QuanoLix.Parameter.IntegerToXml(NitDvbtId);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(3, "NIT DVB-T NAME");
            resultado += QuanoLix.Parameter.TextToXml(NitDvbtName);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(4, "NIT DVB-T VERSION");
            resultado += QuanoLix.Parameter.IntegerToXml(NitDvbtVersion);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += "</s>\r";
            return resultado;
        }

        /// <summary>
        /// UTF-8 encoding of ToXmlComplete, regenerated on each call.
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
