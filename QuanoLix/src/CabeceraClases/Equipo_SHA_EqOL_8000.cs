using System.Text;
using QuanoLix;
using QuanoLix.Sections;

namespace CabeceraClases
{
    /// <summary>
    /// Amplifier module. It has only UI status and amplifier sections, and does not implement IS11
    /// because it has no RF output.
    /// </summary>
    public class Equipo_SHA_EqOL_8000 : EquipoVirtual, IToXmlBytes
    {

        //Campos de cada seccion del equipo
        public S09UiStatus          uiStatus;
        public S24Amplifier         amplifier;
        
        private readonly ModuleTypes ModuleType = ModuleTypes.ShaEqOl8000;

        /// <summary>
        /// Private so construction goes through ParseEquipo.
        /// </summary>
        private Equipo_SHA_EqOL_8000(ModuleBase equipo) : base(equipo) { }

        /// <summary>
        /// Amplifier tab comes first (1) and UI status second (2), though UI status is parsed
        /// first. modSettings is never assigned here; both full serializers check it for null.
        /// </summary>
        public static Equipo_SHA_EqOL_8000 ParseEquipo(ModuleBase equipo)
        {
            Equipo_SHA_EqOL_8000 equip = new Equipo_SHA_EqOL_8000(equipo);

            equip.uiStatus = S09UiStatus.Parse(equipo);
            if (equip.uiStatus != null) equip.uiStatus.OrdenVisualizacionPestaña = 2;
            equip.amplifier = S24Amplifier.Parse(equipo);
            if (equip.amplifier != null) equip.amplifier.OrdenVisualizacionPestaña = 1;

            return equip;
        }


        //Convierte todas las secciones al SW CCS (MX2)
        private string ToXml()
        {
            //Feed fields
            if (amplifier == null) return "";
            string feed_amplifier = amplifier.ToXml();                  //amplifier
            //Si no tengo ningun cambio aplicable al mx2, me salgo
            if (feed_amplifier == "") return "";
            string mx2Xml = "<m>\r";
            mx2Xml += feed_amplifier;       //amplifier
            mx2Xml += "</m>\r";
            return mx2Xml;

        }

        //Convierte todos los campos a XML
        public string ToXmlAllCurrentValues()
        {
            //CABECERA FIELDS
            if (amplifier == null) return "";
            string feed_amplifier = amplifier.ToXmlAllCurrentValues();          //amplifier

            //Si no tengo ningun cambio aplicable al mx2, me salgo
            if (feed_amplifier == "") return "";
            string mx2Xml = "<m>\r";

            mx2Xml += feed_amplifier;       //amplifier

            mx2Xml += "</m>\r";
            return mx2Xml;
        }


        //Convierte todas las secciones del sw pc a un xml, esté modificado o no
        public string ToXMLTodasLasSeccionesCompletas()
        {
            // The common and status sections are appended unconditionally. Settings, amplifier and
            // UI status are appended only when parsed.
            string inicio = "<m>\r";
            inicio += cfg.ToXml();                                                      //m_Cfg_common
            inicio += modStatus.ToXmlComplete(ModuleType);                              //m_Sm4_Sdm_Status
            if (modSettings != null) inicio += modSettings.ToXmlComplete(ModuleType);   //m_Sm5_Sdm_Settings
            if (uiStatus != null) inicio += uiStatus.ToXmlComplete(ModuleType);         //m_Sm12_ui_status
            if (amplifier != null) inicio += this.amplifier.ToXmlComplete();            //m_Sm41_Sh_Eq_Ol_8000_Amplifier
            inicio += "</m>\r";
            return inicio;
        }
        //Convierte las secciones basicas del sw pc a un xml, esté modificado o no
        public string ToXMLSeccionesBasicas()
        {
            // Only the common, status and settings sections are included, with no amplifier data.
            string inicio = "<m>\r";
            inicio += cfg.ToXml();                                                      //m_Cfg_common
            inicio += modStatus.ToXmlComplete(ModuleType);                              //m_Sm4_Sdm_Status
            if (modSettings != null) inicio += modSettings.ToXmlComplete(ModuleType);   //m_Sm5_Sdm_Settings
            inicio += "</m>\r";
            return inicio;
        }



        //Serializa en un array de bytes los campos xml modificados
        public byte[] ToXmlBytes() { return Encoding.UTF8.GetBytes(this.ToXml()); }

        //Serializa en un array de bytes los campos xml
        public byte[] ToXmlAllCurrentValuesBytes() { return Encoding.UTF8.GetBytes(this.ToXmlAllCurrentValues()); }

        //TODAS las secciones del SW PC
        public byte[] ToXmlAllSectionsBytes() { return Encoding.UTF8.GetBytes(this.ToXMLTodasLasSeccionesCompletas()); }

        //Secciones BASICAS del SW PC
        public byte[] ToXmlBasicSectionsBytes() { return Encoding.UTF8.GetBytes(this.ToXMLSeccionesBasicas()); }
    }
}
