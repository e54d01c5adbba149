using QuanoLix.Classes;

namespace QuanoLix.Sections
{
    /// <summary>
    /// Guarda la información del fichero de shadow relacionada con las estadísticas de las comunicaciones entre módulos.
    /// Los comentarios se corresponden con los de la transparencia 48 del fichero Git8000 TIP 213.
    /// </summary>
    public class S01ComStat
    {
        #region Properties

        /// <summary>
        /// Orden de la pestaña.
        /// </summary>
        public int OrdenVisualizacionPestaña { get; set; }

        /// <summary>
        /// Estado de las comunicaciones en binario.
        /// </summary>
        public string StatCode { get; set; }

        /// <summary>
        /// Estado de las comunicaciones en una cadena.
        /// </summary>
        public string StatString { get; set; }


        /// <summary>
        /// Estado de las comunicaciones en binario, opción de envío a autoservicio.
        /// </summary>
        public string StatCodeCopy { get; set; }

        /// <summary>
        /// Estado de las comunicaciones en una cadena, opción de envío a autoservicio.
        /// </summary>
        public string StatStringCopy { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// OrdenVisualizacionPestaña is not set here, so it stays 0. Parse, ToXml and Equals never
        /// use it.
        /// </summary>
        private S01ComStat()
        {
            StatCode = string.Empty;
            StatString = string.Empty;

            StatCodeCopy = string.Empty;
            StatStringCopy = string.Empty;
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Crea un objeto S01ComStat con toda la información del fichero de sombras de las comunicaciones de un módulo.
        /// </summary>
        /// <param name="module">Módulo cuya información sobre las comunicaciones se guardará en el objeto S01ComStat.</param>
        /// <returns>Un objeto S01ComStat con el campo com actualizado-</returns>
        public static S01ComStat Parse(ModuleBase module)
        {
            S01ComStat com = new S01ComStat();

            // Only the first section numbered 1 is read.
            for (int i = 0; i < module.Sections.Count; i++)
            {
                if (module.Sections[i].Number == 1)
                {
                    for (int j = 0; j < module.Sections[i].Parameters.Count; j++)
                        Parse(module.Sections[i].Parameters[j], ref com);
                    // Returns as soon as that section has been read, so any later section numbered
                    // 1 is ignored.
                    return com;
                }
            }
            // No section numbered 1 gives null rather than an empty object, so callers must check
            // for it.
            return null;
        }

        private static void Parse(Parameter parameter, ref S01ComStat com)
        {
            // Parameter numbers other than 1 and 2 are ignored. If a number repeats, the last
            // occurrence wins.
            switch (parameter.Number)
            {
                case 1:
                    com.StatCode = parameter.TextValue;
                    com.StatCodeCopy = parameter.TextValue;
                    break;
                case 2:
                    com.StatString = parameter.TextValue;
                    com.StatStringCopy = parameter.TextValue;
                    break;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Convierte la información de las comunicaciones de un módulo de la Logíca Programable a XML.
        /// </summary>
        /// <returns>Información de las comunicaciones en formato XML.</returns>
        public string ToXml()
        {
            // The section number 1 and parameter numbers 1 and 2 match those read in Parse.
            string xml = "<s>\r1\rCOMSTAT\r"; //Datos iniciales del XML

            //Datos del XML específicos del tipo S01ComStat que se está tratando
            xml += Parameter.ParameterBeginToXml(1, "STAT CODE");
            xml += Parameter.TextToXml(StatCode);
            xml += Parameter.ParameterEndToXml();
            xml += Parameter.ParameterBeginToXml(2, "STAT STRING");
            xml += Parameter.TextToXml(StatString);
            xml += Parameter.ParameterEndToXml();

            xml += "</s>\r"; //Final del XML                         
            return xml;
        }

        /// <summary>
        /// Indica si el objeto S01ComStat actual es igual a otro objeto.
        /// </summary>
        /// <param name="obj">Objeto que se comparará con el objeto S01ComStat actual..</param>
        /// <returns>True si los objetos son iguales, en caso contrario false.</returns>
        public override bool Equals(object obj)
        {
            bool areEquals = false;
            S01ComStat com = obj as S01ComStat;

            if (com != null)
            {
                // The Copy fields are compared as well, so objects that differ only there are not
                // equal.
                areEquals = HelperMethods.StringsAreEquals(StatCode, com.StatCode) &&
                            HelperMethods.StringsAreEquals(StatString, com.StatString) &&

                            HelperMethods.StringsAreEquals(StatCodeCopy, com.StatCodeCopy) &&
                            HelperMethods.StringsAreEquals(StatStringCopy, com.StatStringCopy);
            }
            return areEquals;
        }

        #endregion
    }
}
