using System;
using System.Collections.Generic;
using System.Text;
using QuanoLix.Classes;
namespace QuanoLix.Sections
{
    /// <summary>
    /// Clase que recoge la información de la sección SECTION 27 del Programa de PLC
    /// </summary>
    public class S27Lnb
    {
        #region Campos
        /// <summary>
        /// Display-order index for the tab; this class never reads or sets it.
        /// </summary>
        public int OrdenVisualizacionPestaña;

        // Estos campos permanecerán intactos una vez cargados de memoria y actualizarán los valores optenidos del FGF
        public string LnbPolarity = string.Empty;
        /// <summary>
        /// Option lists start as null and stay null for any parameter the module does not send, and
        /// the parameter writers receive them as they are.
        /// </summary>
        public List<string> LnbPolarityOptions = null;
        public string DiseqcSatellite = string.Empty;
        public List<string> DiseqcSatelliteOptions = null;
        public string DiseqcPolarity = string.Empty;
        public List<string> DiseqcPolarityOptions = null;
        /// <summary>
        /// Input Loop and the B-side fields are read for every module type but are only written for
        /// twin modules.
        /// </summary>
        public bool InputLoop = false;
        public string LnbPolarityB = string.Empty;
        public List<string> LnbPolarityBOptions = null;
        public string DiseqcSatelliteB = string.Empty;
        public List<string> DiseqcSatelliteBOptions = null;
        public string DiseqcPolarityB = string.Empty;
        public List<string> DiseqcPolarityBOptions = null;

        // Estos campos se actualizarán con los del módulo, y serán los que se irán rellenando con los del usuario
        public string LnbPolarityCopy = string.Empty;
        public List<string> LnbPolarityOptionsCopy = null;
        public string DiseqcSatelliteCopy = string.Empty;
        public List<string> DiseqcSatelliteOptionsCopy = null;
        public string DiseqcPolarityCopy = string.Empty;
        public List<string> DiseqcPolarityOptionsCopy = null;
        public bool InputLoopCopy = false;
        public string LnbPolarityBCopy = string.Empty;
        public List<string> LnbPolarityBOptionsCopy = null;
        public string DiseqcSatelliteBCopy = string.Empty;
        public List<string> DiseqcSatelliteBOptionsCopy = null;
        public string DiseqcPolarityBCopy = string.Empty;
        public List<string> DiseqcPolarityBOptionsCopy = null;
        #endregion

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public S27Lnb()
        {
            // Repeats the field initializers, so the defaults are set twice to the same values.
            LnbPolarity = string.Empty;
            LnbPolarityOptions = null;
            DiseqcSatellite = string.Empty;
            DiseqcSatelliteOptions = null;
            DiseqcPolarity = string.Empty;
            DiseqcPolarityOptions = null;
            InputLoop = false;
            LnbPolarityB = string.Empty;
            LnbPolarityBOptions = null;
            DiseqcSatelliteB = string.Empty;
            DiseqcSatelliteBOptions = null;
            DiseqcPolarityB = string.Empty;
            DiseqcPolarityBOptions = null;
            LnbPolarityCopy = string.Empty;
            LnbPolarityOptionsCopy = null;
            DiseqcSatelliteCopy = string.Empty;
            DiseqcSatelliteOptionsCopy = null;
            DiseqcPolarityCopy = string.Empty;
            DiseqcPolarityOptionsCopy = null;
            InputLoopCopy = false;
            LnbPolarityBCopy = string.Empty;
            LnbPolarityBOptionsCopy = null;
            DiseqcSatelliteBCopy = string.Empty;
            DiseqcSatelliteBOptionsCopy = null;
            DiseqcPolarityBCopy = string.Empty;
            DiseqcPolarityBOptionsCopy = null;
        }

        #region Parse
        /// <summary>
        /// Busca la sección 27 en el módulo y carga sus parámetros
        /// </summary>
        /// <returns>La sección cargada o null si el módulo no la contiene</returns>
        public static S27Lnb Parse(ModuleBase module)
        {
            // Unlike section 26, the option lists are copied into new lists here, so the working
            // and Copy lists can be changed apart.
            S27Lnb lnb = new S27Lnb();
            for (int i = 0; i < module.Sections.Count; i++)
            {
                // Only the first section 27 counts, and a null result means the module does not
                // have it.
                if (module.Sections[i].Number == 27)
                {
                    for (int j = 0; j < module.Sections[i].Parameters.Count; j++)
                        Parse(module.Sections[i].Parameters[j], ref lnb);
                    return lnb;
                }
            }
            return null;
        }

