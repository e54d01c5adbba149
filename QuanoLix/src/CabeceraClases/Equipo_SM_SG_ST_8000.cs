using System.Text;
using QuanoLix;
using QuanoLix.Sections;

namespace CabeceraClases
{
    /// <summary>
    /// Standard modulator. It has no satellite input or services, and its tabs run 1 to 4 without
    /// gaps.
    /// </summary>
    public class Equipo_SM_SG_ST_8000 : EquipoVirtual, IToXmlBytes, IS11
    {
        //Campos de cada seccion del equipo
        public S09UiStatus          uiStatus;
        public S10Standard          standard;
        public S11RfOutput          rfOutput;
        public S12VideoAudio        videoAudio;

        private readonly ModuleTypes ModuleType = ModuleTypes.SmSgSt8000;

        /// <summary>
        /// Private so sections are assigned only in ParseEquipo.
        /// </summary>
        private Equipo_SM_SG_ST_8000(ModuleBase equipo) : base(equipo) { }

        /// <summary>
        /// Tab order: standard 1, RF output 2, video/audio 3, UI status 4.
        /// </summary>
        public static Equipo_SM_SG_ST_8000 ParseEquipo(ModuleBase equipo)
        {
            Equipo_SM_SG_ST_8000 equip = new Equipo_SM_SG_ST_8000(equipo);
            //s1
            equip.modSettings = S03ModSettings.Parse(equipo);
            //s2
            equip.standard = S10Standard.Parse(equipo);
            if (equip.standard != null) equip.standard.OrdenVisualizacionPestaña = 1;
            //s3
            equip.rfOutput = S11RfOutput.Parse(equipo);
            if (equip.rfOutput != null) equip.rfOutput.OrdenVisualizacionPestaña = 2;
            //s4
            equip.videoAudio = S12VideoAudio.Parse(equipo);
            if (equip.videoAudio != null) equip.videoAudio.OrdenVisualizacionPestaña = 3;
            //s12
            equip.uiStatus = S09UiStatus.Parse(equipo);
            if (equip.uiStatus != null) equip.uiStatus.OrdenVisualizacionPestaña = 4;

            return equip;
        }

        /// <summary>
        /// Differs only in passing the headend record to the RF output parser.
        /// </summary>
        public static Equipo_SM_SG_ST_8000 ParseEquipo(ModuleBase equipo, ModuleBase equipoCabecera)
        {
            Equipo_SM_SG_ST_8000 equip = new Equipo_SM_SG_ST_8000(equipo);
            //s1
            equip.modSettings = S03ModSettings.Parse(equipo);
            //s2
            equip.standard = S10Standard.Parse(equipo);
            if (equip.standard != null) equip.standard.OrdenVisualizacionPestaña = 1;
            //s3
            equip.rfOutput = S11RfOutput.Parse(equipo, equipoCabecera);
            if (equip.rfOutput != null) equip.rfOutput.OrdenVisualizacionPestaña = 2;
            //s4
            equip.videoAudio = S12VideoAudio.Parse(equipo);
            if (equip.videoAudio != null) equip.videoAudio.OrdenVisualizacionPestaña = 3;
            //s12
            equip.uiStatus = S09UiStatus.Parse(equipo);
            if (equip.uiStatus != null) equip.uiStatus.OrdenVisualizacionPestaña = 4;

            return equip;
        }


        //Convierte todas las secciones al SW CCS (MX2)
        private string ToXml()
        {
            //Feed fields
            string feed_standard = standard != null ? standard.ToXml() : "";                    //Standard
            // Standard and video/audio are optional; RF output must have parsed.
            string feed_rfOutput = rfOutput.ToXml(ModuleType);          //RF OUTPUT FEED
            string feed_videoAudio = videoAudio != null ? videoAudio.ToXml(ModuleType) : "";      //VIDEO AUDIO FEED
            //Si no tengo ningun cambio aplicable al mx2, me salgo
            if (feed_standard == "" && feed_rfOutput == "" && feed_videoAudio == "") return "";
            string mx2Xml = "<m>\r";
            mx2Xml += feed_standard;        //feed standard
            mx2Xml += feed_rfOutput;        //RF OUTPUT FEED
            mx2Xml += feed_videoAudio;      //VIDEO AUDIO FEED
            mx2Xml += "</m>\r";
            return mx2Xml;
        }

        //Convierte todos los campos a XML
        public string ToXmlAllCurrentValues()
        {
            //CABECERA FIELDS
            string feed_standard = standard != null ? standard.ToXmlAllCurrentValues() : "";                //Standard
            // Same null requirement as ToXml.
            string feed_rfOutput = rfOutput.ToXmlAllCurrentValues(ModuleType);      //RF OUTPUT FEED
            string feed_videoAudio = videoAudio != null ? videoAudio.ToXmlAllCurrentValues(ModuleType) : "";  //VIDEO AUDIO FEED
            //Si no tengo ningun cambio aplicable al mx2, me salgo
            if (feed_standard == "" && feed_rfOutput == "" && feed_videoAudio == "") return "";

            string mx2Xml = "<m>\r";

            mx2Xml += feed_standard;        //feed standard
            mx2Xml += feed_rfOutput;        //RF OUTPUT FEED
            mx2Xml += feed_videoAudio;      //VIDEO AUDIO FEED

            mx2Xml += "</m>\r";
            return mx2Xml;
        }


        //Convierte todas las secciones del sw pc a un xml, esté modificado o no
        public string ToXMLTodasLasSeccionesCompletas()
        {
            // UI status, standard and video/audio are optional here, and RF output is required.
            string inicio = "<m>\r";
            inicio += cfg.ToXml();                                          //m_Cfg_common
            inicio += modStatus.ToXmlComplete(ModuleType);                  //m_Sm4_Sdm_Status
            inicio += modSettings.ToXmlComplete(ModuleType);                //m_Sm5_Sdm_Settings
            if (uiStatus != null) inicio += uiStatus.ToXmlComplete(ModuleType);             //m_Sm12_ui_status
            if (standard != null) inicio += this.standard.ToXmlComplete();                  //m_Sm20_Standard
            inicio += rfOutput.ToXmlComplete(ModuleType);                   //m_Sm25_Sdm_RF_Output
            if (videoAudio != null) inicio += this.videoAudio.ToXmlComplete(ModuleType);    //m_Sm24_Sdm_Video_Audio
            inicio += "</m>\r";
            return inicio;
        }
        //Convierte las secciones basicas del sw pc a un xml, esté modificado o no
        public string ToXMLSeccionesBasicas()
        {
            // Fixed sections only, the same set as the other modulators.
            string inicio = "<m>\r";
            inicio += cfg.ToXml();                                          //m_Cfg_common
            inicio += modStatus.ToXmlComplete(ModuleType);                  //m_Sm4_Sdm_Status
            inicio += modSettings.ToXmlComplete(ModuleType);                //m_Sm5_Sdm_Settings
            inicio += rfOutput.ToXmlComplete(ModuleType);                   //m_Sm25_Sdm_RF_Output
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

        /// <summary>
        /// IS11 accessor. It may return null.
        /// </summary>
        public S11RfOutput GetRfOutput()
        {
            return this.rfOutput;
        }
    }
}
