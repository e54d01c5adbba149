/*
 * Builds an in-memory model of an STT TWIN 8000 module from a ModuleBase and serializes it back to
 * "<m>"-wrapped XML, as text or as bytes. ParseEquipo fills the section fields and gives each
 * present section a fixed tab position. The serializers then read those fields in a fixed order,
 * skipping null sections except the RF output. The change-oriented serializers return no wrapper
 * when every section is empty, while the complete and basic ones always emit it along with cfg,
 * modStatus and modSettings. The getters at the end serve callers that use the IS11, IS21 and IS23
 * interfaces.
 */
using System.Linq;
using QuanoLix.Sections;

namespace CabeceraClases
{
    /// <summary>
    /// Sections parsed as null are left null and skipped on output; only output services is
    /// replaced with an empty section when missing.
    /// </summary>
    public class Equipo_STT_TWIN_8000 : EquipoVirtual, IToXmlBytes, IS11, IS21, IS23
    {
        /// <summary>
        /// Parsed but neither numbered nor serialized here.
        /// </summary>
        public S08Extended extended;
        /// <summary>
        /// Numbered as tab 7 and written only by the complete-sections serializers.
        /// </summary>
        public S09UiStatus uiStatus;
        public S11RfOutput rfOutput;
        public S16DvbtOutput dvbTOutput;
        public S19SatInput satInput;
        public S21OutputServices outputServices_21;
        /// <summary>
        /// Holds the PSI edit section, returned by GetPsiEdit.
        /// </summary>
        public S23PsiEdit outputServices_s23;
        public S27Lnb lnb;
        /// <summary>
        /// Handed to the section serializers so each section formats its output for this model; the
        /// DVB-T serializers take no module type.
        /// </summary>
        readonly QuanoLix.ModuleTypes ModuleType = QuanoLix.ModuleTypes.SttTwin8000;

        /// <summary>
        /// Private, so ParseEquipo is the only way to build an instance.
        /// </summary>
        private Equipo_STT_TWIN_8000(QuanoLix.ModuleBase equipo)
            : base(equipo)
        {
        }

        /// <summary>
        /// Hides the base method with new, so only calls typed as this class reach it. Each section
        /// gets a fixed position from 1 to 7 rather than a running count, so a missing section
        /// leaves a gap: without DVB-T, and with the rest present, the tabs are 1, 3, 4, 5, 6, 7.
        /// </summary>
        new public static Equipo_STT_TWIN_8000 ParseEquipo(QuanoLix.ModuleBase equipo)
        {
            Equipo_STT_TWIN_8000 equipoVirt = new Equipo_STT_TWIN_8000(equipo);
            // Settings are stored without a null check and are used directly by the complete and
            // basic serializers.
            equipoVirt.modSettings = S03ModSettings.Parse(equipo);
            equipoVirt.rfOutput = S11RfOutput.Parse(equipo);
            if (equipoVirt.rfOutput != null) equipoVirt.rfOutput.OrdenVisualizacionPestaña = 1;
            equipoVirt.dvbTOutput = S16DvbtOutput.Parse(equipo);
            if (equipoVirt.dvbTOutput != null) equipoVirt.dvbTOutput.OrdenVisualizacionPestaña = 2;
            equipoVirt.lnb = S27Lnb.Parse(equipo);
            if (equipoVirt.lnb != null) equipoVirt.lnb.OrdenVisualizacionPestaña = 3;
            equipoVirt.satInput = S19SatInput.Parse(equipo);
            if (equipoVirt.satInput != null) equipoVirt.satInput.OrdenVisualizacionPestaña = 4;
            equipoVirt.outputServices_21 = S21OutputServices.Parse(equipo);
            // Filling in an empty section keeps this field non-null, so position 5 is always
            // assigned and GetOutputServices never returns null.
            if (equipoVirt.outputServices_21 == null) equipoVirt.outputServices_21 = new S21OutputServices();
            equipoVirt.outputServices_21.OrdenVisualizacionPestaña = 5;
            equipoVirt.outputServices_s23 = S23PsiEdit.Parse(equipo);
            if (equipoVirt.outputServices_s23 != null) equipoVirt.outputServices_s23.OrdenVisualizacionPestaña = 6;
            // The extended section gets no tab position.
            equipoVirt.extended = S08Extended.Parse(equipo);
            equipoVirt.uiStatus = S09UiStatus.Parse(equipo);
            if (equipoVirt.uiStatus != null) equipoVirt.uiStatus.OrdenVisualizacionPestaña = 7;
            return equipoVirt;
        }

