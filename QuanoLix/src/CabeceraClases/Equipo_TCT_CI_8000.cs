/*
 * Models a TCT_CI_8000 module read from a QuanoLix.ModuleBase and writes it back to XML as text or
 * bytes. ParseEquipo is the only way to get an instance, since the constructor is private. It
 * fills the section fields and sets their tab order, and every export then reads those fields. The
 * change-based and all-current-values exports wrap the RF output, DVB-C output, DVB-T input,
 * services and PSI edit sections in an m element only when at least one has content. The complete
 * and basic exports always write the wrapper, led by the inherited cfg, modStatus and modSettings,
 * and ParseEquipo fills the cam field but none of this class's exports write it.
 */
namespace CabeceraClases
{
    /// <summary>
    /// Transmodulator module that adds a CAM section to the TCT_8000 layout. All sections are read
    /// from one QuanoLix.ModuleBase, and each export writes them inside a single m element.
    /// </summary>
    public class Equipo_TCT_CI_8000 : EquipoVirtual, IToXmlBytes, IS11, IS21, IS23
    {
        public QuanoLix.Sections.S08Extended extended;
        public QuanoLix.Sections.S09UiStatus uiStatus;
        public QuanoLix.Sections.S11RfOutput rfOutput;
        public QuanoLix.Sections.S15DvbcOutput dvbCOutput;
        public QuanoLix.Sections.S18DvbtInput dvbTInput;
        /// <summary>
        /// Never null after ParseEquipo, because parsing substitutes a default section when the
        /// module has none.
        /// </summary>
        public QuanoLix.Sections.S21OutputServices outputServices_21;
        public QuanoLix.Sections.S23PsiEdit outputServices_s23;
        /// <summary>
        /// Filled by ParseEquipo with tab order 6; none of this class's exports write it, so other
        /// code can reach it only through this public field.
        /// </summary>
        public QuanoLix.Sections.S25Cam cam;

        /// <summary>
        /// Selects the TctCi8000 form for each section serializer that takes a module type; the
        /// DVB-C section is called without one.
        /// </summary>
        private readonly QuanoLix.ModuleTypes ModuleType = QuanoLix.ModuleTypes.TctCi8000;

        /// <summary>
        /// Private; ParseEquipo is the entry point and fills the sections after the base class has
        /// taken the module.
        /// </summary>
        private Equipo_TCT_CI_8000(QuanoLix.ModuleBase equipo) : base(equipo)
        {
        }

        /// <summary>
        /// Reads every section from equipo and numbers the ones it finds for display: RF output 1,
        /// DVB-C 2, DVB-T 3, services 4, PSI edit 5, CAM 6, UI status 7. A null result stays null,
        /// except for services, and extended gets no number.
        /// </summary>
        public static Equipo_TCT_CI_8000 ParseEquipo(QuanoLix.ModuleBase equipo)
        {
            var ret = new Equipo_TCT_CI_8000(equipo);
            // modSettings is an inherited field; the complete and basic exports use it unchecked.
            ret.modSettings = QuanoLix.Sections.S03ModSettings.Parse(equipo);
            ret.rfOutput = QuanoLix.Sections.S11RfOutput.Parse(equipo); if (ret.rfOutput != null) ret.rfOutput.OrdenVisualizacionPestaña = 1;
            ret.dvbCOutput = QuanoLix.Sections.S15DvbcOutput.Parse(equipo); if (ret.dvbCOutput != null) ret.dvbCOutput.OrdenVisualizacionPestaña = 2;
            ret.dvbTInput = QuanoLix.Sections.S18DvbtInput.Parse(equipo); if (ret.dvbTInput != null) ret.dvbTInput.OrdenVisualizacionPestaña = 3;
            // When Parse finds no services section a default one is created, so the order
            // assignment after it never meets a null.
            ret.outputServices_21 = QuanoLix.Sections.S21OutputServices.Parse(equipo); if (ret.outputServices_21 == null) ret.outputServices_21 = new QuanoLix.Sections.S21OutputServices(); ret.outputServices_21.OrdenVisualizacionPestaña = 4;
            ret.outputServices_s23 = QuanoLix.Sections.S23PsiEdit.Parse(equipo); if (ret.outputServices_s23 != null) ret.outputServices_s23.OrdenVisualizacionPestaña = 5;
            // CAM takes slot 6, which moves UI status to 7 compared with Equipo_TCT_8000.
            ret.cam = QuanoLix.Sections.S25Cam.Parse(equipo); if (ret.cam != null) ret.cam.OrdenVisualizacionPestaña = 6;
            ret.extended = QuanoLix.Sections.S08Extended.Parse(equipo);
            ret.uiStatus = QuanoLix.Sections.S09UiStatus.Parse(equipo); if (ret.uiStatus != null) ret.uiStatus.OrdenVisualizacionPestaña = 7;
            return ret;
        }

