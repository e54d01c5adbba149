/*
 * Builds a virtual device for module type SmTwinW8000 from a ModuleBase and writes its sections as
 * XML wrapped in <m> tags. ParseEquipo is the only way to create an instance; it parses settings,
 * standard, RF output, video/audio and UI status and gives each parsed section a display order.
 * ToXml and ToXmlAllCurrentValues write only the standard, RF output and video/audio sections. The
 * complete and basic methods also put the inherited configuration, status and settings first. The
 * byte methods encode those strings as UTF-8.
 */
using System.Text;
using System.Data;
using QuanoLix;
using QuanoLix.Classes;
using QuanoLix.Sections;

namespace CabeceraClases
{
    public class Equipo_SM_TWIN_W_8000 : EquipoVirtual, IToXmlBytes, IS11
    {

        public S09UiStatus uiStatus;
        public S10Standard standard;
        public S11RfOutput rfOutput;
        public S12VideoAudio videoAudio;

        /// <summary>
        /// Type tag given to each section serializer that accepts one; it makes every output of
        /// this class SmTwinW8000-specific.
        /// </summary>
        readonly QuanoLix.ModuleTypes ModuleType = QuanoLix.ModuleTypes.SmTwinW8000;

        /// <summary>
        /// Private so that callers must go through ParseEquipo, which assigns the sections.
        /// </summary>
        private Equipo_SM_TWIN_W_8000(ModuleBase equipo) : base(equipo)
        {
        
        }

        /// <summary>
        /// Each Parse call reads the same equipo. Only sections that returned an object get an
        /// OrdenVisualizacionPestaña, and the values are fixed at 1 to 4, so a null standard still
        /// leaves RF output at 2 and nothing is renumbered.
        /// </summary>
        public static Equipo_SM_TWIN_W_8000 ParseEquipo(ModuleBase equipo)
        {
            var objThis = new Equipo_SM_TWIN_W_8000(equipo);
                     
            objThis.modSettings = S03ModSettings.Parse(equipo);

            objThis.standard = S10Standard.Parse(equipo);
            if (objThis.standard != null) objThis.standard.OrdenVisualizacionPestaña=1;
             
            objThis.rfOutput = S11RfOutput.Parse(equipo);
            if (objThis.rfOutput != null) objThis.rfOutput.OrdenVisualizacionPestaña=2;

            objThis.videoAudio = S12VideoAudio.Parse(equipo);
            if (objThis.videoAudio != null) objThis.videoAudio.OrdenVisualizacionPestaña=3;

            objThis.uiStatus = S09UiStatus.Parse(equipo);
            if (objThis.uiStatus != null) objThis.uiStatus.OrdenVisualizacionPestaña = 4;
                          
            return objThis;
        }
        

        /// <summary>
        /// Differs from the one-argument overload only in passing equipoCabecera to
        /// S11RfOutput.Parse; numbering is the same.
        /// </summary>
        public static Equipo_SM_TWIN_W_8000 ParseEquipo(ModuleBase equipo, ModuleBase equipoCabecera)
        {
            var objThis = new Equipo_SM_TWIN_W_8000(equipo);

            objThis.modSettings = S03ModSettings.Parse(equipo);

            objThis.standard = S10Standard.Parse(equipo);
            if (objThis.standard != null) objThis.standard.OrdenVisualizacionPestaña = 1;

            objThis.rfOutput = S11RfOutput.Parse(equipo,equipoCabecera);
            if (objThis.rfOutput != null) objThis.rfOutput.OrdenVisualizacionPestaña = 2;

            objThis.videoAudio = S12VideoAudio.Parse(equipo);
            if (objThis.videoAudio != null) objThis.videoAudio.OrdenVisualizacionPestaña = 3;

            objThis.uiStatus = S09UiStatus.Parse(equipo);
            if (objThis.uiStatus != null) objThis.uiStatus.OrdenVisualizacionPestaña = 4;

            return objThis;
        }


