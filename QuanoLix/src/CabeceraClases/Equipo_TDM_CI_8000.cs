/*
 * Models a TDM_CI_8000 module read from a QuanoLix.ModuleBase and writes it back as XML text; each
 * byte export is the UTF-8 encoding of the matching string export. ParseEquipo fills the standard,
 * RF output, DVB-T input, videoAudio and services sections and sets their tab order. The string
 * exports then join those sections inside an m element. The change-based and all-current-values
 * exports return an empty string, and so a zero-length array, when no section has output, while
 * the complete and basic exports always write the wrapper with the inherited cfg, modStatus and
 * modSettings.
 */
using System.Text;

namespace CabeceraClases
{
    /// <summary>
    /// Modulator module with common interface. Its services section comes from
    /// CabeceraClases.Secciones rather than QuanoLix, and only IS11 is implemented.
    /// </summary>
    public class Equipo_TDM_CI_8000 : EquipoVirtual, IToXmlBytes, IS11
    {
        public QuanoLix.Sections.S09UiStatus uiStatus;
        public QuanoLix.Sections.S10Standard standard;
        public QuanoLix.Sections.S11RfOutput rfOutput;
        public QuanoLix.Sections.S12VideoAudio videoAudio;
        public QuanoLix.Sections.S18DvbtInput dvbTInput;
        /// <summary>
        /// Comes from CabeceraClases.Secciones.SERVICES, whose Parse and serializers take no module
        /// type.
        /// </summary>
        public CabeceraClases.Secciones.SERVICES services;

        /// <summary>
        /// Passed to the rfOutput, videoAudio and dvbTInput serializers and to the complete-export
        /// calls; standard and services are called without it.
        /// </summary>
        private readonly QuanoLix.ModuleTypes ModuleType = QuanoLix.ModuleTypes.TdmCi8000;

        private Equipo_TDM_CI_8000(QuanoLix.ModuleBase equipo) : base(equipo)
        {
        }

        /// <summary>
        /// Tab order comes from the assigned numbers, not the parse sequence: standard is parsed
        /// fourth yet gets 1, then RF output gets 2, DVB-T 3, services 4 and videoAudio 6. Null
        /// results stay null.
        /// </summary>
        public static Equipo_TDM_CI_8000 ParseEquipo(QuanoLix.ModuleBase equipo)
        {
            var ret = new Equipo_TDM_CI_8000(equipo);
            ret.modSettings = QuanoLix.Sections.S03ModSettings.Parse(equipo);
            ret.rfOutput = QuanoLix.Sections.S11RfOutput.Parse(equipo); if (ret.rfOutput != null) ret.rfOutput.OrdenVisualizacionPestaña = 2;
            ret.dvbTInput = QuanoLix.Sections.S18DvbtInput.Parse(equipo); if (ret.dvbTInput != null) ret.dvbTInput.OrdenVisualizacionPestaña = 3;
            ret.services = Secciones.SERVICES.Parse(equipo); if (ret.services != null) ret.services.OrdenVisualizacionPestaña = 4;
            ret.standard = QuanoLix.Sections.S10Standard.Parse(equipo); if (ret.standard != null) ret.standard.OrdenVisualizacionPestaña = 1;
            ret.videoAudio = QuanoLix.Sections.S12VideoAudio.Parse(equipo); if (ret.videoAudio != null) ret.videoAudio.OrdenVisualizacionPestaña = 6;
            return ret;
        }

        /// <summary>
        /// Same as the one-argument overload, except that rfOutput also receives equipoCabecera.
        /// </summary>
        public static Equipo_TDM_CI_8000 ParseEquipo(QuanoLix.ModuleBase equipo, QuanoLix.ModuleBase equipoCabecera)
        {
            var ret = new Equipo_TDM_CI_8000(equipo);
            ret.modSettings = QuanoLix.Sections.S03ModSettings.Parse(equipo);
            ret.rfOutput = QuanoLix.Sections.S11RfOutput.Parse(equipo, equipoCabecera); if (ret.rfOutput != null) ret.rfOutput.OrdenVisualizacionPestaña = 2;
            ret.dvbTInput = QuanoLix.Sections.S18DvbtInput.Parse(equipo); if (ret.dvbTInput != null) ret.dvbTInput.OrdenVisualizacionPestaña = 3;
            ret.services = Secciones.SERVICES.Parse(equipo); if (ret.services != null) ret.services.OrdenVisualizacionPestaña = 4;
            ret.standard = QuanoLix.Sections.S10Standard.Parse(equipo); if (ret.standard != null) ret.standard.OrdenVisualizacionPestaña = 1;
            ret.videoAudio = QuanoLix.Sections.S12VideoAudio.Parse(equipo); if (ret.videoAudio != null) ret.videoAudio.OrdenVisualizacionPestaña = 6;
            return ret;
        }