        /// <summary>
        /// Same sequence and fixed positions as the single-argument overload, except that the RF
        /// output also reads from the header module.
        /// </summary>
        new public static Equipo_STT_TWIN_8000 ParseEquipo(QuanoLix.ModuleBase equipo, QuanoLix.ModuleBase equipoCabecera)
        {
            Equipo_STT_TWIN_8000 equipoVirt = new Equipo_STT_TWIN_8000(equipo);
            equipoVirt.modSettings = S03ModSettings.Parse(equipo);
            equipoVirt.rfOutput = S11RfOutput.Parse(equipo, equipoCabecera);
            if (equipoVirt.rfOutput != null) equipoVirt.rfOutput.OrdenVisualizacionPestaña = 1;
            equipoVirt.dvbTOutput = S16DvbtOutput.Parse(equipo);
            if (equipoVirt.dvbTOutput != null) equipoVirt.dvbTOutput.OrdenVisualizacionPestaña = 2;
            equipoVirt.lnb = S27Lnb.Parse(equipo);
            if (equipoVirt.lnb != null) equipoVirt.lnb.OrdenVisualizacionPestaña = 3;
            equipoVirt.satInput = S19SatInput.Parse(equipo);
            if (equipoVirt.satInput != null) equipoVirt.satInput.OrdenVisualizacionPestaña = 4;
            equipoVirt.outputServices_21 = S21OutputServices.Parse(equipo);
            if (equipoVirt.outputServices_21 == null) equipoVirt.outputServices_21 = new S21OutputServices();
            equipoVirt.outputServices_21.OrdenVisualizacionPestaña = 5;
            equipoVirt.outputServices_s23 = S23PsiEdit.Parse(equipo);
            if (equipoVirt.outputServices_s23 != null) equipoVirt.outputServices_s23.OrdenVisualizacionPestaña = 6;
            equipoVirt.extended = S08Extended.Parse(equipo);
            equipoVirt.uiStatus = S09UiStatus.Parse(equipo);
            if (equipoVirt.uiStatus != null) equipoVirt.uiStatus.OrdenVisualizacionPestaña = 7;
            return equipoVirt;
        }

        /// <summary>
        /// Returns an empty string, with no "&lt;m&gt;" wrapper, when no section produces output,
        /// so the caller can see that nothing needs sending. The RF output is used without a null
        /// check and must have been parsed successfully.
        /// </summary>
        new public string ToXml()
        {
            // The fragments are gathered in the order RF, DVB-T, satellite input, output services,
            // PSI edit, LNB, and joined in that order.
            string xml_rfo = rfOutput.ToXml(ModuleType);
            string xml_dvbto = "";
            if (dvbTOutput != null) xml_dvbto = dvbTOutput.ToXml();
            string xml_sati = "";
            if (satInput != null) xml_sati = satInput.ToXml(ModuleType);
            string xml_os21 = "";
            if (outputServices_21 != null) xml_os21 = outputServices_21.ToXml(ModuleType);
            string xml_os23 = "";
            if (outputServices_s23 != null) xml_os23 = outputServices_s23.ToXml(ModuleType);
            string xml_lnb = "";
            if (lnb != null) xml_lnb = lnb.ToXml(ModuleType);
            // Returns "" only when all six fragments equal ""; any other result is wrapped.
            if (xml_rfo == "" && xml_dvbto == "" && xml_sati == "" && xml_os21 == "" && xml_os23 == "" && xml_lnb == "") return "";
            else
            {
                string xml_all = "<m>\r";
                xml_all += xml_rfo;
                xml_all += xml_dvbto;
                xml_all += xml_sati;
                xml_all += xml_os21;
                xml_all += xml_os23;
                xml_all += xml_lnb;
                xml_all += "</m>\r";
                return xml_all;
            }
        }

        /// <summary>
        /// Same assembly as ToXml, but each section reports all of its current values instead of
        /// only the changes.
        /// </summary>
        new public string ToXmlAllCurrentValues()
        {
            string xml_rfo = rfOutput.ToXmlAllCurrentValues(ModuleType);
            string xml_dvbto = "";
            if (dvbTOutput != null) xml_dvbto = dvbTOutput.ToXmlAllCurrentValues();
            string xml_sati = "";
            if (satInput != null) xml_sati = satInput.ToXmlAllCurrentValues(ModuleType);
            string xml_os21 = "";
            if (outputServices_21 != null) xml_os21 = outputServices_21.ToXmlAllCurrentValues(ModuleType);
            string xml_os23 = "";
            if (outputServices_s23 != null) xml_os23 = outputServices_s23.ToXmlAllCurrentValues(ModuleType);
            string xml_lnb = "";
            if (lnb != null) xml_lnb = lnb.ToXmlAllCurrentValues(ModuleType);
            if (xml_rfo == "" && xml_dvbto == "" && xml_sati == "" && xml_os21 == "" && xml_os23 == "" && xml_lnb == "") return "";
            else
            {
                string xml_all = "<m>\r";
                xml_all += xml_rfo;
                xml_all += xml_dvbto;
                xml_all += xml_sati;
                xml_all += xml_os21;
                xml_all += xml_os23;
                xml_all += xml_lnb;
                xml_all += "</m>\r";
                return xml_all;
            }
        }

