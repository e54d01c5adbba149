/*
 * Wraps a parsed twin CI module description as an equipment object that holds its configuration
 * sections and writes them out as XML, either as strings or as bytes. The factories fill
 * modSettings, RF, DVB-C, LNB, satellite input, output services, PSI edit, CAM, extended and
 * UI-status sections. Each non-null section gets a tab display position; in the one-argument
 * factory these positions shift depending on whether an LNB section exists. The output-services
 * section is always replaced by a default instance when parsing yields none, so it is never null
 * after either factory. The byte exports build their payload from each section's own byte
 * serializer in a ByteBuffer, not by encoding the string exports. They use the same section order
 * and the same rule of wrapping only when something is present.
 */
using QuanoLix;
using QuanoLix.Classes;
using QuanoLix.Sections;

namespace CabeceraClases
{
    public class Equipo_SCT_TWIN_CI_8000 : EquipoVirtual, IToXmlBytes, IS11, IS21, IS23
    {
        #region Members

        /// <summary>
        /// Both factories parse this section, but it gets no tab position.
        /// </summary>
        public S08Extended extended;
        public S09UiStatus uiStatus;

        public S11RfOutput rfOutput;
        public S15DvbcOutput dvbCOutput;
        public S19SatInput satInput;

        /// <summary>
        /// Never null after either factory: a missing section is replaced by a new
        /// S21OutputServices.
        /// </summary>
        public S21OutputServices outputServices_21;
        public S23PsiEdit outputServices_s23;
        public S25Cam cam;
        public S27Lnb lnb;
        
        /// <summary>
        /// Handed to each section serializer that takes a module type.
        /// </summary>
        private readonly ModuleTypes ModuleType = ModuleTypes.SctTwinCi8000;

        #endregion Members

        #region Constructor

        private Equipo_SCT_TWIN_CI_8000(ModuleBase equipo) : base(equipo)
        {
        }

        #endregion Constructor

        #region Parse

        /// <summary>
        /// Tab positions are computed: rf and dvbC are fixed at 1 and 2, and every section after
        /// the optional LNB is placed relative to cuenta.
        /// </summary>
        public static Equipo_SCT_TWIN_CI_8000 ParseEquipo(ModuleBase equipo)
        {
            Equipo_SCT_TWIN_CI_8000 equipoSCT = new Equipo_SCT_TWIN_CI_8000(equipo);

            equipoSCT.modSettings = S03ModSettings.Parse(equipo);

            equipoSCT.rfOutput = S11RfOutput.Parse(equipo);
            if (equipoSCT.rfOutput != null) equipoSCT.rfOutput.OrdenVisualizacionPestaña = 1;
            equipoSCT.dvbCOutput = S15DvbcOutput.Parse(equipo);
            if (equipoSCT.dvbCOutput != null) equipoSCT.dvbCOutput.OrdenVisualizacionPestaña = 2;

            // cuenta is the next free tab position after rf and dvbC. It becomes 4 only when an
            // LNB section exists, which moves every later section down by one. With LNB: lnb 3,
            // sat 4, services 5, psi 6, cam 7, ui 8. Without LNB: sat 3, services 4, psi 5, cam 6,
            // ui 7.
            int cuenta = 3;

            equipoSCT.lnb = S27Lnb.Parse(equipo);
            if (equipoSCT.lnb != null)
            {
                equipoSCT.lnb.OrdenVisualizacionPestaña = 3;
                cuenta++;
            }

            equipoSCT.satInput = S19SatInput.Parse(equipo);
            if (equipoSCT.satInput != null) equipoSCT.satInput.OrdenVisualizacionPestaña = cuenta;

            equipoSCT.outputServices_21 = S21OutputServices.Parse(equipo);
            // Replacing a missing section with a default instance lets its tab position be set
            // without a null check, and lets GetOutputServices return an object.
            if(equipoSCT.outputServices_21 == null) equipoSCT.outputServices_21 = new S21OutputServices();
            equipoSCT.outputServices_21.OrdenVisualizacionPestaña = cuenta + 1;
            equipoSCT.outputServices_s23 = S23PsiEdit.Parse(equipo);
            if (equipoSCT.outputServices_s23 != null) equipoSCT.outputServices_s23.OrdenVisualizacionPestaña = cuenta + 2;
            equipoSCT.cam = S25Cam.Parse(equipo);
            if (equipoSCT.cam != null) equipoSCT.cam.OrdenVisualizacionPestaña = cuenta + 3;

            // Parsed between the CAM and UI sections, but no tab position is assigned to it.
            equipoSCT.extended = S08Extended.Parse(equipo);

            equipoSCT.uiStatus = S09UiStatus.Parse(equipo);
            if (equipoSCT.uiStatus != null) equipoSCT.uiStatus.OrdenVisualizacionPestaña = cuenta + 4;

            return equipoSCT;
        }

