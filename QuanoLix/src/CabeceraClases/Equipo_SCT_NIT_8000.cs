/*
 * Wraps a parsed module description as an equipment object that holds its configuration sections
 * and writes them out as XML. The two ParseEquipo factories fill modSettings and the optional
 * DVB-C, RF, satellite-input and UI-status sections. Each section that parses to a non-null object
 * gets a tab display position. The XML exports come in four forms: changed values, all current
 * values, every section complete, and the basic sections only. Each form wraps its section
 * fragments in an <m> element with \r line ends, and each byte method is the UTF-8 encoding of the
 * matching string form. outputServices_s23 is public and is not set by either factory, so its
 * output appears only when it has been assigned from elsewhere.
 */
using QuanoLix;
using QuanoLix.Classes;
using QuanoLix.Sections;
using System.Text;

namespace CabeceraClases
{
    public class Equipo_SCT_NIT_8000 : EquipoVirtual, IToXmlBytes, IS11, IS23
    {
        #region Members

        public S09UiStatus uiStatus;

        public S11RfOutput rfOutput;
        public S15DvbcOutput dvbCOutput;
        public S19SatInput satInput;

        /// <summary>
        /// Neither factory assigns this field; while it is null, every export skips it.
        /// </summary>
        public S23PsiEdit outputServices_s23;
        /// <summary>
        /// Handed to each section serializer that takes a module type, so every export of one
        /// instance uses the same value.
        /// </summary>
        private readonly ModuleTypes ModuleType = ModuleTypes.SctNit8000;

        #endregion Members

        #region Constructor

        private Equipo_SCT_NIT_8000(ModuleBase equipo) : base(equipo)
        {
        }

        #endregion Constructor

        #region Parse

        /// <summary>
        /// Stores each parser's result as returned, whether null or not, and gives each non-null
        /// section a fixed tab position: rf 1, dvbC 2, sat 3, ui 5.
        /// </summary>
        public static Equipo_SCT_NIT_8000 ParseEquipo(ModuleBase equipo)
        {
            Equipo_SCT_NIT_8000 equipoSCT = new Equipo_SCT_NIT_8000(equipo);

            equipoSCT.modSettings = S03ModSettings.Parse(equipo);

            equipoSCT.dvbCOutput = S15DvbcOutput.Parse(equipo);
            if (equipoSCT.dvbCOutput != null) equipoSCT.dvbCOutput.OrdenVisualizacionPestaña = 2;
            equipoSCT.rfOutput = S11RfOutput.Parse(equipo);
            if (equipoSCT.rfOutput != null) equipoSCT.rfOutput.OrdenVisualizacionPestaña = 1;
            equipoSCT.satInput = S19SatInput.Parse(equipo);
            if (equipoSCT.satInput != null) equipoSCT.satInput.OrdenVisualizacionPestaña = 3;
            equipoSCT.uiStatus = S09UiStatus.Parse(equipo);
            if (equipoSCT.uiStatus != null) equipoSCT.uiStatus.OrdenVisualizacionPestaña = 5;

            return equipoSCT;
        }

        /// <summary>
        /// Identical to the one-argument overload, except that the RF parser also receives
        /// equipoCabecera; the tab positions are the same.
        /// </summary>
        public static Equipo_SCT_NIT_8000 ParseEquipo(ModuleBase equipo, ModuleBase equipoCabecera)
        {
            Equipo_SCT_NIT_8000 equipoSCT = new Equipo_SCT_NIT_8000(equipo);

            equipoSCT.modSettings = S03ModSettings.Parse(equipo);

            equipoSCT.dvbCOutput = S15DvbcOutput.Parse(equipo);
            if (equipoSCT.dvbCOutput != null) equipoSCT.dvbCOutput.OrdenVisualizacionPestaña = 2;
            equipoSCT.rfOutput = S11RfOutput.Parse(equipo, equipoCabecera);
            if (equipoSCT.rfOutput != null) equipoSCT.rfOutput.OrdenVisualizacionPestaña = 1;
            equipoSCT.satInput = S19SatInput.Parse(equipo);
            if (equipoSCT.satInput != null) equipoSCT.satInput.OrdenVisualizacionPestaña = 3;
            equipoSCT.uiStatus = S09UiStatus.Parse(equipo);
            if (equipoSCT.uiStatus != null) equipoSCT.uiStatus.OrdenVisualizacionPestaña = 5;

            return equipoSCT;
        }

