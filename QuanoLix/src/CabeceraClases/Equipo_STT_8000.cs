/*
 * Builds an in-memory model of an STT 8000 module from a ModuleBase and turns it back into the
 * "<m>"-wrapped XML that the rest of the program exchanges, as text or as bytes. ParseEquipo fills
 * each section field from the same module and numbers the sections that are present one after
 * another to set their tab display order. The serializers then only read those fields. The
 * change-oriented serializers (ToXml, ToXmlAllCurrentValues and their byte forms) return no
 * wrapper when every section is empty, while the complete and basic variants always emit the
 * wrapper plus cfg, modStatus and modSettings. The three getters at the end serve callers that
 * reach the sections through the IS11, IS21 and IS23 interfaces.
 */
using System.Linq;
using QuanoLix.Sections;

namespace CabeceraClases
{
    /// <summary>
    /// Sections that parsed to null are skipped by every serializer except rfOutput, which each
    /// serializer dereferences directly.
    /// </summary>
    public class Equipo_STT_8000 : EquipoVirtual, IToXmlBytes, IS11, IS21, IS23
    {
        /// <summary>
        /// Parsed but neither serialized nor given a tab position by this class.
        /// </summary>
        public S08Extended extended;
        /// <summary>
        /// Gets a tab position but is only written by the complete-sections serializers, not by the
        /// change-oriented ones.
        /// </summary>
        public S09UiStatus uiStatus;
        public S11RfOutput rfOutput;
        public S16DvbtOutput dvbTOutput;
        public S19SatInput satInput;
        public S21OutputServices outputServices_21;
        /// <summary>
        /// Holds the PSI edit section despite the field name, and is exposed through GetPsiEdit.
        /// </summary>
        public S23PsiEdit outputServices_s23;
        public S27Lnb lnb;
        /// <summary>
        /// Passed to every section serializer except the DVB-T ones, which take no module type.
        /// </summary>
        readonly QuanoLix.ModuleTypes ModuleType = QuanoLix.ModuleTypes.Stt8000;

        /// <summary>
        /// Private, so instances only come from ParseEquipo, which fills the sections after the
        /// base constructor has run.
        /// </summary>
        private Equipo_STT_8000(QuanoLix.ModuleBase equipo)
            : base(equipo)
        {
        }

        /// <summary>
        /// Marked new, so it hides the base method rather than overriding it: a call made through
        /// an EquipoVirtual-typed reference runs the base version, not this one.
        /// </summary>
        new public static Equipo_STT_8000 ParseEquipo(QuanoLix.ModuleBase equipo)
        {
            Equipo_STT_8000 equipoVirt = new Equipo_STT_8000(equipo);
            // Running counter for tab order. Each present section takes the next value, so the
            // tabs stay numbered without gaps when some sections are missing.
            int index = 0;
            // Stored without a null check; the complete and basic serializers later use it
            // directly.
            equipoVirt.modSettings = S03ModSettings.Parse(equipo);
            equipoVirt.rfOutput = S11RfOutput.Parse(equipo);
            // Example: with RF, LNB and satellite input present and DVB-T and PSI edit absent, RF
            // gets 1, LNB 2, satellite input 3, output services 4 and UI status 5.
            if (equipoVirt.rfOutput != null) equipoVirt.rfOutput.OrdenVisualizacionPestaña = ++index;
            equipoVirt.dvbTOutput = S16DvbtOutput.Parse(equipo);
            if (equipoVirt.dvbTOutput != null) equipoVirt.dvbTOutput.OrdenVisualizacionPestaña = ++index;
            int index_bckp_3 = 3;
            // LNB is parsed and numbered before satellite input, so its tab comes earlier even
            // though the serializers write it last.
            equipoVirt.lnb = S27Lnb.Parse(equipo);
            if(equipoVirt.lnb!=null)
            {
                equipoVirt.lnb.OrdenVisualizacionPestaña = ++index;
                index_bckp_3++;
            }
            equipoVirt.satInput = S19SatInput.Parse(equipo);
            if (equipoVirt.satInput != null) equipoVirt.satInput.OrdenVisualizacionPestaña = ++index;
            equipoVirt.outputServices_21 = S21OutputServices.Parse(equipo);
            // A missing output-services section is replaced with an empty instance, so this field
            // is never null after parsing and always takes a tab number.
            if (equipoVirt.outputServices_21 == null) equipoVirt.outputServices_21 = new S21OutputServices();
            equipoVirt.outputServices_21.OrdenVisualizacionPestaña = ++index;
            equipoVirt.outputServices_s23 = S23PsiEdit.Parse(equipo);
            if (equipoVirt.outputServices_s23 != null) equipoVirt.outputServices_s23.OrdenVisualizacionPestaña = ++index;
            // No tab number is assigned to the extended section.
            equipoVirt.extended = S08Extended.Parse(equipo);
            equipoVirt.uiStatus = S09UiStatus.Parse(equipo);
            // UI status is numbered last, after every other section present.
            if (equipoVirt.uiStatus != null) equipoVirt.uiStatus.OrdenVisualizacionPestaña = ++index;
            return equipoVirt;
        }