        /// <summary>
        /// Private; reached through ToXmlBytes. rfOutput is dereferenced directly, so it must be
        /// non-null. Returns "" when none has changes.
        /// </summary>
        private string ToXml()
        {
            string ret_S10 = standard != null ? standard.ToXml() : "";
            string ret_S11 = rfOutput.ToXml(ModuleType);
            string ret_S12 = videoAudio != null ? videoAudio.ToXml(ModuleType) : "";
            string ret_S18 = dvbTInput != null ? dvbTInput.ToXml(ModuleType) : "";
            string ret_S30 = services != null ? services.ToXml() : "";
            // If every section returns "", so does ToXml, and ToXmlBytes then encodes it to a
            // zero-length array. Example: if only standard returns "<s/>", the result is
            // "<m>\r<s/></m>\r".
            if (ret_S10 == "" && ret_S11 == "" && ret_S12 == "" && ret_S18 == "" && ret_S30 == "") return "";

            // The order is standard, RF output, videoAudio, DVB-T, services, and the wrapper tags
            // end in a bare carriage return.
            string ret = "<m>\r";
            ret += ret_S10;
            ret += ret_S11;
            ret += ret_S12;
            ret += ret_S18;
            ret += ret_S30;
            ret += "</m>\r";
            return ret;
        }

        /// <summary>
        /// Mirrors ToXml using all current values; unlike ToXml it is public, and it also
        /// dereferences rfOutput unchecked.
        /// </summary>
        public string ToXmlAllCurrentValues()
        {
            string ret_S10 = standard != null ? standard.ToXmlAllCurrentValues() : "";
            string ret_S11 = rfOutput.ToXmlAllCurrentValues(ModuleType);
            string ret_S12 = videoAudio != null ? videoAudio.ToXmlAllCurrentValues(ModuleType) : "";
            string ret_S18 = dvbTInput != null ? dvbTInput.ToXmlAllCurrentValues(ModuleType) : "";
            string ret_S30 = services != null ? services.ToXmlAllCurrentValues() : "";
            if (ret_S10 == "" && ret_S11 == "" && ret_S12 == "" && ret_S18 == "" && ret_S30 == "") return "";

            string ret = "<m>\r";
            ret += ret_S10;
            ret += ret_S11;
            ret += ret_S12;
            ret += ret_S18;
            ret += ret_S30;
            ret += "</m>\r";
            return ret;
        }

        /// <summary>
        /// Always writes the wrapper; cfg, modStatus, modSettings and rfOutput are used unchecked,
        /// and the rest are skipped when null.
        /// </summary>
        public string ToXMLTodasLasSeccionesCompletas()
        {
            string ret = "<m>\r";
            ret += cfg.ToXml();
            ret += modStatus.ToXmlComplete(ModuleType);
            ret += modSettings.ToXmlComplete(ModuleType);
            if (uiStatus != null) ret += uiStatus.ToXmlComplete(ModuleType);
            if (standard != null) ret += standard.ToXmlComplete();
            ret += rfOutput.ToXmlComplete(ModuleType);
            if (videoAudio != null) ret += videoAudio.ToXmlComplete(ModuleType);
            if (dvbTInput != null) ret += dvbTInput.ToXmlComplete(ModuleType);
            if (services != null) ret += services.ToXmlComplete();
            ret += "</m>\r";
            return ret;
        }

        /// <summary>
        /// Writes only cfg, modStatus, modSettings and rfOutput, none of them checked for null.
        /// </summary>
        public string ToXMLSeccionesBasicas()
        {
            string ret = "<m>\r";
            ret += cfg.ToXml();
            ret += modStatus.ToXmlComplete(ModuleType);
            ret += modSettings.ToXmlComplete(ModuleType);
            ret += rfOutput.ToXmlComplete(ModuleType);
            ret += "</m>\r";
            return ret;
        }

        /// <summary>
        /// Each byte export UTF-8 encodes the matching string export, so the bytes follow the same
        /// section order and empty-result rules.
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
        /// Returns the stored section, which is null if none was parsed.
        /// </summary>
        public QuanoLix.Sections.S11RfOutput GetRfOutput()
        {
            return this.rfOutput;
        }
    }
}