        /// <summary>
        /// Differs from the single-argument overload only in passing equipoCabecera to the RF
        /// output parser.
        /// </summary>
        public static Equipo_TCT_CI_8000 ParseEquipo(QuanoLix.ModuleBase equipo, QuanoLix.ModuleBase equipoCabecera)
        {
            var ret = new Equipo_TCT_CI_8000(equipo);
            ret.modSettings = QuanoLix.Sections.S03ModSettings.Parse(equipo);
            ret.rfOutput = QuanoLix.Sections.S11RfOutput.Parse(equipo, equipoCabecera); if (ret.rfOutput != null) ret.rfOutput.OrdenVisualizacionPestaña = 1;
            ret.dvbCOutput = QuanoLix.Sections.S15DvbcOutput.Parse(equipo); if (ret.dvbCOutput != null) ret.dvbCOutput.OrdenVisualizacionPestaña = 2;
            ret.dvbTInput = QuanoLix.Sections.S18DvbtInput.Parse(equipo); if (ret.dvbTInput != null) ret.dvbTInput.OrdenVisualizacionPestaña = 3;
            ret.outputServices_21 = QuanoLix.Sections.S21OutputServices.Parse(equipo); if (ret.outputServices_21 == null) ret.outputServices_21 = new QuanoLix.Sections.S21OutputServices(); ret.outputServices_21.OrdenVisualizacionPestaña = 4;
            ret.outputServices_s23 = QuanoLix.Sections.S23PsiEdit.Parse(equipo); if (ret.outputServices_s23 != null) ret.outputServices_s23.OrdenVisualizacionPestaña = 5;
            ret.cam = QuanoLix.Sections.S25Cam.Parse(equipo); if (ret.cam != null) ret.cam.OrdenVisualizacionPestaña = 6;
            ret.extended = QuanoLix.Sections.S08Extended.Parse(equipo);
            ret.uiStatus = QuanoLix.Sections.S09UiStatus.Parse(equipo); if (ret.uiStatus != null) ret.uiStatus.OrdenVisualizacionPestaña = 7;
            return ret;
        }


        /// <summary>
        /// Exports only changed values. rfOutput is dereferenced directly, so it must be non-null
        /// here; dvbCOutput, dvbTInput and outputServices_s23 are skipped when absent. The CAM
        /// section is not part of this export.
        /// </summary>
        public string ToXml()
        {
            string ret_S11 = rfOutput.ToXml(ModuleType);
            string ret_S15 = dvbCOutput != null ? dvbCOutput.ToXml() : "";
            string ret_S18 = dvbTInput != null ? dvbTInput.ToXml(ModuleType) : "";
            string ret_S21 = "";
            if (outputServices_21 != null) ret_S21 = outputServices_21.ToXml(ModuleType);
            string ret_S23 = outputServices_s23 != null ? outputServices_s23.ToXml(ModuleType) : "";
            // Returns "" rather than an empty wrapper when all five sections report nothing.
            // Example: if only outputServices_21 returns "<s/>", the result is "<m>\r<s/></m>\r".
            if (ret_S11 == "" && ret_S15 == "" && ret_S18 == "" && ret_S21 == "" && ret_S23 == "") return "";

            // Sections go in the fixed order S11, S15, S18, S21, S23, and the wrapper tags end in
            // a carriage return only.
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
        /// Mirrors ToXml with each section's all-current-values output, the same empty-result rule
        /// and the same need for a non-null rfOutput; the CAM section is left out here too.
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
        /// Always emits the wrapper, starting with cfg, modStatus and modSettings, which must be
        /// set. Then come UI status, RF output, DVB-C, DVB-T, services and PSI edit, each skipped
        /// when null except rfOutput, which is not checked. The CAM section is not written.
        /// </summary>
        public string ToXMLTodasLasSeccionesCompletas()
        {
            string ret = "<m>\r";
            ret += cfg.ToXml();
            ret += modStatus.ToXmlComplete(ModuleType);
            ret += modSettings.ToXmlComplete(ModuleType);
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
        /// Writes only four sections with no null checks, so cfg, modStatus, modSettings and
        /// rfOutput must all be non-null.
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
        /// Byte form of ToXml built in a ByteBuffer; a null or zero-length array from a section
        /// counts as empty, matching the "" rule of the string form.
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

            // Writes the wrapper only when some section produced bytes; if none did, the buffer's
            // Bytes are returned with nothing appended.
            if (!(ret_S11 == null || ret_S11.Length == 0) || !(ret_S15 == null || ret_S15.Length == 0) || !(ret_S18 == null || ret_S18.Length == 0) || !(ret_S21 == null || ret_S21.Length == 0) || !(ret_S23 == null || ret_S23.Length == 0))
            {
                ret.Append("<m>\r");
                // Each fragment is appended only when it is non-null and non-empty, so Append is
                // never handed a null array.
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
        /// As ToXmlBytes, but gathering each section's all-current-values bytes; the wrapper rule
        /// is the same.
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
        /// Byte twin of ToXMLTodasLasSeccionesCompletas, with the same order and the same required
        /// fields; CAM is again omitted.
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
        /// Byte twin of ToXMLSeccionesBasicas, with the same four unchecked sections.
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
        /// Returns the field as stored, which is null when no RF output section was parsed.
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
        /// Null when the module had no S23PsiEdit section; there is no accessor for cam.
        /// </summary>
        public QuanoLix.Sections.S23PsiEdit GetPsiEdit()
        {
            return this.outputServices_s23;
        }
    }
}