        /// <summary>
        /// Passes equipoCabecera to the RF parser and uses fixed tab positions 1 to 8, whether or
        /// not an LNB section exists. Without LNB, position 3 is left unused and sat stays at 4,
        /// unlike the one-argument overload.
        /// </summary>
        public static Equipo_SCT_TWIN_CI_8000 ParseEquipo(ModuleBase equipo, ModuleBase equipoCabecera)
        {
            Equipo_SCT_TWIN_CI_8000 equipoSCT = new Equipo_SCT_TWIN_CI_8000(equipo);

            equipoSCT.modSettings = S03ModSettings.Parse(equipo);

            equipoSCT.rfOutput = S11RfOutput.Parse(equipo, equipoCabecera);
            if (equipoSCT.rfOutput != null) equipoSCT.rfOutput.OrdenVisualizacionPestaña = 1;
            equipoSCT.dvbCOutput = S15DvbcOutput.Parse(equipo);
            if (equipoSCT.dvbCOutput != null) equipoSCT.dvbCOutput.OrdenVisualizacionPestaña = 2;
            equipoSCT.lnb = S27Lnb.Parse(equipo);
            if (equipoSCT.lnb != null) equipoSCT.lnb.OrdenVisualizacionPestaña = 3;
            equipoSCT.satInput = S19SatInput.Parse(equipo);
            if (equipoSCT.satInput != null) equipoSCT.satInput.OrdenVisualizacionPestaña = 4;

            equipoSCT.outputServices_21 = S21OutputServices.Parse(equipo);
            if (equipoSCT.outputServices_21 == null) equipoSCT.outputServices_21 = new S21OutputServices();
            equipoSCT.outputServices_21.OrdenVisualizacionPestaña = 5;
            equipoSCT.outputServices_s23 = S23PsiEdit.Parse(equipo);
            if (equipoSCT.outputServices_s23 != null) equipoSCT.outputServices_s23.OrdenVisualizacionPestaña = 6;
            equipoSCT.cam = S25Cam.Parse(equipo);
            if (equipoSCT.cam != null) equipoSCT.cam.OrdenVisualizacionPestaña = 7;

            equipoSCT.extended = S08Extended.Parse(equipo);

            equipoSCT.uiStatus = S09UiStatus.Parse(equipo);
            if (equipoSCT.uiStatus != null) equipoSCT.uiStatus.OrdenVisualizacionPestaña = 8;

            return equipoSCT;
        }

        #endregion Parse

        #region ToXml

        /// <summary>
        /// Changed values only; returns "" when every section is empty. cam, lnb, dvbC, sat and s23
        /// are optional, while rf is dereferenced directly.
        /// </summary>
        public string ToXml()
        {
            string rf = rfOutput.ToXml(ModuleType);
            string dvbC = dvbCOutput != null ? dvbCOutput.ToXml() : "";
            string sat = satInput != null ? satInput.ToXml(ModuleType) : "";

            string os = "";
            // Because the factories always set outputServices_21, this test only matters when the
            // field has been cleared from outside.
            if (outputServices_21 != null) os = outputServices_21.ToXml(ModuleType);
            string psi = outputServices_s23 != null ? outputServices_s23.ToXml(ModuleType) : "";
            string ca = "";
            if (cam != null) ca = cam.ToXml(ModuleType);

            string uni = "";
            if (lnb != null) uni = lnb.ToXml(ModuleType);

            if (rf == "" && dvbC == "" && sat == "" && os == "" && psi == "" && ca == "" && uni == "")
                return "";

            // Fragments follow a fixed order: rf, dvbC, sat, output services, PSI edit, CAM, LNB;
            // the byte exports use the same order.
            string str = "<m>\r";
            str += rf;
            str += dvbC;
            str += sat;
            str += os;
            str += psi;
            str += ca;
            str += uni;
            str += "</m>\r";

            return str;
        }

