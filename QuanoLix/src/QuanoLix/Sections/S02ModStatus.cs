using System;
using QuanoLix.Classes;

namespace QuanoLix.Sections
{
    /// <summary>
    /// Guarda la información del fichero de shadow relacionada con el estado de un módulo de la Lógica programable.
    /// Los comentarios se corresponden con los de la transparencia 49 del fichero Git8000 TIP 213.
    /// </summary>
    public class S02ModStatus
    {
        #region Properties

        /// <summary>
        /// Orden de la pestaña.
        /// </summary>
        public int OrdenVisualizacionPestaña { get; set; }

        /// <summary>
        /// Estado de los LED's en binario.
        /// </summary>
        public string Leds { get; set; }

        /// <summary>
        /// Estado del Sps de la Lógica programable en binario, únicamente Ecu.
        /// </summary>
        public string SpsStatus { get; set; }

        /// <summary>
        /// Temperatura actual del módulo en grados a excepción de Tdm, TdmCi, Sdm, SdmCi y SdmMg.
        /// </summary>
        public string Temperature { get; set; }

        /// <summary>
        /// Código en binario de la alarma producida en el módulo.
        /// </summary>
        public string AlarmCode { get; set; }

        /// <summary>
        /// Indica si los parámetros generales y adicionales se han alterado con respecto a los del sistema.
        /// </summary>
        public bool ParamsModified { get; set; }

        /// <summary>
        /// Alarma producida en el módulo en una cadena.
        /// </summary>
        public string AlarmString { get; set; }

        /// <summary>
        /// Código en binario del log producido en el módulo.
        /// </summary>
        public string LogCode { get; set; }


        /// <summary>
        /// Estado de los LED's en binario, opción de envío a autoservicio.
        /// </summary>
        public string LedsCopy { get; set; }

        /// <summary>
        /// Estado del Sps de la Lógica programable en binario, opción de envío a autoservicio, únicamente Ecu.
        /// </summary>
        public string SpsStatusCopy { get; set; }

        /// <summary>
        /// Temperatura actual del módulo en grados, opción de envío a autoservicio.
        /// </summary>
        public string TemperatureCopy { get; set; }

        /// <summary>
        /// Código en binario de la alarma producida en el módulo, opción de envío a autoservicio.
        /// </summary>
        public string AlarmCodeCopy { get; set; }

        /// <summary>
        /// Indica si los parámetros generales y adicionales se han alterado con respecto a los del sistema, opción de envío a autoservicio.
        /// </summary>
        public bool ParamsModifiedCopy { get; set; }

        /// <summary>
        /// Alarma producida en el módulo en una cadena, opción de envío a autoservicio.
        /// </summary>
        public string AlarmStringCopy { get; set; }

