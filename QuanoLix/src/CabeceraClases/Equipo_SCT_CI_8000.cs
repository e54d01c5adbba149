/*
 * Wraps a parsed SctCi8000 module as a virtual device that holds RF output, DVB-C output, LNB,
 * satellite input, output services, PSI edit, CAM, extended and UI status sections. It serialises
 * them as XML text, or as UTF-8 bytes gathered in a ByteBuffer. The private constructor leaves the
 * static ParseEquipo methods as the way to build an instance; they parse each section from one
 * module and number the tabs, shifting later tabs when an LNB section exists. The incremental
 * exports (ToXml, ToXmlAllCurrentValues and their byte forms) join the section outputs and produce
 * nothing when all are empty. The full and basic exports always write configuration, status,
 * settings and RF output.
 */
using System.Linq;
using QuanoLix;
using QuanoLix.Classes;
using QuanoLix.Sections;

namespace CabeceraClases
{
    public class Equipo_SCT_CI_8000 : EquipoVirtual, IToXmlBytes, IS11, IS21, IS23
    {
        private readonly ModuleTypes ModuleType = ModuleTypes.SctCi8000;

        /// <summary>
        /// Any section may be null after parsing, with two exceptions: ParseEquipo replaces a
        /// missing outputServices_21 with an empty S21OutputServices, and rfOutput is used by every
        /// export without a null check.
        /// </summary>
        public S08Extended extended;
        public S09UiStatus uiStatus;
        public S11RfOutput rfOutput;
        public S15DvbcOutput dvbCOutput;
        public S19SatInput satInput;
        public S21OutputServices outputServices_21;
        public S23PsiEdit outputServices_s23;
        public S25Cam cam;
        public S27Lnb lnb;

        private Equipo_SCT_CI_8000(ModuleBase equipo) : base(equipo) { ;}
        /// <summary>
        /// Tab order is set while the sections are parsed: RF output is 1, DVB-C output is 2, and
        /// the LNB is 3 when present. Satellite input, output services, PSI edit, CAM and UI status
        /// then follow on from numeroPestaña. Each slot's number is fixed, so a missing section
        /// leaves a gap rather than shifting later tabs; the LNB is the only exception.
        /// </summary>
        static public Equipo_SCT_CI_8000 ParseEquipo(ModuleBase equipo)
        {
            Equipo_SCT_CI_8000 equip = new Equipo_SCT_CI_8000(equipo);

            equip.modSettings = S03ModSettings.Parse(equipo);
            equip.rfOutput = S11RfOutput.Parse(equipo);
            if (equip.rfOutput != null) equip.rfOutput.OrdenVisualizacionPestaña = 1;
            equip.dvbCOutput = S15DvbcOutput.Parse(equipo);
            if (equip.dvbCOutput != null) equip.dvbCOutput.OrdenVisualizacionPestaña = 2;
            // Starts at the slot after DVB-C and becomes 4 when an LNB takes tab 3. With an LNB:
            // satellite input 4, output services 5, PSI edit 6, CAM 7, UI status 8. Without one:
            // 3, 4, 5, 6, 7.
            int numeroPestaña = 3;
            equip.lnb = S27Lnb.Parse(equipo);
            if (equip.lnb != null)
            {
                equip.lnb.OrdenVisualizacionPestaña = 3;
                numeroPestaña++;
            }
            equip.satInput = S19SatInput.Parse(equipo);
            if (equip.satInput != null) equip.satInput.OrdenVisualizacionPestaña = numeroPestaña;
            equip.outputServices_21 = S21OutputServices.Parse(equipo);
            // An absent output-services section is replaced by an empty one, so after parsing this
            // field is never null and always gets a tab number.
            if (equip.outputServices_21 == null) equip.outputServices_21 = new S21OutputServices();
            equip.outputServices_21.OrdenVisualizacionPestaña = numeroPestaña+1;
            equip.outputServices_s23 = S23PsiEdit.Parse(equipo);
            if (equip.outputServices_s23 != null) equip.outputServices_s23.OrdenVisualizacionPestaña = numeroPestaña + 2;
            equip.cam = S25Cam.Parse(equipo);
            if (equip.cam != null) equip.cam.OrdenVisualizacionPestaña = numeroPestaña + 3;
            // The extended section gets no tab number.
            equip.extended = S08Extended.Parse(equipo);
            equip.uiStatus = S09UiStatus.Parse(equipo);
            if (equip.uiStatus != null) equip.uiStatus.OrdenVisualizacionPestaña = numeroPestaña + 4;
            return equip;
        }

