/*
 * Turns a parsed module record into an SmTwin8000 object whose sections can be written back as
 * XML. The ParseEquipo overloads fill the settings and section fields in one pass and set
 * OrdenVisualizacionPestaña on each section that was found. The string builders combine those
 * fields; the complete and basic forms also add cfg and modStatus from the base class. The byte
 * methods encode a builder's result as UTF-8.
 */
using QuanoLix;
using QuanoLix.Sections;

namespace CabeceraClases
{
    /// <summary>
    /// SM TWIN U/XU/C/MPTS/RVR 8000
    /// </summary>
    public class Equipo_SM_TWIN_8000 : EquipoVirtual, IToXmlBytes, IS11
    {
        #region Sections
        public S09UiStatus uiStatus = null;  // System Message or (empty)
        public S10Standard standard = null;
        /// <summary>
        /// No null guard protects this field in the XML builders, so ParseEquipo must have produced
        /// it.
        /// </summary>
        public S11RfOutput rfOutput;
        public S12VideoAudio videoAudio = null; // No siempre está presente?
        #endregion Sections
        /// <summary>
        /// Given to each section serialiser that accepts a module type, telling it which module
        /// kind it is writing for.
        /// </summary>
        private readonly ModuleTypes ModuleType = ModuleTypes.SmTwin8000;

        // Constructor
        private Equipo_SM_TWIN_8000(ModuleBase equipo) : base(equipo)
        {
        }
        /// <summary>
        /// Parses settings first, then standard, RF output, video/audio and UI status. Only the
        /// non-null sections get OrdenVisualizacionPestaña 1 to 4, in that order.
        /// </summary>
        public static Equipo_SM_TWIN_8000 ParseEquipo(ModuleBase equipo)
        {
            Equipo_SM_TWIN_8000 objThis = new Equipo_SM_TWIN_8000(equipo);
            objThis.modSettings = S03ModSettings.Parse(equipo);
            objThis.standard = S10Standard.Parse(equipo);
            if (objThis.standard != null) objThis.standard.OrdenVisualizacionPestaña = 1;
            objThis.rfOutput = S11RfOutput.Parse(equipo);
            if (objThis.rfOutput != null) objThis.rfOutput.OrdenVisualizacionPestaña = 2;
            objThis.videoAudio = S12VideoAudio.Parse(equipo);
            if (objThis.videoAudio != null) objThis.videoAudio.OrdenVisualizacionPestaña = 3;
            objThis.uiStatus = S09UiStatus.Parse(equipo);
            if (objThis.uiStatus != null) objThis.uiStatus.OrdenVisualizacionPestaña = 4;
            return objThis;
        }
        /// <summary>
        /// equipoCabecera is used for the RF output parse alone; the remaining steps match the
        /// other overload.
        /// </summary>
        public static Equipo_SM_TWIN_8000 ParseEquipo(ModuleBase equipo, ModuleBase equipoCabecera)
        {
            Equipo_SM_TWIN_8000 objThis = new Equipo_SM_TWIN_8000(equipo);
            objThis.modSettings = S03ModSettings.Parse(equipo);
            objThis.standard = S10Standard.Parse(equipo);
            if (objThis.standard != null) objThis.standard.OrdenVisualizacionPestaña = 1;
            objThis.rfOutput = S11RfOutput.Parse(equipo, equipoCabecera);
            if (objThis.rfOutput != null) objThis.rfOutput.OrdenVisualizacionPestaña = 2;
            objThis.videoAudio = S12VideoAudio.Parse(equipo);
            if (objThis.videoAudio != null) objThis.videoAudio.OrdenVisualizacionPestaña = 3;
            objThis.uiStatus = S09UiStatus.Parse(equipo);
            if (objThis.uiStatus != null) objThis.uiStatus.OrdenVisualizacionPestaña = 4;
            return objThis;
        }

        /// <summary>
        /// Only the standard, RF output and video/audio sections take part; settings and UI status
        /// are not written.
        /// </summary>
        private string ToXml()
        {
            string strStandard = standard != null ? standard.ToXml() : "";
            string strRfOutput = rfOutput.ToXml(ModuleType);
            string strVideoAudio = videoAudio != null ? videoAudio.ToXml(ModuleType) : "";

            // Example: with no standard, no video/audio and an RF output giving "", the method
            // returns "" and ToXmlBytes yields zero bytes.
            if (strStandard == "" && strRfOutput == "" && strVideoAudio == "") return "";

            // Each wrapper line ends with "\r" only.
            string s = "<m>\r";
            s += strStandard;
            s += strRfOutput;
            s += strVideoAudio;
            s += "</m>\r";
            return s;
        }
        /// <summary>
        /// Same section set and empty rule as ToXml, but with every current value requested.
        /// </summary>
        public string ToXmlAllCurrentValues()
        {
            string strStandard = standard != null ? standard.ToXmlAllCurrentValues() : "";
            string strRfOutput = rfOutput.ToXmlAllCurrentValues(ModuleType);
            string strVideoAudio = videoAudio != null ? videoAudio.ToXmlAllCurrentValues(ModuleType) : "";

            if (strStandard == "" && strRfOutput == "" && strVideoAudio == "") return "";

            string s = "<m>\r";
            s += strStandard;
            s += strRfOutput;
            s += strVideoAudio;
            s += "</m>\r";
            return s;
        }
        /// <summary>
        /// Always returns a wrapped result, since no part is checked for emptiness.
        /// </summary>
        public string ToXMLTodasLasSeccionesCompletas()
        {
            string s = "<m>\r";
            s += cfg.ToXml();
            s += modStatus.ToXmlComplete(ModuleType);
            s += modSettings.ToXmlComplete(ModuleType);
            // Written before standard, although UI status holds OrdenVisualizacionPestaña 4.
            if (uiStatus != null) s += uiStatus.ToXmlComplete(ModuleType);
            if (standard != null) s += standard.ToXmlComplete();
            s += rfOutput.ToXmlComplete(ModuleType);
            if (videoAudio != null) s += videoAudio.ToXmlComplete(ModuleType);
            s += "</m>\r";
            return s;
        }
        public string ToXMLSeccionesBasicas()
        {
            string s = "<m>\r";
            s += cfg.ToXml();
            s += modStatus.ToXmlComplete(ModuleType);
            s += modSettings.ToXmlComplete(ModuleType);
            s += rfOutput.ToXmlComplete(ModuleType);
            s += "</m>\r";
            return s;
        }
        /// <summary>
        /// Encoding.UTF8.GetBytes adds no byte-order mark.
        /// </summary>
        public byte[] ToXmlBytes()
        {
            return System.Text.Encoding.UTF8.GetBytes(ToXml());
        }
        public byte[] ToXmlAllCurrentValuesBytes()
        {
            return System.Text.Encoding.UTF8.GetBytes(ToXmlAllCurrentValues());
        }
        public byte[] ToXmlAllSectionsBytes()
        {
            return System.Text.Encoding.UTF8.GetBytes(ToXMLTodasLasSeccionesCompletas());
        }
        public byte[] ToXmlBasicSectionsBytes()
        {
            return System.Text.Encoding.UTF8.GetBytes(ToXMLSeccionesBasicas());
        }
        /// <summary>
        /// Returns the stored reference, so edits made through it show in later output.
        /// </summary>
        public S11RfOutput GetRfOutput()
        {
            return rfOutput;
        }
    }
}