        private static void Parse(Parameter parameter, ref S27Lnb lnb)
        {
            // Numbers 1 to 3 are the A side (or the only side), 4 is the loop flag and 5 to 7 the
            // B side. Other numbers are ignored.
            switch (parameter.Number)
            {
                case 1:
                    lnb.LnbPolarity = parameter.TextValue;
                    // new List throws ArgumentNullException if TextOptions is null, so every text
                    // parameter here must carry an option list.
                    lnb.LnbPolarityOptions = new List<string>(parameter.TextOptions);
                    lnb.LnbPolarityCopy = parameter.TextValue;
                    lnb.LnbPolarityOptionsCopy = new List<string>(parameter.TextOptions);
                    break;
                case 2:
                    lnb.DiseqcSatellite = parameter.TextValue;
                    lnb.DiseqcSatelliteOptions = new List<string>(parameter.TextOptions);
                    lnb.DiseqcSatelliteCopy = parameter.TextValue;
                    lnb.DiseqcSatelliteOptionsCopy = new List<string>(parameter.TextOptions);
                    break;
                case 3:
                    lnb.DiseqcPolarity = parameter.TextValue;
                    lnb.DiseqcPolarityOptions = new List<string>(parameter.TextOptions);
                    lnb.DiseqcPolarityCopy = parameter.TextValue;
                    lnb.DiseqcPolarityOptionsCopy = new List<string>(parameter.TextOptions);
                    break;
                // The boolean parameter has no options, so only the value and its Copy are set.
                case 4:
                    lnb.InputLoop = parameter.BooleanValue;
                    lnb.InputLoopCopy = parameter.BooleanValue;
                    break;
                case 5:
                    lnb.LnbPolarityB = parameter.TextValue;
                    lnb.LnbPolarityBOptions = new List<string>(parameter.TextOptions);
                    lnb.LnbPolarityBCopy = parameter.TextValue;
                    lnb.LnbPolarityBOptionsCopy = new List<string>(parameter.TextOptions);
                    break;
                case 6:
                    lnb.DiseqcSatelliteB = parameter.TextValue;
                    lnb.DiseqcSatelliteBOptions = new List<string>(parameter.TextOptions);
                    lnb.DiseqcSatelliteBCopy = parameter.TextValue;
                    lnb.DiseqcSatelliteBOptionsCopy = new List<string>(parameter.TextOptions);
                    break;
                case 7:
                    lnb.DiseqcPolarityB = parameter.TextValue;
                    lnb.DiseqcPolarityBOptions = new List<string>(parameter.TextOptions);
                    lnb.DiseqcPolarityBCopy = parameter.TextValue;
                    lnb.DiseqcPolarityBOptionsCopy = new List<string>(parameter.TextOptions);
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Sets the values together with their Copies, so ToXml afterwards reports no change.
        /// Option lists are left as they are.
        /// </summary>
        public void UpdateValues(ModuleTypes moduleType, S27Lnb newLnb)
        {
            LnbPolarity = newLnb.LnbPolarity;
            DiseqcSatellite = newLnb.DiseqcSatellite;
            DiseqcPolarity = newLnb.DiseqcPolarity;
            LnbPolarityCopy = newLnb.LnbPolarity;
            DiseqcSatelliteCopy = newLnb.DiseqcSatellite;
            DiseqcPolarityCopy = newLnb.DiseqcPolarity;
            // Non-twin modules keep their own loop and B-side values, whatever newLnb holds.
            if (!ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
                return;
            InputLoop = newLnb.InputLoop;
            LnbPolarityB = newLnb.LnbPolarityB;
            DiseqcSatelliteB = newLnb.DiseqcSatelliteB;
            DiseqcPolarityB = newLnb.DiseqcPolarityB;
            InputLoopCopy = newLnb.InputLoop;
            LnbPolarityBCopy = newLnb.LnbPolarityB;
            DiseqcSatelliteBCopy = newLnb.DiseqcSatelliteB;
            DiseqcPolarityBCopy = newLnb.DiseqcPolarityB;
        }

        /// <summary>
        /// Copies the options and values by reference and leaves the Copies alone, so the next
        /// ToXml writes every field that now differs.
        /// </summary>
        public void SetProgramValues(ModuleTypes moduleType, S27Lnb newExtended)
        {
            // Each option list is set before its value, keeping each value next to the list it is
            // picked from.
            LnbPolarityOptions = newExtended.LnbPolarityOptions;
            LnbPolarity = newExtended.LnbPolarity;
            DiseqcSatelliteOptions = newExtended.DiseqcSatelliteOptions;
            DiseqcSatellite = newExtended.DiseqcSatellite;
            DiseqcPolarityOptions = newExtended.DiseqcPolarityOptions;
            DiseqcPolarity = newExtended.DiseqcPolarity;
            // Same twin check as UpdateValues; non-twin modules leave the loop and B side
            // untouched.
            if (!ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
                return;
            InputLoop = newExtended.InputLoop;
            LnbPolarityBOptions = newExtended.LnbPolarityBOptions;
            LnbPolarityB = newExtended.LnbPolarityB;
            DiseqcSatelliteBOptions = newExtended.DiseqcSatelliteBOptions;
            DiseqcSatelliteB = newExtended.DiseqcSatelliteB;
            DiseqcPolarityBOptions = newExtended.DiseqcPolarityBOptions;
            DiseqcPolarityB = newExtended.DiseqcPolarityB;
        }

        #region ToXML
        /// <summary>
        /// Método que comprueba si ha habido alguna modificación en los parámetros que contiene la sección con el valor copia de estos.
        /// </summary>
        /// <returns>Devuelve un string que contiene los parámetros de la sección donde se han producido cambios</returns>
        public string ToXml(ModuleTypes tipoEquipo)
        {
            // The outer check looks at the B side on every module type. The inner twin check
            // decides whether B parameters are actually written.
            if (LnbPolarity != LnbPolarityCopy || DiseqcSatellite != DiseqcSatelliteCopy || DiseqcPolarity != DiseqcPolarityCopy || InputLoop != InputLoopCopy || LnbPolarityB != LnbPolarityBCopy || DiseqcSatelliteB != DiseqcSatelliteBCopy || DiseqcPolarityB != DiseqcPolarityBCopy)
            {
                // Each changed parameter is added in number order and its Copy is set right away,
                // so repeating the call returns an empty string.
                string xml = "<s>\r27\rLNB\r"; //Abrimos la sección y ponemos su identificador y el texto fijo en Front
                // Se asigna el nuevo valor al anterior comprobando si realmente ha cambiado de uno a otro
                if (LnbPolarity != LnbPolarityCopy)
                {
                    xml += Parameter.ParameterBeginToXml(1, "LNB Polarity"); // Abrimos el parámetro
                    xml += Parameter.TextListToXml(LnbPolarity); // Anade el parámetro en sí
                    xml += Parameter.ParameterEndToXml(); // Cerramos el parámetro
                    LnbPolarityCopy = LnbPolarity; // Cuando ya ha guardado el archivo hace la misma función que en el protocolo, cambia los originales por los de la copia
                }
                if (DiseqcSatellite != DiseqcSatelliteCopy)
                {
                    xml += Parameter.ParameterBeginToXml(2, "DiSEqC-Satellite"); // Abrimos el parámetro
                    xml += Parameter.TextListToXml(DiseqcSatellite); // Anade el parámetro en sí
                    xml += Parameter.ParameterEndToXml(); // Cerramos el parámetro
                    DiseqcSatelliteCopy = DiseqcSatellite; // Cuando ya ha guardado el archivo hace la misma función que en el protocolo, cambia los originales por los de la copia
                }
                if (DiseqcPolarity != DiseqcPolarityCopy)
                {
                    xml += Parameter.ParameterBeginToXml(3, "DiSEqC-Polarity"); // Abrimos el parámetro
                    xml += Parameter.TextListToXml(DiseqcPolarity); // Anade el parámetro en sí
                    xml += Parameter.ParameterEndToXml(); // Cerramos el parámetro
                    DiseqcPolarityCopy = DiseqcPolarity; // Cuando ya ha guardado el archivo hace la misma función que en el protocolo, cambia los originales por los de la copia
                }
                // B-side parameters are only written, and their Copies only updated, on twin
                // modules.
                if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                {
                    if (InputLoop != InputLoopCopy)
                    {
                        xml += Parameter.ParameterBeginToXml(4, "Input Loop"); // Abrimos el parámetro
                        xml += Parameter.BooleanToXml(InputLoop); // Anade el parámetro en sí
                        xml += Parameter.ParameterEndToXml(); // Cerramos el parámetro
                        InputLoopCopy = InputLoop; // Cuando ya ha guardado el archivo hace la misma función que en el protocolo, cambia los originales por los de la copia
                    }
                    if (LnbPolarityB != LnbPolarityBCopy)
                    {
                        // These change and current-value labels differ from the "A> "/"B> " labels
                        // used by ToXmlComplete for the same numbers.
                        xml += Parameter.ParameterBeginToXml(5, "B>LNB Polarity"); // Abrimos el parámetro
                        xml += Parameter.TextListToXml(LnbPolarityB); // Anade el parámetro en sí
                        xml += Parameter.ParameterEndToXml(); // Cerramos el parámetro
                        LnbPolarityBCopy = LnbPolarityB; // Cuando ya ha guardado el archivo hace la misma función que en el protocolo, cambia los originales por los de la copia
                    }
                    if (DiseqcSatelliteB != DiseqcSatelliteBCopy)
                    {
                        xml += Parameter.ParameterBeginToXml(6, "DiSEqC-Satellite"); // Abrimos el parámetro
                        xml += Parameter.TextListToXml(DiseqcSatelliteB); // Anade el parámetro en sí
                        xml += Parameter.ParameterEndToXml(); // Cerramos el parámetro
                        DiseqcSatelliteBCopy = DiseqcSatelliteB; // Cuando ya ha guardado el archivo hace la misma función que en el protocolo, cambia los originales por los de la copia
                    }
                    if (DiseqcPolarityB != DiseqcPolarityBCopy)
                    {
                        xml += Parameter.ParameterBeginToXml(7, "DiSEqC-Polarity"); // Abrimos el parámetro
                        xml += Parameter.TextListToXml(DiseqcPolarityB); // Anade el parámetro en sí
                        xml += Parameter.ParameterEndToXml(); // Cerramos el parámetro
                        DiseqcPolarityBCopy = DiseqcPolarityB; // Cuando ya ha guardado el archivo hace la misma función que en el protocolo, cambia los originales por los de la copia
                    }
                }
                xml += "</s>\r"; // Cerramos la sección
                return xml; // Devolvemos la cadena resultante donde estarán todas las opciones, finales de línea, identificadores de sección y la xml porpiamente dicha.
            }
            // An empty string means no parameter differs from its Copy.
            return "";
        }
        /// <summary>
        /// Método que vuelca la totalidad de los parámetros con sus valores actuales en una cadena XML.
        /// </summary>
        /// <returns>Devuelve un string que contiene la totalidad de los parámetros de la sección</returns>
        public string ToXmlAllCurrentValues(ModuleTypes tipoEquipo)
        {
            // Writes the Copy values, so edits not yet passed through ToXml are not included.
            string xml = "<s>\r27\rLNB\r"; //Abrimos la sección y ponemos su identificador y el texto fijo en Front
            xml += Parameter.ParameterBeginToXml(1, "LNB Polarity"); // Abrimos el parámetro
            xml += Parameter.TextListToXml(LnbPolarityCopy); // Anade el parámetro en sí
            xml += Parameter.ParameterEndToXml(); // Cerramos el parámetro
            xml += Parameter.ParameterBeginToXml(2, "DiSEqC-Satellite"); // Abrimos el parámetro
            xml += Parameter.TextListToXml(DiseqcSatelliteCopy); // Anade el parámetro en sí
            xml += Parameter.ParameterEndToXml(); // Cerramos el parámetro
            xml += Parameter.ParameterBeginToXml(3, "DiSEqC-Polarity"); // Abrimos el parámetro
            xml += Parameter.TextListToXml(DiseqcPolarityCopy); // Anade el parámetro en sí
            xml += Parameter.ParameterEndToXml(); // Cerramos el parámetro
            // Non-twin output stops at parameter 3.
            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
            {
                xml += Parameter.ParameterBeginToXml(4, "Input Loop"); // Abrimos el parámetro
                xml += Parameter.BooleanToXml(InputLoopCopy); // Anade el parámetro en sí
                xml += Parameter.ParameterEndToXml(); // Cerramos el parámetro
                xml += Parameter.ParameterBeginToXml(5, "B>LNB Polarity"); // Abrimos el parámetro
                xml += Parameter.TextListToXml(LnbPolarityBCopy); // Anade el parámetro en sí
                xml += Parameter.ParameterEndToXml(); // Cerramos el parámetro
                xml += Parameter.ParameterBeginToXml(6, "DiSEqC-Satellite"); // Abrimos el parámetro
                xml += Parameter.TextListToXml(DiseqcSatelliteBCopy); // Anade el parámetro en sí
                xml += Parameter.ParameterEndToXml(); // Cerramos el parámetro
                xml += Parameter.ParameterBeginToXml(7, "DiSEqC-Polarity"); // Abrimos el parámetro
                xml += Parameter.TextListToXml(DiseqcPolarityBCopy); // Anade el parámetro en sí
                xml += Parameter.ParameterEndToXml(); // Cerramos el parámetro
            }
            xml += "</s>\r"; // Cerramos la sección
            return xml; // Devolvemos la cadena resultante donde estarán todas las opciones, finales de línea, identificadores de sección y la xml porpiamente dicha.
        }
        /// <summary>
        /// Método que vuelca la totalidad de los parámetros con sus valores mínimos, máximos y actuales en una cadena XML.
        /// </summary>
        /// <returns>Devuelve un string que contiene la totalidad de los parámetros de la sección</returns>
        public string ToXmlComplete(ModuleTypes tipoEquipo)
        {
            // Writes the working values with their option lists, not the Copies. A null option
            // list is passed to TextListToXml as it is.
            string xml = "<s>\r27\rLNB\r"; //Abrimos la sección y ponemos su identificador y el texto fijo en Front
            // Twin modules get labels marked "A> " for side A; single modules keep the plain
            // labels.
            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                xml += Parameter.ParameterBeginToXml(1, "A> LNB Polarity", ParameterTypes.IO); // Abrimos el parámetro
            else
                xml += Parameter.ParameterBeginToXml(1, "LNB Polarity", ParameterTypes.IO); // Abrimos el parámetro
            xml += Parameter.TextListToXml(LnbPolarity, LnbPolarityOptions); // Anade el parámetro en sí
            xml += Parameter.ParameterEndToXml(); // Cerramos el parámetro
            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                xml += Parameter.ParameterBeginToXml(2, "A> DiSEqC Sat", ParameterTypes.IO); // Abrimos el parámetro
            else
                xml += Parameter.ParameterBeginToXml(2, "DiSEqC-Satellite", ParameterTypes.IO); // Abrimos el parámetro
            xml += Parameter.TextListToXml(DiseqcSatellite, DiseqcSatelliteOptions); // Anade el parámetro en sí
            xml += Parameter.ParameterEndToXml(); // Cerramos el parámetro
            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                xml += Parameter.ParameterBeginToXml(3, "A> DiSEqC Pol", ParameterTypes.IO); // Abrimos el parámetro
            else
                xml += Parameter.ParameterBeginToXml(3, "DiSEqC-Polarity", ParameterTypes.IO); // Abrimos el parámetro
            xml += Parameter.TextListToXml(DiseqcPolarity, DiseqcPolarityOptions); // Anade el parámetro en sí
            xml += Parameter.ParameterEndToXml(); // Cerramos el parámetro
            // Parameters 4 to 7 only exist on twin modules, matching the Parse numbering.
            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
            {
                xml += Parameter.ParameterBeginToXml(4, "Input Loop", ParameterTypes.IO); // Abrimos el parámetro
                xml += Parameter.BooleanToXml(InputLoop); // Anade el parámetro en sí
                xml += Parameter.ParameterEndToXml(); // Cerramos el parámetro
                xml += Parameter.ParameterBeginToXml(5, "B> LNB Polarity", ParameterTypes.IO); // Abrimos el parámetro
                xml += Parameter.TextListToXml(LnbPolarityB, LnbPolarityBOptions); // Anade el parámetro en sí
                xml += Parameter.ParameterEndToXml(); // Cerramos el parámetro
                xml += Parameter.ParameterBeginToXml(6, "B> DiSEqC Sat", ParameterTypes.IO); // Abrimos el parámetro
                xml += Parameter.TextListToXml(DiseqcSatelliteB, DiseqcSatelliteBOptions); // Anade el parámetro en sí
                xml += Parameter.ParameterEndToXml(); // Cerramos el parámetro
                xml += Parameter.ParameterBeginToXml(7, "B> DiSEqC Pol", ParameterTypes.IO); // Abrimos el parámetro
                xml += Parameter.TextListToXml(DiseqcPolarityB, DiseqcPolarityBOptions); // Anade el parámetro en sí
                xml += Parameter.ParameterEndToXml(); // Cerramos el parámetro
            }
            xml += "</s>\r"; // Cerramos la sección
            return xml; // Devolvemos la cadena resultante donde estarán todas las opciones, finales de línea, identificadores de sección y la xml porpiamente dicha.
        }

        /// <summary>
        /// UTF-8 bytes of ToXml. Calling this also updates the Copies the same way ToXml does.
        /// </summary>
        public byte[] ToXmlBytes(ModuleTypes tipoEquipo)
        {
            return System.Text.Encoding.UTF8.GetBytes(ToXml(tipoEquipo));
        }
        public byte[] ToXmlAllCurrentValuesBytes(ModuleTypes tipoEquipo)
        {
            return System.Text.Encoding.UTF8.GetBytes(ToXmlAllCurrentValues(tipoEquipo));
        }
        public byte[] ToXmlCompleteBytes(ModuleTypes tipoEquipo)
        {
            return System.Text.Encoding.UTF8.GetBytes(ToXmlComplete(tipoEquipo));
        }
        #endregion

        /// <summary>
        /// Compares every value, option list and Copy through HelperMethods, so pending changes
        /// make two otherwise equal instances differ.
        /// </summary>
        public override bool Equals(object obj)
        {
            S27Lnb other = obj as S27Lnb;
            if (other == null)
                return false;
            return HelperMethods.StringsAreEquals(LnbPolarity, other.LnbPolarity)
                && HelperMethods.ListsAreEquals(LnbPolarityOptions, other.LnbPolarityOptions)
                && HelperMethods.StringsAreEquals(DiseqcSatellite, other.DiseqcSatellite)
                && HelperMethods.ListsAreEquals(DiseqcSatelliteOptions, other.DiseqcSatelliteOptions)
                && HelperMethods.StringsAreEquals(DiseqcPolarity, other.DiseqcPolarity)
                && HelperMethods.ListsAreEquals(DiseqcPolarityOptions, other.DiseqcPolarityOptions)
                && InputLoop.Equals(other.InputLoop)
                && HelperMethods.StringsAreEquals(LnbPolarityB, other.LnbPolarityB)
                && HelperMethods.ListsAreEquals(LnbPolarityBOptions, other.LnbPolarityBOptions)
                && HelperMethods.StringsAreEquals(DiseqcSatelliteB, other.DiseqcSatelliteB)
                && HelperMethods.ListsAreEquals(DiseqcSatelliteBOptions, other.DiseqcSatelliteBOptions)
                && HelperMethods.StringsAreEquals(DiseqcPolarityB, other.DiseqcPolarityB)
                && HelperMethods.ListsAreEquals(DiseqcPolarityBOptions, other.DiseqcPolarityBOptions)
                && HelperMethods.StringsAreEquals(LnbPolarityCopy, other.LnbPolarityCopy)
                && HelperMethods.ListsAreEquals(LnbPolarityOptionsCopy, other.LnbPolarityOptionsCopy)
                && HelperMethods.StringsAreEquals(DiseqcSatelliteCopy, other.DiseqcSatelliteCopy)
                && HelperMethods.ListsAreEquals(DiseqcSatelliteOptionsCopy, other.DiseqcSatelliteOptionsCopy)
                && HelperMethods.StringsAreEquals(DiseqcPolarityCopy, other.DiseqcPolarityCopy)
                && HelperMethods.ListsAreEquals(DiseqcPolarityOptionsCopy, other.DiseqcPolarityOptionsCopy)
                && InputLoopCopy.Equals(other.InputLoopCopy)
                && HelperMethods.StringsAreEquals(LnbPolarityBCopy, other.LnbPolarityBCopy)
                && HelperMethods.ListsAreEquals(LnbPolarityBOptionsCopy, other.LnbPolarityBOptionsCopy)
                && HelperMethods.StringsAreEquals(DiseqcSatelliteBCopy, other.DiseqcSatelliteBCopy)
                && HelperMethods.ListsAreEquals(DiseqcSatelliteBOptionsCopy, other.DiseqcSatelliteBOptionsCopy)
                && HelperMethods.StringsAreEquals(DiseqcPolarityBCopy, other.DiseqcPolarityBCopy)
                && HelperMethods.ListsAreEquals(DiseqcPolarityBOptionsCopy, other.DiseqcPolarityBOptionsCopy);
        }
    }
}