        /// <summary>
        /// Código en binario del log producido en el módulo, opción de envío a autoservicio.
        /// </summary>
        public string LogCodeCopy { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// ParamsModified starts false and the strings start empty. OrdenVisualizacionPestaña is
        /// not set, stays 0, and is never used by Parse, ToXml or Equals.
        /// </summary>
        private S02ModStatus()
        {
            Leds = string.Empty;
            SpsStatus = string.Empty;
            Temperature = string.Empty;
            AlarmCode = string.Empty;
            ParamsModified = false;
            AlarmString = string.Empty;
            LogCode = string.Empty;

            LedsCopy = string.Empty;
            SpsStatusCopy = string.Empty;
            TemperatureCopy = string.Empty;
            AlarmCodeCopy = string.Empty;
            ParamsModifiedCopy = false;
            AlarmStringCopy = string.Empty;
            LogCodeCopy = string.Empty;
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Crea un objeto S02ModStatus con toda la información del fichero de sombras del estado de las comunicaciones de un módulo.
        /// </summary>
        /// <param name="module">Módulo cuya información sobre su estado se guardará en el objeto S02ModStatus.</param>
        /// <returns>Un objeto S02ModStatus con el campo mod actualizado.</returns>
        public static S02ModStatus Parse(ModuleBase module)
        {
            S02ModStatus mod = new S02ModStatus();

            // Only the first section numbered 2 is read, and the method returns as soon as it is
            // done.
            for (int i = 0; i < module.Sections.Count; i++)
            {
                if (module.Sections[i].Number == 2)
                {
                    for (int j = 0; j < module.Sections[i].Parameters.Count; j++)
                        Parse(module.Sections[i].Parameters[j], ref mod);
                    return mod;
                }
            }
            // No section numbered 2 gives null, so callers must check before calling ToXml.
            return null;
        }

        private static void Parse(Parameter parameter, ref S02ModStatus mod)
        {
            // Parameter 5 is read as a boolean and the rest as text. Numbers outside 1 to 7 are
            // ignored, and a repeated number keeps its last value.
            switch (parameter.Number)
            {
                case 1:
                    mod.Leds = parameter.TextValue;
                    mod.LedsCopy = parameter.TextValue;
                    break;
                case 2:
                    mod.SpsStatus = parameter.TextValue;
                    mod.SpsStatusCopy = parameter.TextValue;
                    break;
                case 3:
                    mod.Temperature = parameter.TextValue;
                    mod.TemperatureCopy = parameter.TextValue;
                    break;
                case 4:
                    mod.AlarmCode = parameter.TextValue;
                    mod.AlarmCodeCopy = parameter.TextValue;
                    break;
                case 5:
                    mod.ParamsModified = parameter.BooleanValue;
                    mod.ParamsModifiedCopy = parameter.BooleanValue;
                    break;
                case 6:
                    mod.AlarmString = parameter.TextValue;
                    mod.AlarmStringCopy = parameter.TextValue;
                    break;
                case 7:
                    mod.LogCode = parameter.TextValue;
                    mod.LogCodeCopy = parameter.TextValue;
                    break;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Convierte la información del estado de un módulo de la Logíca Programable a XML en función del tipo de módulo.
        /// </summary>
        /// <param name="tipoequipo">Tipo del módulo.</param>
        /// <returns>Información del estado en formato XML.</returns>
        public string ToXml(ModuleTypes tipoequipo)
        {
            // The module type decides which parameters appear. Skipped parameters leave gaps
            // rather than renumbering the rest. For example, an Ecu8000 gives 1 to 7, while an
            // Sdm8000 gives 1, 4, 5, 6 and 7.
            string xml = "<s>\r2\rMODSTATUS\r"; //Datos iniciales del XML

            //Datos del XML específicos del tipo S02ModStatus que se está tratando
            xml += Parameter.ParameterBeginToXml(1, "LEDS");
            xml += Parameter.TextToXml(Leds);
            xml += Parameter.ParameterEndToXml();
            // Sps Status, únicamente para Ecu
            if (tipoequipo == ModuleTypes.Ecu8000)
            {
                // Only Ecu8000 gets parameter 2 here. ToXmlComplete also writes it for Lpu8000,
                // LpuEth8000, Mcu8000 and McuEth8000.
                xml += Parameter.ParameterBeginToXml(2, "SPS STATUS");
                xml += Parameter.TextToXml(SpsStatus);
                xml += Parameter.ParameterEndToXml();
            }
            //Temperatura equipo, no es válido para Tdm, Tdm Ci, Sdm, Sdm Ci ni Sdm Mg
            if (tipoequipo != ModuleTypes.Tdm8000 &&
                tipoequipo != ModuleTypes.TdmCi8000 &&
                tipoequipo != ModuleTypes.Sdm8000 &&
                tipoequipo != ModuleTypes.SdmCi8000 &&
                tipoequipo != ModuleTypes.SdmMg8000)
            {
                // Left out for the same five Tdm and Sdm types that ToXmlComplete excludes.
                xml += Parameter.ParameterBeginToXml(3, "TEMPERATURE");
                xml += Parameter.TextToXml(Temperature);
                xml += Parameter.ParameterEndToXml();
            }

            xml += Parameter.ParameterBeginToXml(4, "ALARM CODE");
            xml += Parameter.TextToXml(AlarmCode);
            xml += Parameter.ParameterEndToXml();
            xml += Parameter.ParameterBeginToXml(5, "PARAMS MODIFIED");
            // Written as a boolean, matching the BooleanValue that Parse reads for parameter 5.
            xml += Parameter.BooleanToXml(ParamsModified);
            xml += Parameter.ParameterEndToXml();
            xml += Parameter.ParameterBeginToXml(6, "ALARM STRING");
            xml += Parameter.TextToXml(AlarmString);
            xml += Parameter.ParameterEndToXml();
            xml += Parameter.ParameterBeginToXml(7, "LOG CODE");
            xml += Parameter.TextToXml(LogCode);
            xml += Parameter.ParameterEndToXml();

            xml += "</s>\r"; //Final del XML S02ModStatus
            return xml;
        }

        /// <summary>
        /// Convierte de forma completa la información del estado de un módulo de la Logíca Programable a XML en función del tipo de módulo.
        /// </summary>
        /// <param name="tipoequipo">Tipo del módulo.</param>
        /// <returns>Información del estado de forma completa en formato XML.</returns>
        public string ToXmlComplete(ModuleTypes tipoequipo)
        {
            // The header matches ToXml. The body differs in two ways: every parameter passes
            // ParameterTypes.O, and the SPS parameter covers five module types instead of one.
            string xml = "<s>\r2\rMODSTATUS\r"; //Datos iniciales del XML

            //Datos del XML específicos del tipo S02ModStatus que se está tratando
            xml += Parameter.ParameterBeginToXml(1, "LEDS", ParameterTypes.O);
            xml += Parameter.TextToXml(Leds);
            xml += Parameter.ParameterEndToXml();
            // Sps Status, únicamente para algunos módulos
            if (tipoequipo == ModuleTypes.Ecu8000 ||
                tipoequipo == ModuleTypes.Lpu8000 ||
                tipoequipo == ModuleTypes.LpuEth8000 ||
                tipoequipo == ModuleTypes.Mcu8000 ||
                tipoequipo == ModuleTypes.McuEth8000)
            {
                xml += Parameter.ParameterBeginToXml(2, "SPS STATUS", ParameterTypes.O);
                xml += Parameter.TextToXml(SpsStatus);
                xml += Parameter.ParameterEndToXml();
            }
            //Temperatura equipo, no es válido para Sdm, Sdm Ci, Sdm Mg, Tdm ni Tdm Ci
            if (tipoequipo != ModuleTypes.Sdm8000 &&
                tipoequipo != ModuleTypes.SdmCi8000 &&
                tipoequipo != ModuleTypes.SdmMg8000 &&
                tipoequipo != ModuleTypes.Tdm8000 &&
                tipoequipo != ModuleTypes.TdmCi8000)
            {
                xml += Parameter.ParameterBeginToXml(3, "TEMPERATURE", ParameterTypes.O);
                xml += Parameter.TextToXml(Temperature);
                xml += Parameter.ParameterEndToXml();
            }

            xml += Parameter.ParameterBeginToXml(4, "ALARM CODE", ParameterTypes.O);
            xml += Parameter.TextToXml(AlarmCode);
            xml += Parameter.ParameterEndToXml();
            xml += Parameter.ParameterBeginToXml(5, "PARAMS MODIFIED", ParameterTypes.O);
            xml += Parameter.BooleanToXml(ParamsModified);
            xml += Parameter.ParameterEndToXml();
            xml += Parameter.ParameterBeginToXml(6, "ALARM STRING", ParameterTypes.O);
            xml += Parameter.TextToXml(AlarmString);
            xml += Parameter.ParameterEndToXml();
            xml += Parameter.ParameterBeginToXml(7, "LOG CODE", ParameterTypes.O);
            xml += Parameter.TextToXml(LogCode);
            xml += Parameter.ParameterEndToXml();

            xml += "</s>\r"; //Final del XML S02ModStatus
            return xml;
        }

        /// <summary>
        /// Convierte la información del estado de un módulo de la Logíca Programable a un array de bytes para el envío a autoservicio.
        /// </summary>
        /// <param name="tipoequipo">Tipo del módulo.</param>
        /// <returns>Información del estado en formato binario.</returns>
        public byte[] ToXmlBytes(ModuleTypes tipoequipo)
        {
            // Encoding.UTF8.GetBytes writes no byte-order mark.
            return System.Text.Encoding.UTF8.GetBytes(ToXml(tipoequipo));
        }

        /// <summary>
        /// Convierte de forma completa la información del estado de un módulo de la Logíca Programable a un array de bytes para el envío a autoservicio.
        /// </summary>
        /// <param name="tipoequipo">Tipo del módulo.</param>
        /// <returns>Información del estado de forma completa en formato binario.</returns>
        public byte[] ToXmlCompleteBytes(ModuleTypes tipoequipo)
        {
            // Uses the complete form, so an Mcu8000 includes SPS STATUS here but not in
            // ToXmlBytes.
            return System.Text.Encoding.UTF8.GetBytes(ToXmlComplete(tipoequipo));
        }

        /// <summary>
        /// Indica si el objeto S02ModStatus actual es igual a otro objeto.
        /// </summary>
        /// <param name="obj">Objeto que se comparará con el objeto S02ModStatus actual.</param>
        /// <returns>True si los objetos son iguales, en caso contrario false.</returns>
        public override bool Equals(object obj)
        {
            bool areEquals = false;
            // Null or an object of another type leaves areEquals false.
            S02ModStatus mod = obj as S02ModStatus;

            if (mod != null)
            {
                // All fourteen fields are compared whatever the module type. A difference in a
                // field that ToXml leaves out, such as Temperature on a Tdm8000, still makes the
                // objects unequal.
                areEquals = HelperMethods.StringsAreEquals(Leds, mod.Leds) &&
                            HelperMethods.StringsAreEquals(SpsStatus, mod.SpsStatus) &&
                            HelperMethods.StringsAreEquals(Temperature, mod.Temperature) &&
                            HelperMethods.StringsAreEquals(AlarmCode, mod.AlarmCode) &&
                            ParamsModified.Equals(mod.ParamsModified) &&
                            HelperMethods.StringsAreEquals(AlarmString, mod.AlarmString) &&
                            HelperMethods.StringsAreEquals(LogCode, mod.LogCode) &&

                            HelperMethods.StringsAreEquals(LedsCopy, mod.LedsCopy) &&
                            HelperMethods.StringsAreEquals(SpsStatusCopy, mod.SpsStatusCopy) &&
                            HelperMethods.StringsAreEquals(TemperatureCopy, mod.TemperatureCopy) &&
                            HelperMethods.StringsAreEquals(AlarmCodeCopy, mod.AlarmCodeCopy) &&
                            ParamsModifiedCopy.Equals(mod.ParamsModifiedCopy) &&
                            HelperMethods.StringsAreEquals(AlarmStringCopy, mod.AlarmStringCopy) &&
                            HelperMethods.StringsAreEquals(LogCodeCopy, mod.LogCodeCopy);
            }
            return areEquals;
        }

        #endregion
    }
}