        /// <summary>
        /// Same sequence and numbering as the single-argument overload; only the RF output also
        /// reads from the header module passed as the second argument.
        /// </summary>
        new public static Equipo_STT_8000 ParseEquipo(QuanoLix.ModuleBase equipo, QuanoLix.ModuleBase equipoCabecera)
        {
            Equipo_STT_8000 equipoVirt = new Equipo_STT_8000(equipo);
            int index = 0;
            equipoVirt.modSettings = S03ModSettings.Parse(equipo);
            equipoVirt.rfOutput = S11RfOutput.Parse(equipo, equipoCabecera);
            if (equipoVirt.rfOutput != null) equipoVirt.rfOutput.OrdenVisualizacionPestaña = ++index;
            equipoVirt.dvbTOutput = S16DvbtOutput.Parse(equipo);
            if (equipoVirt.dvbTOutput != null) equipoVirt.dvbTOutput.OrdenVisualizacionPestaña = ++index;
            int index_bckp_3 = 3;
            equipoVirt.lnb = S27Lnb.Parse(equipo);
            if (equipoVirt.lnb != null)
            {
                equipoVirt.lnb.OrdenVisualizacionPestaña = ++index;
                index_bckp_3++;
            }
            equipoVirt.satInput = S19SatInput.Parse(equipo);
            if (equipoVirt.satInput != null) equipoVirt.satInput.OrdenVisualizacionPestaña = ++index;
            equipoVirt.outputServices_21 = S21OutputServices.Parse(equipo);
            if (equipoVirt.outputServices_21 == null) equipoVirt.outputServices_21 = new S21OutputServices();
            equipoVirt.outputServices_21.OrdenVisualizacionPestaña = ++index;
            equipoVirt.outputServices_s23 = S23PsiEdit.Parse(equipo);
            if (equipoVirt.outputServices_s23 != null) equipoVirt.outputServices_s23.OrdenVisualizacionPestaña = ++index;
            equipoVirt.extended = S08Extended.Parse(equipo);
            equipoVirt.uiStatus = S09UiStatus.Parse(equipo);
            if (equipoVirt.uiStatus != null) equipoVirt.uiStatus.OrdenVisualizacionPestaña = ++index;
            return equipoVirt;
        }