        /// <summary>
        /// Identical to the single-argument overload, tab numbering included, except that
        /// equipoCabecera is also passed to the RF output parser; any change to the numbering has
        /// to be made in both.
        /// </summary>
        static public Equipo_SCT_CI_8000 ParseEquipo(ModuleBase equipo, ModuleBase equipoCabecera)
        {
            Equipo_SCT_CI_8000 equip = new Equipo_SCT_CI_8000(equipo);

            equip.modSettings = S03ModSettings.Parse(equipo);
            equip.rfOutput = S11RfOutput.Parse(equipo, equipoCabecera); 
            if (equip.rfOutput != null) equip.rfOutput.OrdenVisualizacionPestaña = 1;
            equip.dvbCOutput = S15DvbcOutput.Parse(equipo);
            if (equip.dvbCOutput != null) equip.dvbCOutput.OrdenVisualizacionPestaña = 2;
            int numeroPestaña = 3;
            equip.lnb = S27Lnb.Parse(equipo);
            if (equip.lnb != null)
            {
                equip.lnb.OrdenVisualizacionPestaña = 3;
                numeroPestaña++;
            }
            equip.satInput = S19SatInput.Parse(equipo);
            if (equip.satInput != null) equip.satInput.OrdenVisualizacionPestaña = numeroPestaña;
            equip.outputServices_21 = S21OutputServices.Parse(equipo);
            if (equip.outputServices_21 == null) equip.outputServices_21 = new S21OutputServices();
            equip.outputServices_21.OrdenVisualizacionPestaña = numeroPestaña + 1;
            equip.outputServices_s23 = S23PsiEdit.Parse(equipo);
            if (equip.outputServices_s23 != null) equip.outputServices_s23.OrdenVisualizacionPestaña = numeroPestaña + 2;
            equip.cam = S25Cam.Parse(equipo);
            if (equip.cam != null) equip.cam.OrdenVisualizacionPestaña = numeroPestaña + 3;
            equip.extended = S08Extended.Parse(equipo);
            equip.uiStatus = S09UiStatus.Parse(equipo);
            if (equip.uiStatus != null) equip.uiStatus.OrdenVisualizacionPestaña = numeroPestaña + 4;
            return equip;
        }

        /// <summary>
        /// The output order is RF output, DVB-C, satellite input, output services, PSI edit, LNB,
        /// which differs from the tab order where the LNB comes before satellite input.
        /// </summary>
        public string ToXml()
        {
            string rfO = rfOutput.ToXml(ModuleType);
            // RF output is used without a null check, so it must have been parsed; the other
            // sections may be absent.
            string dvbO = dvbCOutput != null ? dvbCOutput.ToXml() : "";
            string sat = satInput != null ? satInput.ToXml(ModuleType) : "";
            string osXml_21 = "";
            if (outputServices_21 != null)
                osXml_21 = outputServices_21.ToXml(ModuleType);
            string osXml_23 = outputServices_s23 != null ? outputServices_s23.ToXml(ModuleType) : "";
            string lnbXml = "";
            if (lnb != null)
                lnbXml = lnb.ToXml(ModuleType);

            // If no section has anything to write, the result is an empty string rather than an
            // empty <m> element. If any one part is non-empty, all six are concatenated and the
            // empty ones add nothing.
            if (rfO == "" && dvbO == "" && sat == "" && osXml_21 == "" && osXml_23 == "" && lnbXml == "") return "";

            string Xml = "<m>\r";

            Xml += rfO;
            Xml += dvbO;
            Xml += sat;
            Xml += osXml_21;
            Xml += osXml_23;
            Xml += lnbXml;

            Xml += "</m>\r";

            return Xml;
        }

        /// <summary>
        /// Calls each section's ToXmlAllCurrentValues instead of ToXml, with the same section order
        /// and the same empty-result rule.
        /// </summary>
        public string ToXmlAllCurrentValues() 
        {
            string rfO = rfOutput.ToXmlAllCurrentValues(ModuleType);
            string dvbO = dvbCOutput != null ? dvbCOutput.ToXmlAllCurrentValues() : "";
            string sat = satInput != null ? satInput.ToXmlAllCurrentValues(ModuleType) : "";
            string osXml_21 = "";
            if(outputServices_21 != null)
                osXml_21 = outputServices_21.ToXmlAllCurrentValues(ModuleType);
            string osXml_23 = outputServices_s23 != null ? outputServices_s23.ToXmlAllCurrentValues(ModuleType) : "";
            string lnbXml = "";
            if (lnb != null)
                lnbXml = lnb.ToXmlAllCurrentValues(ModuleType);

            if (rfO == "" && dvbO == "" && sat == "" && osXml_21 == "" && osXml_23 == "" && lnbXml == "") return "";

            string Xml = "<m>\r";
            Xml += rfO;
            Xml += dvbO;
            Xml += sat;
            Xml += osXml_21;
            Xml += osXml_23;
            Xml += lnbXml;
            Xml += "</m>\r";

            return Xml;
        }