        /// <summary>
        /// Always wraps. cfg, modStatus, modSettings and rfOutput are used without null checks,
        /// while the other sections are added only if present.
        /// </summary>
        new public string ToXMLTodasLasSeccionesCompletas()
        {
            string xml_all = "<m>\r";
            xml_all += cfg.ToXml();
            xml_all += modStatus.ToXmlComplete(ModuleType);
            xml_all += modSettings.ToXmlComplete(ModuleType);
            // UI status is written only here and in ToXmlAllSectionsBytes, between the base fields
            // and the RF output.
            if (uiStatus != null) xml_all += uiStatus.ToXmlComplete(ModuleType);
            xml_all += rfOutput.ToXmlComplete(ModuleType);
            if (dvbTOutput != null) xml_all += dvbTOutput.ToXmlComplete();
            if (satInput != null)  xml_all += satInput.ToXmlComplete(ModuleType);
            if (outputServices_21 != null) xml_all += outputServices_21.ToXmlComplete(ModuleType);
            if (outputServices_s23 != null) xml_all += outputServices_s23.ToXmlComplete(ModuleType);
            if (lnb != null) xml_all += lnb.ToXmlComplete(ModuleType);
            xml_all += "</m>\r";
            return xml_all;
        }

        /// <summary>
        /// Only the base fields plus the RF output, so optional sections do not affect the result.
        /// </summary>
        new public string ToXMLSeccionesBasicas()
        {
            string xml_all = "<m>\r";
            xml_all += cfg.ToXml();
            xml_all += modStatus.ToXmlComplete(ModuleType);
            xml_all += modSettings.ToXmlComplete(ModuleType);
            xml_all += rfOutput.ToXmlComplete(ModuleType);
            xml_all += "</m>\r";
            return xml_all;
        }

        /// <summary>
        /// Byte form of ToXml. A section result counts only if it is non-null and non-empty, so a
        /// section may signal no output either way.
        /// </summary>
        new public byte[] ToXmlBytes()
        {
            byte[] xml_rfo = rfOutput.ToXmlBytes(ModuleType);
            byte[] xml_dvbto = new byte[0];
            if (dvbTOutput != null) xml_dvbto = dvbTOutput.ToXmlBytes();
            byte[] xml_sati = new byte[0];
            if (satInput != null) xml_sati = satInput.ToXmlBytes(ModuleType);
            byte[] xml_os21 = new byte[0];
            if (outputServices_21 != null) xml_os21 = outputServices_21.ToXmlBytes(ModuleType);
            byte[] xml_os23 = new byte[0];
            if (outputServices_s23 != null) xml_os23 = outputServices_s23.ToXmlBytes(ModuleType);
            byte[] xml_lnb = new byte[0];
            if (lnb != null) xml_lnb = lnb.ToXmlBytes(ModuleType);
            // If no section qualifies, nothing is appended and what an empty ByteBuffer gives back
            // is returned.
            QuanoLix.Classes.ByteBuffer bytes = new QuanoLix.Classes.ByteBuffer();
            if ( (xml_rfo != null && xml_rfo.Length > 0) ||
                 (xml_dvbto != null && xml_dvbto.Length > 0) ||
                 (xml_sati != null && xml_sati.Length > 0) ||
                 (xml_os21 != null && xml_os21.Length > 0) ||
                 (xml_os23 != null && xml_os23.Length > 0) ||
                 (xml_lnb != null && xml_lnb.Length > 0)
                )
            {
                // String wrapper tags surround the section arrays, which are appended unchanged in
                // the ToXml order.
                bytes.Append("<m>\r");
                if (xml_rfo != null && xml_rfo.Length > 0) bytes.Append(xml_rfo);
                if (xml_dvbto != null && xml_dvbto.Length > 0) bytes.Append(xml_dvbto);
                if (xml_sati != null && xml_sati.Length > 0) bytes.Append(xml_sati);
                if (xml_os21 != null && xml_os21.Length > 0) bytes.Append(xml_os21);
                if (xml_os23 != null && xml_os23.Length > 0) bytes.Append(xml_os23);
                if (xml_lnb != null && xml_lnb.Length > 0) bytes.Append(xml_lnb);
                bytes.Append("</m>\r");
            }
            return bytes.Bytes;
        }

