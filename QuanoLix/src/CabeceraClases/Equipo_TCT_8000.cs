/*
 * Builds an in-memory model of a TCT_8000 module from a QuanoLix.ModuleBase and turns it back into
 * XML text or bytes. The constructor is private, so instances come from ParseEquipo. ParseEquipo
 * fills each section field and stamps a tab-order number on the sections it finds, and the exports
 * then read those same fields. The change-based and all-current-values exports cover the RF
 * output, DVB-C output, DVB-T input, services and PSI edit sections, and produce nothing when all
 * of them are empty. The complete and basic exports always write the wrapper and start with the
 * inherited cfg, modStatus and modSettings, while the Get methods return the stored section
 * objects.
 */
namespace CabeceraClases
{
    /// <summary>
    /// Transmodulator module with the same sections as Equipo_TCT_CI_8000 minus the CAM. All
    /// sections are read from one QuanoLix.ModuleBase, and exports write them inside a single m
    /// element.
    /// </summary>
    public class Equipo_TCT_8000 : EquipoVirtual, IToXmlBytes, IS11, IS21, IS23
    {
        public QuanoLix.Sections.S08Extended extended;
        public QuanoLix.Sections.S09UiStatus uiStatus;
        public QuanoLix.Sections.S11RfOutput rfOutput;
        public QuanoLix.Sections.S15DvbcOutput dvbCOutput;
        public QuanoLix.Sections.S18DvbtInput dvbTInput;
        /// <summary>
        /// Parsing replaces a missing services section with a default one, so this field is
        /// non-null after ParseEquipo.
        /// </summary>
        public QuanoLix.Sections.S21OutputServices outputServices_21;
        public QuanoLix.Sections.S23PsiEdit outputServices_s23;

        /// <summary>
        /// Passed to every section serializer that takes a module type; the DVB-C section's methods
        /// take no such argument and are called without it.
        /// </summary>
        private readonly QuanoLix.ModuleTypes ModuleType = QuanoLix.ModuleTypes.Tct8000;

        /// <summary>
        /// Private, so instances are created only through ParseEquipo, which fills the sections
        /// after the base class has received the module.
        /// </summary>
        private Equipo_TCT_8000(QuanoLix.ModuleBase equipo) : base(equipo)
        {
        }

        /// <summary>
        /// Reads each section from the module and numbers the ones it finds for display, from RF
        /// output 1 through UI status 6. A section whose Parse returns null stays null, except the
        /// services section. extended receives no order number.
        /// </summary>
        public static Equipo_TCT_8000 ParseEquipo(QuanoLix.ModuleBase equipo)
        {
            var ret = new Equipo_TCT_8000(equipo);
            // modSettings is inherited; the complete and basic exports dereference it without a
            // check, so it must be non-null for them.
            ret.modSettings = QuanoLix.Sections.S03ModSettings.Parse(equipo);
            ret.rfOutput = QuanoLix.Sections.S11RfOutput.Parse(equipo); if (ret.rfOutput != null) ret.rfOutput.OrdenVisualizacionPestaña = 1;
            ret.dvbCOutput = QuanoLix.Sections.S15DvbcOutput.Parse(equipo); if (ret.dvbCOutput != null) ret.dvbCOutput.OrdenVisualizacionPestaña = 2;
            ret.dvbTInput = QuanoLix.Sections.S18DvbtInput.Parse(equipo); if (ret.dvbTInput != null) ret.dvbTInput.OrdenVisualizacionPestaña = 3;
            // A missing services section is replaced by a default-constructed one, so order 4 is
            // always set here and outputServices_21 is never null afterwards.
            ret.outputServices_21 = QuanoLix.Sections.S21OutputServices.Parse(equipo); if (ret.outputServices_21 == null) ret.outputServices_21 = new QuanoLix.Sections.S21OutputServices(); ret.outputServices_21.OrdenVisualizacionPestaña = 4;
            ret.outputServices_s23 = QuanoLix.Sections.S23PsiEdit.Parse(equipo); if (ret.outputServices_s23 != null) ret.outputServices_s23.OrdenVisualizacionPestaña = 5;
            ret.extended = QuanoLix.Sections.S08Extended.Parse(equipo);
            ret.uiStatus = QuanoLix.Sections.S09UiStatus.Parse(equipo); if (ret.uiStatus != null) ret.uiStatus.OrdenVisualizacionPestaña = 6;
            return ret;
        }

