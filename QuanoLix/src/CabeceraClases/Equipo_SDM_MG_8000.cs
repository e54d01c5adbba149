using System.Text;
using QuanoLix;
using QuanoLix.Sections;


namespace CabeceraClases
{
    /// <summary>
    /// Descrambling modulator variant. It has the same sections, tab order and XML layout as the CI
    /// model, and differs only in the module type passed to the serializers.
    /// </summary>
    public class Equipo_SDM_MG_8000 : EquipoVirtual, IToXmlBytes, IS11
    {
        //Campos de cada seccion del equipo
        public S09UiStatus          uiStatus;
        public S10Standard          standard;
        public S11RfOutput          rfOutput;
        public S12VideoAudio        videoAudio;
        public S19SatInput          satInput;
        public CabeceraClases.Secciones.SERVICES  services;

        private readonly ModuleTypes ModuleType = ModuleTypes.SdmMg8000;

        /// <summary>
        /// Private so instances are built only through ParseEquipo.
        /// </summary>
        private Equipo_SDM_MG_8000(ModuleBase equipo) : base(equipo) { }

        /// <summary>
        /// Tab order: standard 1, RF output 2, satellite input 3, services 4, video/audio 6, UI
        /// status 7. A null section keeps no order.
        /// </summary>
        public static Equipo_SDM_MG_8000 ParseEquipo(ModuleBase equipo)
        {
            Equipo_SDM_MG_8000 equip = new Equipo_SDM_MG_8000(equipo);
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
            if (equip.videoAudio != null) equip.videoAudio.OrdenVisualizacionPestaña = 6;
            //s6
            equip.satInput = S19SatInput.Parse(equipo);
            if (equip.satInput != null) equip.satInput.OrdenVisualizacionPestaña = 3;
            //s11
            equip.services = CabeceraClases.Secciones.SERVICES.Parse(equipo);
            if (equip.services != null) equip.services.OrdenVisualizacionPestaña = 4;
            //s12
            equip.uiStatus = S09UiStatus.Parse(equipo);
            if (equip.uiStatus != null) equip.uiStatus.OrdenVisualizacionPestaña = 7;

            return equip;
        }

        /// <summary>
        /// The headend record is used only by the RF output parser. All other sections come from
        /// the module record alone.
        /// </summary>
        public static Equipo_SDM_MG_8000 ParseEquipo(ModuleBase equipo, ModuleBase equipoCabecera)
        {
            Equipo_SDM_MG_8000 equip = new Equipo_SDM_MG_8000(equipo);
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
            if (equip.videoAudio != null) equip.videoAudio.OrdenVisualizacionPestaña = 6;
            //s6
            equip.satInput = S19SatInput.Parse(equipo);
            if (equip.satInput != null) equip.satInput.OrdenVisualizacionPestaña = 3;
            //s11
            equip.services = CabeceraClases.Secciones.SERVICES.Parse(equipo);
            if (equip.services != null) equip.services.OrdenVisualizacionPestaña = 4;
            //s12
            equip.uiStatus = S09UiStatus.Parse(equipo);
            if (equip.uiStatus != null) equip.uiStatus.OrdenVisualizacionPestaña = 7;
            return equip;
        }