        public string ToXmlAllCurrentValues()
        {
            // Uses the same emptiness test and section order as ToXml, with each section reporting
            // all of its current values; rfOutput is again called directly.
            string rf = rfOutput.ToXmlAllCurrentValues(ModuleType);
            string dvbC = dvbCOutput != null ? dvbCOutput.ToXmlAllCurrentValues() : "";
            string sat = satInput != null ? satInput.ToXmlAllCurrentValues(ModuleType) : "";

            string os = "";
            if (outputServices_21 != null) os = outputServices_21.ToXmlAllCurrentValues(ModuleType);
            string psi = outputServices_s23 != null ? outputServices_s23.ToXmlAllCurrentValues(ModuleType) : "";
            string ca ="";
            if (cam != null) ca = cam.ToXml(ModuleType);

            string uni = "";
            if (lnb != null) uni = lnb.ToXmlAllCurrentValues(ModuleType);

            if (rf == "" && dvbC == "" && sat == "" && os == "" && psi == "" && ca == "" && uni == "")
                return "";

            string str = "<m>\r";
            str += rf;
            str += dvbC;
            str += sat;
            str += os;
            str += psi;
            str += ca;
            str += uni;
            str += "</m>\r";

            return str;
        }

        public string ToXMLTodasLasSeccionesCompletas()
        {
            // Always returns a wrapped element. The order is cfg, modStatus, modSettings, UI
            // status, rf, dvbC, sat, output services, PSI edit, LNB, and each optional section is
            // written only when present.
            string str = "<m>\r";

            str += cfg.ToXml();
            str += modStatus.ToXmlComplete(ModuleType);
            str += modSettings.ToXmlComplete(ModuleType);
            if (uiStatus != null) str += uiStatus.ToXmlComplete(ModuleType);

            str += rfOutput.ToXmlComplete(ModuleType);
            if (dvbCOutput != null) str += dvbCOutput.ToXmlComplete();
            if (satInput != null) str += satInput.ToXmlComplete(ModuleType);

            if (outputServices_21 != null) str += outputServices_21.ToXmlComplete(ModuleType);
            if (outputServices_s23 != null) str += outputServices_s23.ToXmlComplete(ModuleType);
            if (lnb != null) str += lnb.ToXmlComplete(ModuleType);

            str += "</m>\r";

            return str;
        }

        public string ToXMLSeccionesBasicas()
        {
            // Writes only the sections that are written unconditionally: cfg, modStatus,
            // modSettings and rfOutput.
            string str = "<m>\r";

            str += cfg.ToXml();
            str += modStatus.ToXmlComplete(ModuleType);
            str += modSettings.ToXmlComplete(ModuleType);
            str += rfOutput.ToXmlComplete(ModuleType);

            str += "</m>\r";

            return str;
        }

        private string commonInterfaceToXml()
        {
            string str = "";

            return str;
        }

        public byte[] ToXmlBytes()
        {
            // Each section is serialized straight to bytes with its own byte method, instead of
            // encoding the string returned by ToXml.
            byte[] rf = rfOutput.ToXmlBytes(ModuleType);
            byte[] dvbC = dvbCOutput != null ? dvbCOutput.ToXmlBytes() : new byte[0];
            byte[] sat = satInput != null ? satInput.ToXmlBytes(ModuleType) : new byte[0];

            // Absent sections start as zero-length arrays, so they fail both the presence test and
            // the per-part appends below.
            byte[] os = new byte[0];
            if (outputServices_21 != null) os = outputServices_21.ToXmlBytes(ModuleType);
            byte[] psi = outputServices_s23 != null ? outputServices_s23.ToXmlBytes(ModuleType) : new byte[0];
            byte[] ca = new byte[0];
            if (cam != null) ca = cam.ToXmlBytes(ModuleType);

            byte[] uni = new byte[0];
            if (lnb != null) uni = lnb.ToXmlBytes(ModuleType);

            ByteBuffer buff = new ByteBuffer();

            // Because && binds tighter than ||, this is true as soon as any one part is non-null
            // and non-empty; a null from a section serializer counts the same as an empty array.
            // When every part is empty, nothing is appended and the bytes of the untouched buffer
            // are returned.
            if (rf != null && rf.Length > 0 || dvbC != null && dvbC.Length > 0 || sat != null && sat.Length > 0 || os != null && os.Length > 0 || psi != null && psi.Length > 0 || ca != null && ca.Length > 0 || uni != null && uni.Length > 0)
            {
                buff.Append("<m>\r");
                // Each part is checked again so that only non-empty fragments go between the
                // wrapper tags, in the same order as ToXml.
                if (rf != null && rf.Length > 0)
                    buff.Append(rf);
                if (dvbC != null && dvbC.Length > 0)
                    buff.Append(dvbC);
                if (sat != null && sat.Length > 0)
                    buff.Append(sat);
                if (os != null && os.Length > 0)
                    buff.Append(os);
                if (psi != null && psi.Length > 0)
                    buff.Append(psi);
                if (ca != null && ca.Length > 0)
                    buff.Append(ca);
                if (uni != null && uni.Length > 0)
                    buff.Append(uni);
                buff.Append("</m>\r");
            }

            return buff.Bytes;
        }

