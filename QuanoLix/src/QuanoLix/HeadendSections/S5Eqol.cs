/*
 * Holds section 5, EQOL: an enable flag and an amplifier output level, stored as a float with its
 * minimum, maximum and increment. Parse and Actualizar read parameters 1 and 2 from a SectionBase.
 * The XML writers emit them back, with the range in the complete form and the value alone in the
 * current-values form.
 */
namespace QuanoLix.HeadendSections
{
    public class S5Eqol
    {
        public bool EqolCheck { get; set; }
        public float AmpOutputLevel { get; set; }
        public float AmpOutputLevelMin { get; set; }
        public float AmpOutputLevelMax { get; set; }
        public float AmpOutputLevelInc { get; set; }

        private S5Eqol()
        {
            EqolCheck = false;
            AmpOutputLevel = 0;
            AmpOutputLevelMin = 0;
            AmpOutputLevelMax = 0;
            AmpOutputLevelInc = 0;
        }

        /// <summary>
        /// The level and its limits stay 0 when no parameter 2 is present, and other numbers are
        /// ignored. A repeated number keeps its last occurrence.
        /// </summary>
        public static S5Eqol Parse(QuanoLix.SectionBase seccion)
        {
            S5Eqol resultado = new S5Eqol();

            foreach (var p in seccion.Parameters)
            {
                switch (p.Number)
                {
                    case 1: resultado.EqolCheck = p.BooleanValue; break;
                    // All four float fields come from one parameter. For example, a level of 3.5
                    // with range 0 to 10 and step 0.5 stores 3.5, 0, 10, 0.5.
                    case 2: resultado.AmpOutputLevel = p.DecimalValue;
                        resultado.AmpOutputLevelMin = p.DecimalValueMin;
                        resultado.AmpOutputLevelMax = p.DecimalValueMax;
                        resultado.AmpOutputLevelInc = p.DecimalValueInc;
                        break;
                    default: break;
                }
            }

            return resultado;
        }

        /// <summary>
        /// Overwrites only the fields whose parameters appear; the flag and the level otherwise
        /// keep their current values.
        /// </summary>
        public void Actualizar(QuanoLix.SectionBase seccion)
        {
            foreach (var p in seccion.Parameters)
            {
                switch (p.Number)
                {
                    case 1: EqolCheck = p.BooleanValue; break;
                    case 2: AmpOutputLevel = p.DecimalValue;
                        AmpOutputLevelMin = p.DecimalValueMin;
                        AmpOutputLevelMax = p.DecimalValueMax;
                        AmpOutputLevelInc = p.DecimalValueInc;
                        break;
                    default: break;
                }
            }
        }

        /// <summary>
        /// The header is "&lt;s&gt;", section number 5 and the section name, separated by carriage
        /// returns. The level is written with its minimum, maximum and increment.
        /// </summary>
        public string ToXmlComplete()
        {
            string resultado = "<s>\r5\rEQOL\r";
            resultado += QuanoLix.Parameter.ParameterBeginToXml(1, "EQOL CHECK", ParameterTypes.IO);
            resultado += QuanoLix.Parameter.BooleanToXml(EqolCheck);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(2, "AMP OUTPUT LEVEL", ParameterTypes.IO);
            resultado += QuanoLix.Parameter.DecimalToXml(AmpOutputLevel, AmpOutputLevelMin, AmpOutputLevelMax, AmpOutputLevelInc);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += "</s>\r";
            return resultado;
        }

        /// <summary>
        /// Writes the level without its range, and the begin tags without a parameter type.
        /// </summary>
        public string ToXMLCompletoValoresActuales()
        {
            string resultado = "<s>\r5\rEQOL\r";
            resultado += QuanoLix.Parameter.ParameterBeginToXml(1, "EQOL CHECK");
            resultado += QuanoLix.Parameter.BooleanToXml(EqolCheck);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(2, "AMP OUTPUT LEVEL");
            resultado += QuanoLix.Parameter.DecimalToXml(AmpOutputLevel);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += "</s>\r";
            return resultado;
        }

        /// <summary>
        /// UTF-8 bytes of the complete XML, rebuilt per call.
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