        /// <summary>
        /// Identical to the one-argument overload except that the RF output section also receives
        /// equipoCabecera; every other section is read from equipo alone.
        /// </summary>
        public static Equipo_TCT_8000 ParseEquipo(QuanoLix.ModuleBase equipo, QuanoLix.ModuleBase equipoCabecera)
        {
            var ret = new Equipo_TCT_8000(equipo);
            ret.modSettings = QuanoLix.Sections.S03ModSettings.Parse(equipo);
            ret.rfOutput = QuanoLix.Sections.S11RfOutput.Parse(equipo, equipoCabecera); if (ret.rfOutput != null) ret.rfOutput.OrdenVisualizacionPestaña = 1;
            ret.dvbCOutput = QuanoLix.Sections.S15DvbcOutput.Parse(equipo); if (ret.dvbCOutput != null) ret.dvbCOutput.OrdenVisualizacionPestaña = 2;
            ret.dvbTInput = QuanoLix.Sections.S18DvbtInput.Parse(equipo); if (ret.dvbTInput != null) ret.dvbTInput.OrdenVisualizacionPestaña = 3;
            ret.outputServices_21 = QuanoLix.Sections.S21OutputServices.Parse(equipo); if (ret.outputServices_21 == null) ret.outputServices_21 = new QuanoLix.Sections.S21OutputServices(); ret.outputServices_21.OrdenVisualizacionPestaña = 4;
            ret.outputServices_s23 = QuanoLix.Sections.S23PsiEdit.Parse(equipo); if (ret.outputServices_s23 != null) ret.outputServices_s23.OrdenVisualizacionPestaña = 5;
            ret.extended = QuanoLix.Sections.S08Extended.Parse(equipo);
            ret.uiStatus = QuanoLix.Sections.S09UiStatus.Parse(equipo); if (ret.uiStatus != null) ret.uiStatus.OrdenVisualizacionPestaña = 6;
            return ret;
        }

        /// <summary>
        /// Exports only changed values. rfOutput is used without a null check, so the module must
        /// provide it.
        /// </summary>
        public string ToXml()
        {
            string ret_S11 = rfOutput.ToXml(ModuleType);
            string ret_S15 = dvbCOutput != null ? dvbCOutput.ToXml() : "";
            string ret_S18 = dvbTInput != null ? dvbTInput.ToXml(ModuleType) : "";
            string ret_S21 = "";
            if (outputServices_21 != null) ret_S21 = outputServices_21.ToXml(ModuleType);
            string ret_S23 = outputServices_s23 != null ? outputServices_s23.ToXml(ModuleType) : "";
            // Each section returns "" when it has nothing to export; if all five do, no m wrapper
            // is written at all. Example: if only dvbTInput returns "<x/>", the result is
            // "<m>\r<x/></m>\r".
            if (ret_S11 == "" && ret_S15 == "" && ret_S18 == "" && ret_S21 == "" && ret_S23 == "") return "";

            // Sections are appended in the fixed order S11, S15, S18, S21, S23, and the wrapper
            // tags end in a bare carriage return rather than CR LF.
            string ret = "<m>\r";
            ret += ret_S11;
            ret += ret_S15;
            ret += ret_S18;
            ret += ret_S21;
            ret += ret_S23;
            ret += "</m>\r";
            return ret;
        }

        /// <summary>
        /// Same shape as ToXml, but each section contributes all its current values. The wrapper is
        /// still dropped when every section returns an empty string, and rfOutput must again be
        /// non-null.
        /// </summary>
        public string ToXmlAllCurrentValues()
        {
            string ret_S11 = rfOutput.ToXmlAllCurrentValues(ModuleType);
            string ret_S15 = dvbCOutput != null ? dvbCOutput.ToXmlAllCurrentValues() : "";
            string ret_S18 = dvbTInput != null ? dvbTInput.ToXmlAllCurrentValues(ModuleType) : "";
            string ret_S21 = "";
            if (outputServices_21 != null) ret_S21 = outputServices_21.ToXmlAllCurrentValues(ModuleType);
            string ret_S23 = outputServices_s23 != null ? outputServices_s23.ToXmlAllCurrentValues(ModuleType) : "";
            if (ret_S11 == "" && ret_S15 == "" && ret_S18 == "" && ret_S21 == "" && ret_S23 == "") return "";

            string ret = "<m>\r";
            ret += ret_S11;
            ret += ret_S15;
            ret += ret_S18;
            ret += ret_S21;
            ret += ret_S23;
            ret += "</m>\r";
            return ret;
        }