        #endregion Parse

        #region ToXml

        public string ToXml()
        {
            // rfOutput is dereferenced without a null check, unlike the complete export.
            string rf = rfOutput.ToXml(ModuleType);
            string dvbC = dvbCOutput != null ? dvbCOutput.ToXml() : "";
            string sat = satInput != null ? satInput.ToXml(ModuleType) : "";

            string os = outputServices_s23 != null ? outputServices_s23.ToXml(ModuleType) : "";

            // The wrapper is produced only if at least one section yielded text; when nothing is
            // pending, the caller gets "" instead of an empty <m> element.
            if (rf == "" && dvbC == "" && sat == "" && os == "")
                return "";

            // Fragments follow a fixed order: rf, dvbC, sat, then the PSI edit section.
            string str = "<m>\r";
            str += rf;
            str += dvbC;
            str += sat;
            str += os;
            str += "</m>\r";

            return str;
        }

        public string ToXmlAllCurrentValues()
        {
            // Uses the same null handling, emptiness test and section order as ToXml, but each
            // section reports all of its current values.
            string rf = rfOutput.ToXmlAllCurrentValues(ModuleType);
            string dvbC = dvbCOutput != null ? dvbCOutput.ToXmlAllCurrentValues() : "";
            string sat = satInput != null ? satInput.ToXmlAllCurrentValues(ModuleType) : "";

            string os = outputServices_s23 != null ? outputServices_s23.ToXmlAllCurrentValues(ModuleType) : "";

            if (rf == "" && dvbC == "" && sat == "" && os == "")
                return "";

            string str = "<m>\r";
            str += rf;
            str += dvbC;
            str += sat;
            str += os;
            str += "</m>\r";

            return str;
        }

        public string ToXMLTodasLasSeccionesCompletas()
        {
            // Unlike the two exports above, this one always returns a wrapped element: cfg,
            // modStatus, modSettings and rfOutput are written unconditionally, and the UI, DVB-C,
            // satellite and PSI sections only when present.
            string str = "<m>\r";

            str += cfg.ToXml();
            str += modStatus.ToXmlComplete(ModuleType);
            str += modSettings.ToXmlComplete(ModuleType);
            if (uiStatus != null) str += uiStatus.ToXmlComplete(ModuleType);

            str += rfOutput.ToXmlComplete(ModuleType);
            if (dvbCOutput != null) str += dvbCOutput.ToXmlComplete();
            if (satInput != null) str += satInput.ToXmlComplete(ModuleType);

            if (outputServices_s23 != null) str += outputServices_s23.ToXmlComplete(ModuleType);
           str += "</m>\r";

            return str;
        }

        public string ToXMLSeccionesBasicas()
        {
            // Writes only the four sections that the complete export writes unconditionally, and
            // none of the optional ones.
            string str = "<m>\r";

            str += cfg.ToXml();
            str += modStatus.ToXmlComplete(ModuleType);
            str += modSettings.ToXmlComplete(ModuleType);
            str += rfOutput.ToXmlComplete(ModuleType);

            str += "</m>\r";

            return str;
        }

        public byte[] ToXmlBytes()
        {
            // When ToXml returns "" (nothing to send), the encoding gives a zero-length array.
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

        #endregion ToXml

        #region IS11

        public S11RfOutput GetRfOutput()
        {
            return rfOutput;
        }

        #endregion IS11

        #region IS23

        public S23PsiEdit GetPsiEdit()
        {
            return outputServices_s23;
        }

        #endregion IS23
    }
}