        /// <summary>
        /// Configuration, module status, module settings and RF output are written unconditionally,
        /// so cfg, modStatus, modSettings and rfOutput must all be non-null. UI status, DVB-C,
        /// satellite input, output services, PSI edit and LNB are appended only when parsed.
        /// </summary>
        public string ToXMLTodasLasSeccionesCompletas()
        {
            string Xml = "<m>\r";

            Xml += cfg.ToXml();
            Xml += modStatus.ToXmlComplete(ModuleType);
            Xml += modSettings.ToXmlComplete(ModuleType);
            if (uiStatus != null) Xml += uiStatus.ToXmlComplete(ModuleType);

            Xml += rfOutput.ToXmlComplete(ModuleType);
            if (dvbCOutput != null) Xml += dvbCOutput.ToXmlComplete();
            if(satInput != null) Xml += satInput.ToXmlComplete(ModuleType);
            if (outputServices_21 != null) Xml += outputServices_21.ToXmlComplete(ModuleType);
            if (outputServices_s23 != null) Xml += outputServices_s23.ToXmlComplete(ModuleType);
            if (lnb != null) Xml += lnb.ToXmlComplete(ModuleType);

            Xml += "</m>\r";

            return Xml;
        }

        /// <summary>
        /// Writes only configuration, module status, module settings and RF output, always wrapped
        /// in &lt;m&gt; even when those sections write nothing.
        /// </summary>
        public string ToXMLSeccionesBasicas()
        {
            string Xml = "<m>\r";

            Xml += cfg.ToXml();
            Xml += modStatus.ToXmlComplete(ModuleType);
            Xml += modSettings.ToXmlComplete(ModuleType);

            Xml += rfOutput.ToXmlComplete(ModuleType);


            Xml += "</m>\r";

            return Xml;
        }

        /// <summary>
        /// Byte counterpart of ToXml: each section encodes its own bytes, which are copied into a
        /// ByteBuffer instead of being joined as strings.
        /// </summary>
        public byte[] ToXmlBytes()
        {

            byte[] rfOBytes = rfOutput.ToXmlBytes(ModuleType);
            // An absent section gives an empty array, and the checks below treat a null result and
            // a zero-length one alike.
            byte[] dvbOBytes = dvbCOutput != null ? dvbCOutput.ToXmlBytes() : new byte[0];
            byte[] satBytes = satInput != null ? satInput.ToXmlBytes(ModuleType) : new byte[0];
            byte[] osBytes_21 = new byte[0];
            if (outputServices_21 != null)
                osBytes_21 = outputServices_21.ToXmlBytes(ModuleType);
            byte[] osBytes_23 = outputServices_s23 != null ? outputServices_s23.ToXmlBytes(ModuleType) : new byte[0];
            byte[] lnbBytes = new byte[0];
            if (lnb != null)
                lnbBytes = lnb.ToXmlBytes(ModuleType);

            ByteBuffer bytes = new ByteBuffer();

            // The wrapper and the parts are appended only when at least one part has bytes.
            // Otherwise the buffer is returned with nothing appended, matching the empty-string
            // case of ToXml.
            if ((rfOBytes != null && rfOBytes.Length > 0) ||
                (dvbOBytes != null && dvbOBytes.Length > 0) ||
                (satBytes != null && satBytes.Length > 0) ||
                (osBytes_21 != null && osBytes_21.Length > 0) ||
                (osBytes_23 != null && osBytes_23.Length > 0) ||
                (lnbBytes != null && lnbBytes.Length > 0))
            {
                bytes.Append("<m>\r");

                if (rfOBytes != null && rfOBytes.Length > 0) bytes.Append(rfOBytes);
                if (dvbOBytes != null && dvbOBytes.Length > 0) bytes.Append(dvbOBytes);
                if (satBytes != null && satBytes.Length > 0) bytes.Append(satBytes);
                if (osBytes_21 != null && osBytes_21.Length > 0) bytes.Append(osBytes_21);
                if (osBytes_23 != null && osBytes_23.Length > 0) bytes.Append(osBytes_23);
                if (lnbBytes != null && lnbBytes.Length > 0) bytes.Append(lnbBytes);

                bytes.Append("</m>\r");
            }

            
            return bytes.Bytes;
        }
        /// <summary>
        /// Byte counterpart of ToXmlAllCurrentValues, with the same null-or-empty test and the same
        /// section order as ToXmlBytes.
        /// </summary>
        public byte[] ToXmlAllCurrentValuesBytes()
        {

            byte[] rfOBytes = rfOutput.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] dvbOBytes = dvbCOutput != null ? dvbCOutput.ToXmlAllCurrentValuesBytes() : new byte[0];
            byte[] satBytes = satInput != null ? satInput.ToXmlAllCurrentValuesBytes(ModuleType) : new byte[0];
            byte[] osBytes_21 = new byte[0];
            if (outputServices_21 != null)
                osBytes_21 = outputServices_21.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] osBytes_23 = outputServices_s23 != null ? outputServices_s23.ToXmlAllCurrentValuesBytes(ModuleType) : new byte[0];
            byte[] lnbBytes = new byte[0];
            if (lnb != null)
                lnbBytes = lnb.ToXmlAllCurrentValuesBytes(ModuleType);