        /// <summary>
        /// Always writes the wrapper, first with the inherited cfg, modStatus and modSettings,
        /// which must all be set. It then writes UI status and the remaining sections in RF, DVB-C,
        /// DVB-T, services, PSI order, skipping any that are null.
        /// </summary>
        public string ToXMLTodasLasSeccionesCompletas()
        {
            string ret = "<m>\r";
            ret += cfg.ToXml();
            ret += modStatus.ToXmlComplete(ModuleType);
            ret += modSettings.ToXmlComplete(ModuleType);
            // UI status is written only by this full export and its byte counterpart, and it comes
            // ahead of RF output.
            if (uiStatus != null) ret += uiStatus.ToXmlComplete(ModuleType);
            ret += rfOutput.ToXmlComplete(ModuleType);
            if (dvbCOutput != null) ret += dvbCOutput.ToXmlComplete();
            if (dvbTInput != null) ret += dvbTInput.ToXmlComplete(ModuleType);
            if (outputServices_21 != null) ret += outputServices_21.ToXmlComplete(ModuleType);
            if (outputServices_s23 != null) ret += outputServices_s23.ToXmlComplete(ModuleType);
            ret += "</m>\r";
            return ret;
        }

        /// <summary>
        /// Writes cfg, modStatus, modSettings and rfOutput with no null checks, so all four must be
        /// set; the other sections are left out.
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
        /// Byte version of ToXml assembled in a ByteBuffer; a section's bytes count as empty when
        /// they are null or zero-length.
        /// </summary>
        public byte[] ToXmlBytes()
        {
            byte[] ret_S11 = rfOutput.ToXmlBytes(ModuleType);
            byte[] ret_S15 = dvbCOutput != null ? dvbCOutput.ToXmlBytes() : new byte[0];
            byte[] ret_S18 = dvbTInput != null ? dvbTInput.ToXmlBytes(ModuleType) : new byte[0];
            byte[] ret_S21 = new byte[0];
            if (outputServices_21 != null) ret_S21 = outputServices_21.ToXmlBytes(ModuleType);
            byte[] ret_S23 = outputServices_s23 != null ? outputServices_s23.ToXmlBytes(ModuleType) : new byte[0];
            QuanoLix.Classes.ByteBuffer ret = new QuanoLix.Classes.ByteBuffer();

            // The wrapper is appended only if at least one section produced bytes; otherwise the
            // untouched buffer's Bytes are returned.
            if (!(ret_S11 == null || ret_S11.Length == 0) || !(ret_S15 == null || ret_S15.Length == 0) || !(ret_S18 == null || ret_S18.Length == 0) || !(ret_S21 == null || ret_S21.Length == 0) || !(ret_S23 == null || ret_S23.Length == 0))
            {
                ret.Append("<m>\r");
                // Null and empty fragments are skipped, so Append never receives a null array from
                // a section.
                if (ret_S11 != null && ret_S11.Length != 0) ret.Append(ret_S11);
                if (ret_S15 != null && ret_S15.Length != 0) ret.Append(ret_S15);
                if (ret_S18 != null && ret_S18.Length != 0) ret.Append(ret_S18);
                if (ret_S21 != null && ret_S21.Length != 0) ret.Append(ret_S21);
                if (ret_S23 != null && ret_S23.Length != 0) ret.Append(ret_S23);
                ret.Append("</m>\r");
            }
            return ret.Bytes;
        }