        /// <summary>
        /// Returns an empty string, with no wrapper, when no section produced changes. The RF output
        /// is used without a null check and must exist.
        /// </summary>
        new public string ToXml()
        {
            // The fragments are joined in the order RF, DVB-T, satellite input, output services,
            // PSI edit, LNB, which is not the tab order.
            string xml_rfo = rfOutput.ToXml(ModuleType);
            string xml_dvbto = ""; if (dvbTOutput != null) xml_dvbto = dvbTOutput.ToXml();
            string xml_sati = ""; if (satInput != null) xml_sati = satInput.ToXml(ModuleType);
            string xml_os21 = ""; if(outputServices_21!=null)xml_os21 = outputServices_21.ToXml(ModuleType);
            string xml_os23 = ""; if (outputServices_s23 != null) xml_os23 = outputServices_s23.ToXml(ModuleType);
            string xml_lnb = ""; if (lnb != null) xml_lnb = lnb.ToXml(ModuleType);
            // The wrapper is only built if at least one fragment is non-empty; otherwise callers
            // get "" rather than an empty "<m>" element.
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
        /// Built the same way as ToXml, but each section is asked for all of its current values
        /// instead of only the changed ones. The result is still "" when every section yields an
        /// empty string.
        /// </summary>
        new public string ToXmlAllCurrentValues()
        {
            // RF output is dereferenced without a null check here as well.
            string xml_rfo = rfOutput.ToXmlAllCurrentValues(ModuleType);
            string xml_dvbto = ""; if (dvbTOutput != null) xml_dvbto = dvbTOutput.ToXmlAllCurrentValues();
            string xml_sati = ""; if (satInput != null) xml_sati = satInput.ToXmlAllCurrentValues(ModuleType);
            string xml_os21 = ""; if (outputServices_21!=null) xml_os21 = outputServices_21.ToXmlAllCurrentValues(ModuleType);
            string xml_os23 = ""; if (outputServices_s23 != null) xml_os23 = outputServices_s23.ToXmlAllCurrentValues(ModuleType);
            string xml_lnb = ""; if (lnb != null) xml_lnb = lnb.ToXmlAllCurrentValues(ModuleType);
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
        /// Always emits the wrapper. cfg, modStatus, modSettings and rfOutput are written without
        /// null checks, so all of them must be set.
        /// </summary>
        new public string ToXMLTodasLasSeccionesCompletas()
        {
            string xml_all = "<m>\r";
            xml_all += cfg.ToXml();
            xml_all += modStatus.ToXmlComplete(ModuleType);
            xml_all += modSettings.ToXmlComplete(ModuleType);
            // UI status appears only in the complete serializers, placed between the base fields
            // and the RF output.
            if (uiStatus != null) xml_all += uiStatus.ToXmlComplete(ModuleType);
            xml_all += rfOutput.ToXmlComplete(ModuleType);
            if(dvbTOutput!=null) xml_all += dvbTOutput.ToXmlComplete();
            if (satInput != null) xml_all  += satInput.ToXmlComplete(ModuleType);
            if (outputServices_21 != null) xml_all += outputServices_21.ToXmlComplete(ModuleType);
            if (outputServices_s23 != null) xml_all += outputServices_s23.ToXmlComplete(ModuleType);
            if (lnb != null) xml_all += lnb.ToXmlComplete(ModuleType);
            xml_all += "</m>\r";
            return xml_all;
        }

        /// <summary>
        /// Writes only the base fields and the RF output, so it works whether or not the optional
        /// sections were parsed.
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
        /// Byte form of ToXml. Each section result is tested for null as well as length, so a
        /// section may return either null or an empty array to mean it has nothing to send.
        /// </summary>
        new public byte[] ToXmlBytes()
        {
            byte[] xml_rfo = rfOutput.ToXmlBytes(ModuleType);
            byte[] xml_dvbto = new byte[0]; if (dvbTOutput != null) xml_dvbto = dvbTOutput.ToXmlBytes();
            byte[] xml_sati = new byte[0]; if (satInput != null) xml_sati = satInput.ToXmlBytes(ModuleType);
            byte[] xml_os21 = new byte[0]; if (outputServices_21 != null) xml_os21 = outputServices_21.ToXmlBytes(ModuleType);
            byte[] xml_os23 = new byte[0]; if (outputServices_s23 != null) xml_os23 = outputServices_s23.ToXmlBytes(ModuleType);
            byte[] xml_lnb = new byte[0]; if (lnb != null) xml_lnb = lnb.ToXmlBytes(ModuleType);
            // If nothing qualifies, nothing is appended and whatever an untouched ByteBuffer
            // yields is returned, instead of a bare wrapper.
            QuanoLix.Classes.ByteBuffer bytes = new QuanoLix.Classes.ByteBuffer();
            if ( (xml_rfo != null && xml_rfo.Length > 0) ||
                 (xml_dvbto != null && xml_dvbto.Length > 0) ||
                 (xml_sati != null && xml_sati.Length > 0) ||
                 (xml_os21 != null && xml_os21.Length > 0) ||
                 (xml_os23 != null && xml_os23.Length > 0) ||
                 (xml_lnb != null && xml_lnb.Length > 0)
                )
            {
                // The wrapper tags go in as strings, and the section arrays are inserted between
                // them unchanged, in the same order as ToXml.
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
        /// Byte form of ToXmlAllCurrentValues, with the same null and length filtering and the same
        /// empty result when no section has data.
        /// </summary>
        new public byte[] ToXmlAllCurrentValuesBytes()
        {
            byte[] xml_rfo = rfOutput.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] xml_dvbto = new byte[0]; if (dvbTOutput != null) xml_dvbto = dvbTOutput.ToXmlAllCurrentValuesBytes();
            byte[] xml_sati = new byte[0]; if (satInput != null) xml_sati = satInput.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] xml_os21 = new byte[0]; if (outputServices_21 != null) xml_os21 = outputServices_21.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] xml_os23 = new byte[0]; if (outputServices_s23 != null) xml_os23 = outputServices_s23.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] xml_lnb = new byte[0]; if (lnb != null) xml_lnb = lnb.ToXmlAllCurrentValuesBytes(ModuleType);
            QuanoLix.Classes.ByteBuffer bytes = new QuanoLix.Classes.ByteBuffer();
            if ( (xml_rfo != null && xml_rfo.Length > 0) ||
                 (xml_dvbto != null && xml_dvbto.Length > 0) ||
                 (xml_sati != null && xml_sati.Length > 0) ||
                 (xml_os21 != null && xml_os21.Length > 0) ||
                 (xml_os23 != null && xml_os23.Length > 0) ||
                 (xml_lnb != null && xml_lnb.Length > 0)
                )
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
        /// Byte form of ToXMLTodasLasSeccionesCompletas, with the same order and the same fields
        /// required to be set. Section arrays are appended here without the null or length checks
        /// used in ToXmlBytes.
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
        /// Byte form of ToXMLSeccionesBasicas: the base fields plus the RF output, always wrapped.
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
        /// Returns null if the module had no RF output section.
        /// </summary>
        public QuanoLix.Sections.S11RfOutput GetRfOutput()
        {
            return rfOutput;
        }

        /// <summary>
        /// Never null once ParseEquipo has run, because a missing section is replaced with an empty
        /// one.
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
