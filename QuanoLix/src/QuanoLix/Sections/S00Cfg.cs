using System;
using QuanoLix.Classes;

namespace QuanoLix.Sections
{
    /// <summary>
    /// Guarda la información del fichero de shadow relacionada con la configuración del módulo perteneciente a la Logíca Programable.
    /// Los comentarios se corresponden con los de la transparencia 46 del fichero Git8000 TIP 213.
    /// </summary>
    public class S00Cfg
    {
        #region Properties

        /// <summary>
        /// Frame en el que está el módulo.
        /// </summary>
        public byte Frame { get; set; }
        /// <summary>
        /// Posición dentro del frame.
        /// </summary>
        public byte Position { get; set; }
        /// <summary>
        /// Dirección del módulo.
        /// </summary>
        public Address Address => new Address(Frame, Position);

        /// <summary>
        /// Claves USB para poder usar el puerto USB del módulo.
        /// </summary>
        public string UcfKeys { get; set; }

        /// <summary>
        /// Tipo del módulo.
        /// </summary>
        public ModuleTypes Type { get; set; }

        /// <summary>
        /// Nombre del módulo.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Versión del hardware del módulo.
        /// </summary>
        public string HwVersion { get; set; }

        /// <summary>
        /// Versión del firmware del módulo en formato R.rr.
        /// </summary>
        public string Fw1Version { get; set; }

        /// <summary>
        /// Versión del firmware del módulo en formato Na.Tn.
        /// </summary>
        public string Fw2Version { get; set; }

        /// <summary>
        /// Versión del firmware del módulo en formato Vv.vv.
        /// </summary>
        public string Fw3Version { get; set; }

        /// <summary>
        /// Versión del firmware del módulo en formato A.AA.AA.AA.
        /// </summary>
        public string Fw4Version { get; set; }

        /// <summary>
        /// Frame en el que está el módulo, opción de envío a autoservicio.
        /// </summary>
        public byte FrameCopy { get; set; }
        /// <summary>
        /// Posición dentro del frame, opción de envío a autoservicio.
        /// </summary>
        public byte PositionCopy { get; set; }

        /// <summary>
        /// Claves USB para poder usar el puerto USB del módulo, opción de envío a autoservicio.
        /// </summary>
        public string UcfKeysCopy { get; set; }

        /// <summary>
        /// Tipo del módulo, opción de envío a autoservicio.
        /// </summary>
        public ModuleTypes TypeCopy { get; set; }

        /// <summary>
        /// Nombre del módulo, opción de envío a autoservicio.
        /// </summary>
        public string NameCopy { get; set; }

        /// <summary>
        /// Versión del hardware del módulo, opción de envío a autoservicio.
        /// </summary>
        public string HwVersionCopy { get; set; }

        /// <summary>
        /// Versión del firmware del módulo en formato R.rr, opción de envío a autoservicio.
        /// </summary>
        public string Fw1VersionCopy { get; set; }

        /// <summary>
        /// Versión del firmware del módulo en formato Na.Tn, opción de envío a autoservicio.
        /// </summary>
        public string Fw2VersionCopy { get; set; }

        /// <summary>
        /// Versión del firmware del módulo en formato Vv.vv, opción de envío a autoservicio.
        /// </summary>
        public string Fw3VersionCopy { get; set; }

        /// <summary>
        /// Versión del firmware del módulo en formato A.AA.AA.AA, opción de envío a autoservicio.
        /// </summary>
        public string Fw4VersionCopy { get; set; }
        #endregion

        #region Constructor