        /// <summary>
        /// Same as ToXmlBytes but built from each section's all-current-values bytes, with the same
        /// emptiness rule for deciding whether to write the wrapper.
        /// </summary>
        public byte[] ToXmlAllCurrentValuesBytes()
        {
            byte[] ret_S11 = rfOutput.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] ret_S15 = dvbCOutput != null ? dvbCOutput.ToXmlAllCurrentValuesBytes() : new byte[0];
            byte[] ret_S18 = dvbTInput != null ? dvbTInput.ToXmlAllCurrentValuesBytes(ModuleType) : new byte[0];
            byte[] ret_S21 = new byte[0];
            if (outputServices_21 != null) ret_S21 = outputServices_21.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] ret_S23 = outputServices_s23 != null ? outputServices_s23.ToXmlAllCurrentValuesBytes(ModuleType) : new byte[0];
            QuanoLix.Classes.ByteBuffer ret = new QuanoLix.Classes.ByteBuffer();

            if (!(ret_S11 == null || ret_S11.Length == 0) || !(ret_S15 == null || ret_S15.Length == 0) || !(ret_S18 == null || ret_S18.Length == 0) || !(ret_S21 == null || ret_S21.Length == 0) || !(ret_S23 == null || ret_S23.Length == 0))
            {
                ret.Append("<m>\r");
                if (ret_S11 != null && ret_S11.Length != 0) ret.Append(ret_S11);
                if (ret_S15 != null && ret_S15.Length != 0) ret.Append(ret_S15);
                if (ret_S18 != null && ret_S18.Length != 0) ret.Append(ret_S18);
                if (ret_S21 != null && ret_S21.Length != 0) ret.Append(ret_S21);
                if (ret_S23 != null && ret_S23.Length != 0) ret.Append(ret_S23);
                ret.Append("</m>\r");
            }
            return ret.Bytes;
        }

        /// <summary>
        /// Byte counterpart of ToXMLTodasLasSeccionesCompletas, with the same section order and the
        /// same need for cfg, modStatus, modSettings and rfOutput to be set.
        /// </summary>
        public byte[] ToXmlAllSectionsBytes()
        {
            QuanoLix.Classes.ByteBuffer ret = new QuanoLix.Classes.ByteBuffer();
            ret.Append("<m>\r");
            ret.Append(cfg.ToXmlBytes());
            ret.Append(modStatus.ToXmlCompleteBytes(ModuleType));
            ret.Append(modSettings.ToXmlCompleteBytes(ModuleType));
            if (uiStatus != null) ret.Append(uiStatus.ToXmlCompleteBytes(ModuleType));
            ret.Append(rfOutput.ToXmlCompleteBytes(ModuleType));
            if (dvbCOutput != null) ret.Append(dvbCOutput.ToXmlCompleteBytes());
            if (dvbTInput != null) ret.Append(dvbTInput.ToXmlCompleteBytes(ModuleType));
            if (outputServices_21 != null) ret.Append(outputServices_21.ToXmlCompleteBytes(ModuleType));
            if (outputServices_s23 != null) ret.Append(outputServices_s23.ToXmlCompleteBytes(ModuleType));
            ret.Append("</m>\r");
            return ret.Bytes;
        }

        /// <summary>
        /// Byte counterpart of ToXMLSeccionesBasicas, holding the same four sections.
        /// </summary>
        public byte[] ToXmlBasicSectionsBytes()
        {
            QuanoLix.Classes.ByteBuffer ret = new QuanoLix.Classes.ByteBuffer();
            ret.Append("<m>\r");
            ret.Append(cfg.ToXmlBytes());
            ret.Append(modStatus.ToXmlCompleteBytes(ModuleType));
            ret.Append(modSettings.ToXmlCompleteBytes(ModuleType));
            ret.Append(rfOutput.ToXmlCompleteBytes(ModuleType));
            ret.Append("</m>\r");
            return ret.Bytes;
        }

        /// <summary>
        /// Returns the stored reference, which is null if ParseEquipo found no RF output section.
        /// </summary>
        public QuanoLix.Sections.S11RfOutput GetRfOutput()
        {
            return this.rfOutput;
        }

        public QuanoLix.Sections.S21OutputServices GetOutputServices()
        {
            return this.outputServices_21;
        }

        /// <summary>
        /// Null when the module had no S23PsiEdit section.
        /// </summary>
        public QuanoLix.Sections.S23PsiEdit GetPsiEdit()
        {
            return this.outputServices_s23;
        }
    }
}