        //***********************************TO XML

        private string ToXml()
        {
            // RF output must have parsed; standard and video/audio sections that did not parse
            // contribute an empty string.
            var strStandard = standard != null ? standard.ToXml() : "";
            var strRfOutput = rfOutput.ToXml(ModuleType);
            var strVideoAudio = videoAudio != null ? videoAudio.ToXml(ModuleType) : "";

            // Returns an empty string instead of an empty <m></m> element, so ToXmlBytes yields
            // zero bytes when nothing needs to be sent.
            if (strStandard == "" && strRfOutput == "" && strVideoAudio == "") return "";

            var buffer = "<m>\r";

            buffer += strStandard;
            buffer += strRfOutput;
            buffer += strVideoAudio;

            buffer += "</m>\r";
            return buffer;
        }

        /// <summary>
        /// Mirrors ToXml section for section, using each section's AllCurrentValues serializer;
        /// standard again takes no module type.
        /// </summary>
        public string ToXmlAllCurrentValues()
        {
            var strStandard = standard != null ? standard.ToXmlAllCurrentValues() : "";
            var strRfOutput = rfOutput.ToXmlAllCurrentValues(ModuleType);
            var strVideoAudio = videoAudio != null ? videoAudio.ToXmlAllCurrentValues(ModuleType) : "";

            if (strStandard == "" && strRfOutput == "" && strVideoAudio == "") return "";

            var buffer = "<m>\r";

            buffer += strStandard;
            buffer += strRfOutput;
            buffer += strVideoAudio;

            buffer += "</m>\r";
            return buffer;
        }


        /// <summary>
        /// The wrapper is always written. The order is configuration, status, settings, UI status,
        /// standard, RF output, video/audio, and the three optional sections are skipped when null.
        /// </summary>
        public string ToXMLTodasLasSeccionesCompletas()
        {
            var buffer = "<m>\r";


            buffer += cfg.ToXml();
            buffer += modStatus.ToXmlComplete(ModuleType);
            buffer += modSettings.ToXmlComplete(ModuleType);

            if (uiStatus != null)
                buffer += uiStatus.ToXmlComplete(ModuleType);
            if (standard != null)
                buffer += standard.ToXmlComplete();
            buffer += rfOutput.ToXmlComplete(ModuleType);
            if (videoAudio != null)
                buffer += videoAudio.ToXmlComplete(ModuleType);

            buffer += "</m>\r";
            return buffer;
        }

        /// <summary>
        /// Minimal set of configuration, status, settings and RF output, written without null
        /// checks, so each must exist.
        /// </summary>
        public string ToXMLSeccionesBasicas()
        {
            var buffer = "<m>\r";


            buffer += cfg.ToXml();
            buffer += modStatus.ToXmlComplete(ModuleType);
            buffer += modSettings.ToXmlComplete(ModuleType);
            buffer += rfOutput.ToXmlComplete(ModuleType);

            buffer += "</m>\r";
            return buffer;
        }

        /// <summary>
        /// UTF-8 encoding of ToXml; an empty string gives an empty array.
        /// </summary>
        public byte[] ToXmlBytes()
        {

            return Encoding.UTF8.GetBytes(ToXml());
        }

        public byte[] ToXmlAllCurrentValuesBytes()
        {

            return Encoding.UTF8.GetBytes(ToXmlAllCurrentValues());
        }

        public byte[] ToXmlAllSectionsBytes()
        {

            return Encoding.UTF8.GetBytes(ToXMLTodasLasSeccionesCompletas());
        }

        public byte[] ToXmlBasicSectionsBytes()
        {
            return Encoding.UTF8.GetBytes(ToXMLSeccionesBasicas());
        }


        /// <summary>
        /// Exposes the RF output section; it is null if parsing it returned null.
        /// </summary>
        public S11RfOutput GetRfOutput()
        {
            return rfOutput;
        }
    }
}
