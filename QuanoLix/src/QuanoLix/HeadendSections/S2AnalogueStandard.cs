/*
 * Holds section 2, the analogue standard: an enable flag and the selected standard with its list
 * of options. Parse builds a new instance from a SectionBase by parameter number, and Actualizar
 * applies a later section onto an existing one. The XML methods write the same numbers 1 and 2
 * back, either with types and options or with current values only.
 */
using System.Collections.Generic;

namespace QuanoLix.HeadendSections
{
    public class S2AnalogueStandard
    {
        public bool StandardCheck { get; set; }
        public string Standard { get; set; }
        public List<string> StandardOptions { get; set; }

        private S2AnalogueStandard()
        {
            StandardCheck = false;
            Standard = string.Empty;
            StandardOptions = null;
        }

        /// <summary>
        /// Missing parameters keep the defaults: false, an empty string and null options. Unknown
        /// numbers are skipped, and a repeated number overwrites the earlier one.
        /// </summary>
        public static S2AnalogueStandard Parse(QuanoLix.SectionBase seccion)
        {
            S2AnalogueStandard resultado = new S2AnalogueStandard();

            foreach (var p in seccion.Parameters)
            {
                switch (p.Number)
                {
                    case 1: resultado.StandardCheck = p.BooleanValue; break;
                    // Always replaces StandardOptions with a new copy of TextOptions, which must
                    // not be null. Empty input yields an empty list.
                    case 2: resultado.Standard = p.TextValue;
                        resultado.StandardOptions = new List<string>();
                        foreach (var ctv in p.TextOptions)
                            resultado.StandardOptions.Add(ctv);
                        break;
                    default: break;
                }
            }

            return resultado;
        }

        /// <summary>
        /// Fields whose parameters are absent from the section keep their current values instead of
        /// returning to defaults.
        /// </summary>
        public void Actualizar(QuanoLix.SectionBase seccion)
        {
            foreach (var p in seccion.Parameters)
            {
                switch (p.Number)
                {
                    case 1: StandardCheck = p.BooleanValue; break;
                    case 2: Standard = p.TextValue;
                        // Only a non-empty option list replaces the stored one. An update that
                        // carries just a value keeps the earlier choices.
                        if (p.TextOptions.Count > 0)
                        {
                            StandardOptions = new List<string>();
                            foreach (var ctv in p.TextOptions)
                                StandardOptions.Add(ctv);
                        }
                        break;
                    default: break;
                }
            }
        }

        public string ToXmlComplete()
        {
            string resultado = "<s>\r2\rSTANDARD ANALOGICO\r";
            resultado += QuanoLix.Parameter.ParameterBeginToXml(1, "STANDARD CHECK", ParameterTypes.IO);
            resultado += QuanoLix.Parameter.BooleanToXml(StandardCheck);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(2, "STANDARD", ParameterTypes.IO);
            resultado += QuanoLix.Parameter.TextListToXml(Standard, StandardOptions);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += "</s>\r";
            return resultado;
        }

        /// <summary>
        /// Current-values form: the begin tags have no parameter types, and only the selected
        /// Standard is written, without its option list.
        /// </summary>
        public string ToXMLCompletoValoresActuales()
        {
            string resultado = "<s>\r2\rSTANDARD ANALOGICO\r";
            resultado += QuanoLix.Parameter.ParameterBeginToXml(1, "STANDARD CHECK");
            resultado += QuanoLix.Parameter.BooleanToXml(StandardCheck);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += QuanoLix.Parameter.ParameterBeginToXml(2, "STANDARD");
            resultado += QuanoLix.Parameter.TextListToXml(Standard);
            resultado += QuanoLix.Parameter.ParameterEndToXml();
            resultado += "</s>\r";
            return resultado;
        }

        /// <summary>
        /// UTF-8 bytes of the complete XML, regenerated on each call.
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