        /// <summary>
        /// Private, so instances come only from Parse. Strings start empty rather than null. Type
        /// and TypeCopy are not set here and keep the enum's default value until Parse fills them.
        /// </summary>
        private S00Cfg()
        {
            Frame = 0;
            Position = 0;

            UcfKeys = string.Empty;

            Name = string.Empty;
            HwVersion = string.Empty;
            Fw1Version = string.Empty;
            Fw2Version = string.Empty;
            Fw3Version = string.Empty;
            Fw4Version = string.Empty;

            FrameCopy = 0;
            PositionCopy = 0;

            UcfKeysCopy = string.Empty;

            NameCopy = string.Empty;
            HwVersionCopy = string.Empty;
            Fw1VersionCopy = string.Empty;
            Fw2VersionCopy = string.Empty;
            Fw3VersionCopy = string.Empty;
            Fw4VersionCopy = string.Empty;
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Crea un objeto S00Cfg con toda la información del fichero de sombras relacionado con la configuración de un módulo.
        /// </summary>
        /// <param name="module">Módulo cuya información del fichero de sombras se guardará en el objeto S00Cfg.</param>
        /// <returns>Un objeto S00Cfg con el campo cfg actualizado-</returns>
        public static S00Cfg Parse(ModuleBase module)
        {
            // Reads through module.Cfg without any null test, so a null module or a null Cfg
            // throws NullReferenceException.
            S00Cfg cfg = new S00Cfg();
            
            // Each field is read twice from the same source, once into the working set and once
            // into the Copy set. Right after Parse the two sets hold equal values.
            cfg.Frame = module.Cfg.FrameNumber;
            cfg.Position = module.Cfg.PositionNumber;
            cfg.UcfKeys = module.Cfg.UcfKeys;
            cfg.Name = module.Cfg.ModuleName;
            cfg.Type = module.Cfg.ModuleType;
            cfg.HwVersion = module.Cfg.HwVersion;
            cfg.Fw1Version = module.Cfg.Fw1Version;
            cfg.Fw2Version = module.Cfg.Fw2Version;
            cfg.Fw3Version = module.Cfg.Fw3Version;
            cfg.Fw4Version = module.Cfg.Fw4Version;

            // The Copy fields are separate properties, so later assignments to one set leave the
            // other untouched. ToXml writes only the working set.
            cfg.FrameCopy = module.Cfg.FrameNumber;
            cfg.PositionCopy = module.Cfg.PositionNumber;
            cfg.UcfKeysCopy = module.Cfg.UcfKeys;
            cfg.NameCopy = module.Cfg.ModuleName;
            cfg.TypeCopy = module.Cfg.ModuleType;
            cfg.HwVersionCopy = module.Cfg.HwVersion;
            cfg.Fw1VersionCopy = module.Cfg.Fw1Version;
            cfg.Fw2VersionCopy = module.Cfg.Fw2Version;
            cfg.Fw3VersionCopy = module.Cfg.Fw3Version;
            cfg.Fw4VersionCopy = module.Cfg.Fw4Version;

            return cfg;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Convierte la información de la configuración de un módulo de la Logíca Programable a XML.
        /// </summary>
        /// <returns>Información de la configuración en formato XML.</returns>
        public string ToXml()
        {
            // Lines are separated by a single carriage return. The text opens with "<s>", the
            // section number 0 and the tag CFG.
            string xml = "<s>\r0\rCFG\r"; //Datos iniciales del XML S00Cfg

            //Datos del XML específicos del tipo S00Cfg que se está tratando
            xml += "ADDRESS: " + Frame.ToString() + "." + Position.ToString() + "\r";
            // For frame 1 position 4, this line and the one before it give "ADDRESS: 1.4\r" and
            // "FRAME: 1\r". The next gives "POSICION: 4\r".
            xml += "FRAME: " + Frame.ToString() + "\r";
            xml += "POSICION: " + Position.ToString() + "\r";
            xml += "UCF KEYS: " + UcfKeys + "\r";
            // The name is written with no label. A null name concatenates as empty text, so it
            // still takes one line.
            xml += Name + "\r";
            // A null version writes no line at all, while an empty version writes an empty line.
            // The number of lines after the name therefore depends on which versions are null.
            if (HwVersion != null && HwVersion != null)
                xml += HwVersion + "\r";
            if (Fw1Version != null && Fw1Version != null)
                xml += Fw1Version + "\r";
            if (Fw2Version != null && Fw2Version != null)
                xml += Fw2Version + "\r";
            if (Fw3Version != null && Fw3Version != null)
                xml += Fw3Version + "\r";
            if (Fw4Version != null && Fw4Version != null)
                xml += Fw4Version + "\r";
            
            // The closing tag is also followed by a carriage return, so sections can be joined one
            // after another.
            xml += "</s>\r"; //Final del XML S00Cfg
            return xml;
        }

        /// <summary>
        /// Convierte la información de la configuración de un módulo de la Logíca Programable a un array de bytes para el envío a autoservicio.
        /// </summary>
        /// <returns>Información de la configuración en formato binario.</returns>
        public byte[] ToXmlBytes()
        {
            // Encoding.UTF8.GetBytes writes no byte-order mark. Characters outside ASCII take more
            // than one byte, so the array can be longer than the text.
            return System.Text.Encoding.UTF8.GetBytes(ToXml());
        }
        
        /// <summary>
        /// Indica si el objeto S00Cfg actual es igual a otro objeto.
        /// </summary>
        /// <param name="obj">Objeto que se comparará con el objeto S00Cfg actual..</param>
        /// <returns>True si los objetos son iguales, en caso contrario false.</returns>
        public override bool Equals(object obj)
        {
            bool areEquals = false;
            // Null or an object of another type leaves areEquals false.
            S00Cfg cfg = obj as S00Cfg;

            if (cfg != null)
            {
                // Every field is compared, including the Copy set. Address is covered through
                // Frame and Position.
                areEquals = Frame.Equals(cfg.Frame) &&
                            Position.Equals(cfg.Position) &&
                            HelperMethods.StringsAreEquals(UcfKeys, cfg.UcfKeys) &&
                            Type.Equals(cfg.Type) &&
                            HelperMethods.StringsAreEquals(Name, cfg.Name) &&
                            HelperMethods.StringsAreEquals(HwVersion, cfg.HwVersion) &&
                            HelperMethods.StringsAreEquals(Fw1Version, cfg.Fw1Version) &&
                            HelperMethods.StringsAreEquals(Fw2Version, cfg.Fw2Version) &&
                            HelperMethods.StringsAreEquals(Fw3Version, cfg.Fw3Version) &&
                            HelperMethods.StringsAreEquals(Fw4Version, cfg.Fw4Version) &&

                            FrameCopy.Equals(cfg.FrameCopy) &&
                            PositionCopy.Equals(cfg.PositionCopy) &&
                            HelperMethods.StringsAreEquals(UcfKeysCopy, cfg.UcfKeysCopy) &&
                            TypeCopy.Equals(cfg.TypeCopy) &&
                            HelperMethods.StringsAreEquals(NameCopy, cfg.NameCopy) &&
                            HelperMethods.StringsAreEquals(HwVersionCopy, cfg.HwVersionCopy) &&
                            HelperMethods.StringsAreEquals(Fw1VersionCopy, cfg.Fw1VersionCopy) &&
                            HelperMethods.StringsAreEquals(Fw2VersionCopy, cfg.Fw2VersionCopy) &&
                            HelperMethods.StringsAreEquals(Fw3VersionCopy, cfg.Fw3VersionCopy) &&
                            HelperMethods.StringsAreEquals(Fw4VersionCopy, cfg.Fw4VersionCopy);
            }
            return areEquals;
        }

        #endregion
    }
}
