using System;
using System.Collections.Generic;
using System.Text;
using QuanoLix.Classes;
namespace QuanoLix.Sections
{
    /// <summary>
    /// Clase que recoge la información de la sección SECTION 26 del Programa de PLC
    /// </summary>
    public class S26FransatMux
    {
        #region Campos

        /// <summary>
        /// Position of this section's tab in display order; nothing in this class reads or sets it.
        /// </summary>
        public int OrdenVisualizacionPestaña { get; set; } // Número de la pestaña de visualización en orden

        // Estos campos permanecerán intactos una vez cargados de memoria y actualizarán los valores optenidos del FGF

        public int Multiplex { get; set; } // Actual
        public int MultiplexMin { get; set; } // Mínimo
        public int MultiplexMax { get; set; } //Máximo
        public int MultiplexInc { get; set; }
        public string MultiplexString { get; set; }
        public List<string> MultiplexOptions { get; set; }

        // Estos campos se actualizarán con los del módulo, y serán los que se irán rellenando con los del usuario

        public int MultiplexCopy { get; set; }
        public int MultiplexMinCopy { get; set; }
        public int MultiplexMaxCopy { get; set; }
        public int MultiplexIncCopy { get; set; }
        public string MultiplexStringCopy { get; set; }
        public List<string> MultiplexOptionsCopy { get; set; }
        
        #endregion

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public S26FransatMux()
        {
            // The current, limit and Copy fields start at zero, so an instance whose section has
            // no parameter 1 compares and writes as 0.
            Multiplex = 0;
            MultiplexMin = 0;
            MultiplexMax = 0;
            MultiplexInc = 0;
            MultiplexCopy = 0;
            MultiplexMinCopy = 0;
            MultiplexMaxCopy = 0;
            MultiplexIncCopy = 0;
        }

        #region Parse
        /// <summary>
        /// Busca la sección 26 en el módulo y carga sus parámetros
        /// </summary>
        /// <returns>La sección cargada o null si el módulo no la contiene</returns>
        public static S26FransatMux Parse(ModuleBase module)
        {
            // One instance is filled in place by the per-parameter overload; the ref only lets
            // that overload assign into it.
            S26FransatMux fransatMux = new S26FransatMux();
            for (int i = 0; i < module.Sections.Count; i++)
            {
                // Only the first section numbered 26 is read; any later section with the same
                // number is ignored.
                if (module.Sections[i].Number == 26)
                {
                    // Parameters are applied in list order, so a repeated parameter number
                    // overwrites the earlier one.
                    for (int j = 0; j < module.Sections[i].Parameters.Count; j++)
                        Parse(module.Sections[i].Parameters[j], ref fransatMux);
                    return fransatMux;
                }
            }
            // A null result means the module has no section 26, so callers must check for it
            // before use.
            return null;
        }