            ByteBuffer bytes = new ByteBuffer();

            if ((rfOBytes != null && rfOBytes.Length > 0) ||
                (dvbOBytes != null && dvbOBytes.Length > 0) ||
                (satBytes != null && satBytes.Length > 0) ||
                (osBytes_21 != null && osBytes_21.Length > 0) ||
                (osBytes_23 != null && osBytes_23.Length > 0) ||
                (lnbBytes != null && lnbBytes.Length > 0))
            {
                bytes.Append("<m>\r");

                if (rfOBytes != null && rfOBytes.Length > 0) bytes.Append(rfOBytes);
                if (dvbOBytes != null && dvbOBytes.Length > 0) bytes.Append(dvbOBytes);
                if (satBytes != null && satBytes.Length > 0) bytes.Append(satBytes);
                if (osBytes_21 != null && osBytes_21.Length > 0) bytes.Append(osBytes_21);
                if (osBytes_23 != null && osBytes_23.Length > 0) bytes.Append(osBytes_23);
                if (lnbBytes != null && lnbBytes.Length > 0) bytes.Append(lnbBytes);

                bytes.Append("</m>\r");
            }
            return bytes.Bytes;
        }
        /// <summary>
        /// Byte counterpart of ToXMLTodasLasSeccionesCompletas, with the same order and null
        /// checks; unlike the incremental methods, it always appends the &lt;m&gt; wrapper.
        /// </summary>
        public byte[] ToXmlAllSectionsBytes()
        {
            ByteBuffer bytes = new ByteBuffer();
            bytes.Append("<m>\r");

            bytes.Append(cfg.ToXmlBytes());
            bytes.Append(modStatus.ToXmlCompleteBytes(ModuleType));
            bytes.Append(modSettings.ToXmlCompleteBytes(ModuleType));
            if (uiStatus != null) bytes.Append(uiStatus.ToXmlCompleteBytes(ModuleType));

            bytes.Append(rfOutput.ToXmlCompleteBytes(ModuleType));
            if (dvbCOutput != null) bytes.Append(dvbCOutput.ToXmlCompleteBytes());
            if (satInput != null) bytes.Append(satInput.ToXmlCompleteBytes(ModuleType));
            if (outputServices_21 != null) bytes.Append(outputServices_21.ToXmlCompleteBytes(ModuleType));
            if (outputServices_s23 != null) bytes.Append(outputServices_s23.ToXmlCompleteBytes(ModuleType));
            if (lnb != null) bytes.Append(lnb.ToXmlCompleteBytes(ModuleType));

            bytes.Append("</m>\r");

            return bytes.Bytes;
        }
        /// <summary>
        /// Byte counterpart of ToXMLSeccionesBasicas; modSettings and rfOutput are used without
        /// checks, so both must be non-null.
        /// </summary>
        public byte[] ToXmlBasicSectionsBytes()
        {
            ByteBuffer bytes = new ByteBuffer();
            bytes.Append("<m>\r");

            bytes.Append(cfg.ToXmlBytes());
            bytes.Append(modStatus.ToXmlCompleteBytes(ModuleType));
            bytes.Append(modSettings.ToXmlCompleteBytes(ModuleType));
            bytes.Append(rfOutput.ToXmlCompleteBytes(ModuleType));

            bytes.Append("</m>\r");

            return bytes.Bytes;
        }

        /// <summary>
        /// Return the stored section objects as they are; GetOutputServices is non-null after
        /// ParseEquipo, while GetPsiEdit may return null.
        /// </summary>
        public S11RfOutput GetRfOutput()
        {
            return this.rfOutput;
        }

        public S21OutputServices GetOutputServices()
        {
            return this.outputServices_21;
        }

        public S23PsiEdit GetPsiEdit()
        {
            return this.outputServices_s23;
        }
    }
}