        /// <summary>
        /// Byte form of ToXmlAllCurrentValues, with the same filtering and the same empty result
        /// when every section is empty.
        /// </summary>
        new public byte[] ToXmlAllCurrentValuesBytes()
        {
            byte[] xml_rfo = rfOutput.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] xml_dvbto = new byte[0];
            if (dvbTOutput != null) xml_dvbto = dvbTOutput.ToXmlAllCurrentValuesBytes();
            byte[] xml_sati = new byte[0];
            if (satInput != null) xml_sati = satInput.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] xml_os21 = new byte[0];
            if (outputServices_21 != null) xml_os21 = outputServices_21.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] xml_os23 = new byte[0];
            if (outputServices_s23 != null) xml_os23 = outputServices_s23.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] xml_lnb = new byte[0];
            if (lnb != null) xml_lnb = lnb.ToXmlAllCurrentValuesBytes(ModuleType);
            QuanoLix.Classes.ByteBuffer bytes = new QuanoLix.Classes.ByteBuffer();
            if ((xml_rfo != null && xml_rfo.Length > 0) || (xml_dvbto != null && xml_dvbto.Length > 0) || (xml_sati != null && xml_sati.Length > 0) || (xml_os21 != null && xml_os21.Length > 0) || (xml_os23 != null && xml_os23.Length > 0) || (xml_lnb != null && xml_lnb.Length > 0))
            {
                bytes.Append("<m>\r");
                if (xml_rfo != null && xml_rfo.Length > 0) bytes.Append(xml_rfo);
                if (xml_dvbto != null && xml_dvbto.Length > 0) bytes.Append(xml_dvbto);
                if (xml_sati != null && xml_sati.Length > 0) bytes.Append(xml_sati);
                if (xml_os21 != null && xml_os21.Length > 0) bytes.Append(xml_os21);
                if (xml_os23 != null && xml_os23.Length > 0) bytes.Append(xml_os23);
                if (xml_lnb != null && xml_lnb.Length > 0) bytes.Append(xml_lnb);
                bytes.Append("</m>\r");
            }
            return bytes.Bytes;
        }

        /// <summary>
        /// Byte form of ToXMLTodasLasSeccionesCompletas, with the same order and the same required
        /// fields; section arrays are appended without null or length checks.
        /// </summary>
        new public byte[] ToXmlAllSectionsBytes()
        {
            QuanoLix.Classes.ByteBuffer bytes = new QuanoLix.Classes.ByteBuffer();
            bytes.Append("<m>\r");
            bytes.Append(cfg.ToXmlBytes());
            bytes.Append(modStatus.ToXmlCompleteBytes(ModuleType));
            bytes.Append(modSettings.ToXmlCompleteBytes(ModuleType));
            if (uiStatus != null) bytes.Append(uiStatus.ToXmlCompleteBytes(ModuleType));
            bytes.Append(rfOutput.ToXmlCompleteBytes(ModuleType));
            if (dvbTOutput != null) bytes.Append(dvbTOutput.ToXmlCompleteBytes());
            if (satInput != null) bytes.Append(satInput.ToXmlCompleteBytes(ModuleType));
            if (outputServices_21 != null) bytes.Append(outputServices_21.ToXmlCompleteBytes(ModuleType));
            if (outputServices_s23 != null) bytes.Append(outputServices_s23.ToXmlCompleteBytes(ModuleType));
            if (lnb != null) bytes.Append(lnb.ToXmlCompleteBytes(ModuleType));
            bytes.Append("</m>\r");
            return bytes.Bytes;
        }

        /// <summary>
        /// Byte form of ToXMLSeccionesBasicas.
        /// </summary>
        new public byte[] ToXmlBasicSectionsBytes()
        {
            QuanoLix.Classes.ByteBuffer bytes = new QuanoLix.Classes.ByteBuffer();
            bytes.Append("<m>\r");
            bytes.Append(cfg.ToXmlBytes());
            bytes.Append(modStatus.ToXmlCompleteBytes(ModuleType));
            bytes.Append(modSettings.ToXmlCompleteBytes(ModuleType));
            bytes.Append(rfOutput.ToXmlCompleteBytes(ModuleType));
            bytes.Append("</m>\r");
            return bytes.Bytes;
        }

        #region INTERFACES
        /// <summary>
        /// Returns null if no RF output section was parsed.
        /// </summary>
        public QuanoLix.Sections.S11RfOutput GetRfOutput()
        {
            return rfOutput;
        }

        /// <summary>
        /// Not null after ParseEquipo, which substitutes an empty section.
        /// </summary>
        public QuanoLix.Sections.S21OutputServices GetOutputServices()
        {
            return outputServices_21;
        }
        
        /// <summary>
        /// Returns null when the module had no PSI edit section.
        /// </summary>
        public QuanoLix.Sections.S23PsiEdit GetPsiEdit()
        {
            return outputServices_s23;
        }
        #endregion
    }
    
}