        /// <summary>
        /// Numbers other than 1 and 2 are ignored. Each case sets the working value and its Copy to
        /// the same value, so ToXml reports nothing until one of them changes.
        /// </summary>
        private static void Parse(Parameter parameter, ref S26FransatMux outS)
        {
            switch (parameter.Number)
            {
                // Parameter 1 is the integer form with its limits and step.
                case 1:
                    outS.Multiplex = parameter.IntegerValue;
                    outS.MultiplexMin = parameter.IntegerValueMin;
                    outS.MultiplexMax = parameter.IntegerValueMax;
                    outS.MultiplexInc = parameter.IntegerValueInc;
                    outS.MultiplexCopy = parameter.IntegerValue;
                    outS.MultiplexMinCopy = parameter.IntegerValueMin;
                    outS.MultiplexMaxCopy = parameter.IntegerValueMax;
                    outS.MultiplexIncCopy = parameter.IntegerValueInc;
                    break;
                // Parameter 2 is the text-list form. The options list is not copied, so
                // MultiplexOptions and MultiplexOptionsCopy hold the same list instance.
                case 2:
                    outS.MultiplexString = parameter.TextValue;
                    outS.MultiplexOptions = parameter.TextOptions;
                    outS.MultiplexStringCopy = parameter.TextValue;
                    outS.MultiplexOptionsCopy = parameter.TextOptions;
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Takes only the integer value and also sets its Copy, so ToXml afterwards reports no
        /// change for it. The text value is left alone.
        /// </summary>
        public void UpdateValues(S26FransatMux newFransatMux)
        {
            Multiplex = newFransatMux.Multiplex;
            MultiplexCopy = newFransatMux.Multiplex;
        }

        /// <summary>
        /// Copy fields are left alone, so ToXml reports any value that now differs. Module types
        /// other than these two change nothing.
        /// </summary>
        public void SetProgramValues(ModuleTypes moduleType, S26FransatMux newFransatMux)
        {
            switch (moduleType)
            {
                // The integer form sets the value together with its limits and step.
                case ModuleTypes.Fransat8000:
                    Multiplex = newFransatMux.Multiplex;
                    MultiplexMin = newFransatMux.MultiplexMin;
                    MultiplexMax = newFransatMux.MultiplexMax;
                    MultiplexInc = newFransatMux.MultiplexInc;
                    break;
                // The text form copies the options list reference, not its contents.
                case ModuleTypes.FransatD8000:
                    MultiplexOptions = newFransatMux.MultiplexOptions;
                    MultiplexString = newFransatMux.MultiplexString;
                    break;
            }
        }

        #region ToXML
        /// <summary>
        /// Método que comprueba si ha habido alguna modificación en los parámetros que contiene la sección con el valor copia de estos.
        /// </summary>
        /// <returns>Devuelve un string que contiene los parámetros de la sección donde se han producido cambios</returns>
        public string ToXml(ModuleTypes moduleType)
        {
            // Only Fransat8000 uses the integer parameter 1. Every other module type, including
            // ones SetProgramValues ignores, goes to the text parameter 2.
            switch (moduleType)
            {
                case ModuleTypes.Fransat8000:
                    // A changed value is written once. The Copy is then set, so a second call
                    // returns an empty string until the value changes again.
                    if (!(Multiplex == MultiplexCopy))
                    {
                        string xml = "<s>\r26\rFRANSAT MUX\r"; //Abrimos la sección y ponemos su identificador y el texto fijo en Front
                        xml += Parameter.ParameterBeginToXml(1, "Multiplex"); // Abrimos el parámetro
                        xml += Parameter.IntegerToXml(Multiplex); // Anade el parámetro en sí
                        xml += Parameter.ParameterEndToXml(); // Cerramos el parámetro
                        MultiplexCopy = Multiplex;
                        xml += "</s>\r"; // Cerramos la sección
                        return xml; // Devolvemos la cadena resultante donde estarán todas las opciones, finales de línea, identificadores de sección y la xml porpiamente dicha.
                    }
                    break;
                default:
                    if (MultiplexString != MultiplexStringCopy)
                    {
                        string xml = "<s>\r26\rFRANSAT MUX\r"; //Abrimos la sección y ponemos su identificador y el texto fijo en Front
                        xml += Parameter.ParameterBeginToXml(2, "Multiplex"); // Abrimos el parámetro
                        xml += Parameter.TextListToXml(MultiplexString); // Anade el parámetro en sí
                        xml += Parameter.ParameterEndToXml(); // Cerramos el parámetro
                        MultiplexStringCopy = MultiplexString; // Cuando ya ha guardado el archivo hace la misma función que en el protocolo, cambia los originales por los de la copia
                        xml += "</s>\r"; // Cerramos la sección
                        return xml; // Devolvemos la cadena resultante donde estarán todas las opciones, finales de línea, identificadores de sección y la xml porpiamente dicha.
                    }
                    break;
            }
            // An empty string means nothing changed; the byte form then is an empty array.
            return "";
        }

        // No tiene para 3er parámetro
        public string ToXmlAllCurrentValues(ModuleTypes moduleType)
        {
            // Writes the Copy values. Right after ToXml these match the current values, but edits
            // not yet passed through ToXml are left out.
            switch (moduleType)
            {
                case ModuleTypes.Fransat8000:
                    string xml = "<s>\r26\rFRANSAT MUX\r"; //Abrimos la sección y ponemos su identificador y el texto fijo en Front
                    xml += Parameter.ParameterBeginToXml(1, "Multiplex"); // Abrimos el parámetro
                    xml += Parameter.IntegerToXml(MultiplexCopy); // Anade el parámetro en sí
                    xml += Parameter.ParameterEndToXml(); // Cerramos el parámetro
                    xml += "</s>\r"; // Cerramos la sección
                    return xml;
                default:
                    string xml2 = "<s>\r26\rFRANSAT MUX\r"; //Abrimos la sección y ponemos su identificador y el texto fijo en Front
                    xml2 += Parameter.ParameterBeginToXml(2, "Multiplex"); // Abrimos el parámetro
                    xml2 += Parameter.TextListToXml(MultiplexStringCopy); // Anade el parámetro en sí
                    xml2 += Parameter.ParameterEndToXml(); // Cerramos el parámetro
                    xml2 += "</s>\r";
                    return xml2;
            }
        }
        /// <summary>
        /// Método que vuelca la totalidad de los parámetros con sus valores mínimos, máximos y actuales en una cadena XML.
        /// </summary>
        /// <returns>Devuelve un string que contiene la totalidad de los parámetros de la sección</returns>
        public string ToXmlComplete(ModuleTypes moduleType)
        {
            // The IO type together with the limits and the option list lets the receiver rebuild
            // the whole parameter, not just its value. This output uses the working values, not
            // the Copies.
            switch (moduleType)
            {
                case ModuleTypes.Fransat8000:
                    string xml = "<s>\r26\rFRANSAT MUX\r"; //Abrimos la sección y ponemos su identificador y el texto fijo en Front
                    xml += Parameter.ParameterBeginToXml(1, "Multiplex", ParameterTypes.IO); // Abrimos el parámetro
                    xml += Parameter.IntegerToXml(Multiplex, MultiplexMin, MultiplexMax, MultiplexInc); // Anade el parámetro en sí
                    xml += Parameter.ParameterEndToXml(); // Cerramos el parámetro
                    xml += "</s>\r"; // Cerramos la sección
                    return xml; // Devolvemos la cadena resultante donde estarán todas las opciones, finales de línea, identificadores de sección y la xml porpiamente dicha.
                default:
                    string xml2 = "<s>\r26\rFRANSAT MUX\r"; //Abrimos la sección y ponemos su identificador y el texto fijo en Front
                    xml2 += Parameter.ParameterBeginToXml(2, "Multiplex", ParameterTypes.IO); // Abrimos el parámetro
                    xml2 += Parameter.TextListToXml(MultiplexString, MultiplexOptions); // Anade el parámetro en sí
                    xml2 += Parameter.ParameterEndToXml(); // Cerramos el parámetro
                    xml2 += "</s>\r"; // Cerramos la sección
                    return xml2; // Devolvemos la cadena resultante donde estarán todas las opciones, finales de línea, identificadores de sección y la xml porpiamente dicha.
            }
        }

        /// <summary>
        /// The three byte forms encode the matching string as UTF-8 with no byte-order mark.
        /// </summary>
        public byte[] ToXmlBytes(ModuleTypes moduleType)
        {
            return System.Text.Encoding.UTF8.GetBytes(ToXml(moduleType));
        }
        public byte[] ToXmlAllCurrentValuesBytes(ModuleTypes moduleType)
        {
            return System.Text.Encoding.UTF8.GetBytes(ToXmlAllCurrentValues(moduleType));
        }
        public byte[] ToXmlCompleteBytes(ModuleTypes moduleType)
        {
            return System.Text.Encoding.UTF8.GetBytes(ToXmlComplete(moduleType));
        }
        #endregion

        /// <summary>
        /// Copies count as well, so two instances with the same values but different pending
        /// changes are not equal. HelperMethods does the string and list comparisons.
        /// </summary>
        public override bool Equals(object obj)
        {
            S26FransatMux other = obj as S26FransatMux;
            if (other == null)
                return false;
            return Multiplex.Equals(other.Multiplex)
                && MultiplexMin.Equals(other.MultiplexMin)
                && MultiplexMax.Equals(other.MultiplexMax)
                && MultiplexInc.Equals(other.MultiplexInc)
                && HelperMethods.StringsAreEquals(MultiplexString, other.MultiplexString)
                && HelperMethods.ListsAreEquals(MultiplexOptions, other.MultiplexOptions)
                && MultiplexCopy.Equals(other.MultiplexCopy)
                && MultiplexMinCopy.Equals(other.MultiplexMinCopy)
                && MultiplexMaxCopy.Equals(other.MultiplexMaxCopy)
                && MultiplexIncCopy.Equals(other.MultiplexIncCopy)
                && HelperMethods.StringsAreEquals(MultiplexStringCopy, other.MultiplexStringCopy)
                && HelperMethods.ListsAreEquals(MultiplexOptionsCopy, other.MultiplexOptionsCopy);
        }
    }
}