        //Convierte todas las secciones al SW CCS (MX2)
        private string ToXml()
        {
            //Feed fields
            string feed_standard = standard != null ? standard.ToXml() : "";            //Standard
            // rfOutput is dereferenced without a null check, so it must have parsed.
            string feed_rfOutput = rfOutput.ToXml(ModuleType);          //RF OUTPUT FEED
            string feed_videoAudio = videoAudio != null ? videoAudio.ToXml(ModuleType) : "";      //VIDEO AUDIO FEED
            string feed_satInput = satInput != null ? satInput.ToXml(ModuleType) : "";          //SATELLITE INPUT
            string feed_services = services != null ? services.ToXml() : "";            //SERVICES
            //Si no tengo ningun cambio aplicable al mx2, me salgo
            if (feed_standard == "" && feed_rfOutput == "" && feed_videoAudio == "" && feed_satInput == "" && feed_services == "") return "";
            // Each fragment is expected to carry its own terminators. The wrapper lines end with
            // "\r" only.
            string mx2Xml = "<m>\r";
            mx2Xml += feed_standard;        //feed standard
            mx2Xml += feed_rfOutput;        //RF OUTPUT FEED
            mx2Xml += feed_videoAudio;      //VIDEO AUDIO FEED
            mx2Xml += feed_satInput;        //SATELLITE INPUT
            mx2Xml += feed_services;        //SERVICES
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
            string feed_satInput = satInput != null ? satInput.ToXmlAllCurrentValues(ModuleType) : "";      //SATELLITE INPUT
            string feed_services = services != null ? services.ToXmlAllCurrentValues() : "";                //SERVICES
            //Si no tengo ningun cambio aplicable al mx2, me salgo
            if (feed_standard == "" && feed_rfOutput == "" && feed_videoAudio == "" && feed_satInput == "" && feed_services == "") return "";
            string mx2Xml = "<m>\r";

            mx2Xml += feed_standard;        //feed standard
            mx2Xml += feed_rfOutput;        //RF OUTPUT FEED
            mx2Xml += feed_videoAudio;      //VIDEO AUDIO FEED
            mx2Xml += feed_satInput;        //SATELLITE INPUT
            mx2Xml += feed_services;        //SERVICES

            mx2Xml += "</m>\r";
            return mx2Xml;
        }

        //Convierte todas las secciones del sw pc a un xml, esté modificado o no
        public string ToXMLTodasLasSeccionesCompletas()
        {
            // Optional sections are skipped when null, while the common, status, settings and RF
            // output sections are required. The wrapper is always written, even with no optional
            // sections.
            string inicio = "<m>\r";
            inicio += cfg.ToXml();                                          //m_Cfg_common
            inicio += modStatus.ToXmlComplete(ModuleType);                  //m_Sm4_Sdm_Status
            inicio += modSettings.ToXmlComplete(ModuleType);                //m_Sm5_Sdm_Settings
            if (uiStatus != null) inicio += uiStatus.ToXmlComplete(ModuleType);             //m_Sm12_ui_status
            if (standard != null) inicio += this.standard.ToXmlComplete();                  //m_Sm20_Standard
            inicio += rfOutput.ToXmlComplete(ModuleType);                   //m_Sm25_Sdm_RF_Output
            if (videoAudio != null) inicio += this.videoAudio.ToXmlComplete(ModuleType);    //m_Sm24_Sdm_Video_Audio
            if (satInput != null) inicio += this.satInput.ToXmlComplete(ModuleType);        //m_Sm_Solid_Sat_Input
            if (services != null) inicio += this.services.ToXmlComplete();                  //m_Sm14_Services
            inicio += "</m>\r";
            return inicio;
        }
        //Convierte las secciones basicas del sw pc a un xml, esté modificado o no
        public string ToXMLSeccionesBasicas()
        {
            // Minimal set of fixed sections, with no optional ones included.
            string inicio = "<m>\r";
            inicio += cfg.ToXml();                                          //m_Cfg_common
            inicio += modStatus.ToXmlComplete(ModuleType);                  //m_Sm4_Sdm_Status
            inicio += modSettings.ToXmlComplete(ModuleType);                //m_Sm5_Sdm_Settings
            inicio += rfOutput.ToXmlComplete(ModuleType);                   //m_Sm25_Sdm_RF_Output
            inicio += "</m>\r";
            return inicio;
        }



        private string mediaguardToXml()
        {
            return string.Empty;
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
        /// Exposes RF output through IS11. It may be null.
        /// </summary>
        public S11RfOutput GetRfOutput()
        {
            return this.rfOutput;
        }
    }
}