        public byte[] ToXmlAllCurrentValuesBytes()
        {
            // Uses the same structure, presence test and order as ToXmlBytes, but each section
            // gives its all-current-values bytes.
            byte[] rf = rfOutput.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] dvbC = dvbCOutput != null ? dvbCOutput.ToXmlAllCurrentValuesBytes() : new byte[0];
            byte[] sat = satInput != null ? satInput.ToXmlAllCurrentValuesBytes(ModuleType) : new byte[0];

            byte[] os = new byte[0];
            if (outputServices_21 != null) os = outputServices_21.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] psi = outputServices_s23 != null ? outputServices_s23.ToXmlAllCurrentValuesBytes(ModuleType) : new byte[0];
            byte[] ca = new byte[0];
            if (cam != null) ca = cam.ToXmlBytes(ModuleType);

            byte[] uni = new byte[0];
            if (lnb != null) uni = lnb.ToXmlAllCurrentValuesBytes(ModuleType);

            ByteBuffer buff = new ByteBuffer();

            if (rf != null && rf.Length > 0 || dvbC != null && dvbC.Length > 0 || sat != null && sat.Length > 0 || os != null && os.Length > 0 || psi != null && psi.Length > 0 || ca != null && ca.Length > 0 || uni != null && uni.Length > 0)
            {
                buff.Append("<m>\r");
                if (rf != null && rf.Length > 0)
                    buff.Append(rf);
                if (dvbC != null && dvbC.Length > 0)
                    buff.Append(dvbC);
                if (sat != null && sat.Length > 0)
                    buff.Append(sat);
                if (os != null && os.Length > 0)
                    buff.Append(os);
                if (psi != null && psi.Length > 0)
                    buff.Append(psi);
                if (ca != null && ca.Length > 0)
                    buff.Append(ca);
                if (uni != null && uni.Length > 0)
                    buff.Append(uni);
                buff.Append("</m>\r");
            }

            return buff.Bytes;
        }

        public byte[] ToXmlAllSectionsBytes()
        {
            ByteBuffer buff = new ByteBuffer();

            // Always wrapped; the section order and the presence checks match
            // ToXMLTodasLasSeccionesCompletas.
            buff.Append("<m>\r");

            buff.Append(cfg.ToXmlBytes());
            buff.Append(modStatus.ToXmlCompleteBytes(ModuleType));
            buff.Append(modSettings.ToXmlCompleteBytes(ModuleType));
            if (uiStatus != null) buff.Append(uiStatus.ToXmlCompleteBytes(ModuleType));

            buff.Append(rfOutput.ToXmlCompleteBytes(ModuleType));
            if (dvbCOutput != null) buff.Append(dvbCOutput.ToXmlCompleteBytes());
            if (satInput != null) buff.Append(satInput.ToXmlCompleteBytes(ModuleType));

            if (outputServices_21 != null) buff.Append(outputServices_21.ToXmlCompleteBytes(ModuleType));
            if (outputServices_s23 != null) buff.Append(outputServices_s23.ToXmlCompleteBytes(ModuleType));
            if (lnb != null) buff.Append(lnb.ToXmlCompleteBytes(ModuleType));

            buff.Append("</m>\r");

            return buff.Bytes;
        }

        public byte[] ToXmlBasicSectionsBytes()
        {
            ByteBuffer buff = new ByteBuffer();

            buff.Append("<m>\r");

            // Uses the same four unconditional sections as ToXMLSeccionesBasicas, with each one
            // serialized straight to bytes.
            buff.Append(cfg.ToXmlBytes());
            buff.Append(modStatus.ToXmlCompleteBytes(ModuleType));
            buff.Append(modSettings.ToXmlCompleteBytes(ModuleType));

            buff.Append(rfOutput.ToXmlCompleteBytes(ModuleType));           


            buff.Append("</m>\r");

            return buff.Bytes;
        }

        #endregion ToXml

        #region IS11

        public S11RfOutput GetRfOutput()
        {
            return rfOutput;
        }

        #endregion IS11

        #region IS21

        /// <summary>
        /// Because of the default instance created during parsing, this returns a section object
        /// after either factory, unless the field has been reassigned since.
        /// </summary>
        public S21OutputServices GetOutputServices()
        {
            return outputServices_21;
        }

        #endregion IS21

        #region IS23

        public S23PsiEdit GetPsiEdit()
        {
            return outputServices_s23;
        }

        #endregion IS23
    }
}
