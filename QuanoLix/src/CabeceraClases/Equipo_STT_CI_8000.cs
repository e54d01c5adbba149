/*
 * Models an SttCi8000 module as a virtual device whose RF output, DVB-T output, satellite input,
 * LNB, output services, PSI edit, CAM, extended and UI status sections are all parsed from one
 * ModuleBase. ParseEquipo builds the instance and assigns OrdenVisualizacionPestaña values,
 * shifting every later number by one when an LNB section is present. ToXml and
 * ToXmlAllCurrentValues join six sections and drop the <m> wrapper when all are empty. The
 * complete and basic forms always write the wrapper and start with the inherited configuration,
 * status and settings. Unlike the SM devices, the byte methods gather each section's own byte
 * output in a ByteBuffer rather than encoding the string result.
 */
using System.Linq;
using QuanoLix.Sections;
using QuanoLix.Classes;

namespace CabeceraClases
{
    public class Equipo_STT_CI_8000 : EquipoVirtual, IToXmlBytes, IS11, IS21,  IS23
    {
        /// <summary>
        /// Parsed by ParseEquipo but given no display order, and not written by any XML method in
        /// this class.
        /// </summary>
        public S08Extended extended;
        public S09UiStatus uiStatus;
        public S11RfOutput rfOutput;
        public S16DvbtOutput dvbTOutput;
        public S19SatInput satInput;
        public S21OutputServices outputServices_21;
        /// <summary>
        /// Holds the S23PsiEdit section, which GetPsiEdit returns.
        /// </summary>
        public S23PsiEdit outputServices_s23;
        /// <summary>
        /// Given a display order but, like extended, not included in any XML or byte output of this
        /// class.
        /// </summary>
        public S25Cam cam;
        public S27Lnb lnb;

        /// <summary>
        /// Type tag passed to every section serializer that takes one; DVB-T output is the only
        /// section here serialized without it.
        /// </summary>
        readonly QuanoLix.ModuleTypes ModuleType = QuanoLix.ModuleTypes.SttCi8000;

        /// <summary>
        /// Private, so instances are only created through ParseEquipo.
        /// </summary>
        private Equipo_STT_CI_8000(QuanoLix.ModuleBase equipo)
            : base(equipo)
        {

        }



        /// <summary>
        /// Numbering: RF output 1 and DVB-T output 2 are fixed; after that, orden starts at 3 and
        /// becomes 4 only if an LNB section parsed. With an LNB the order is LNB 3, satellite input
        /// 4, output services 5, PSI edit 6, CAM 7, UI status 8. Without one it is satellite input
        /// 3, output services 4, PSI edit 5, CAM 6, UI status 7. Any other missing section just
        /// leaves its number unused.
        /// </summary>
        public static Equipo_STT_CI_8000 ParseEquipo(QuanoLix.ModuleBase equipo)
        {
            Equipo_STT_CI_8000 equipoVirt = new Equipo_STT_CI_8000(equipo);

            equipoVirt.modSettings = S03ModSettings.Parse(equipo);

            //S10_Standard NO HAY SECCION

            equipoVirt.rfOutput = S11RfOutput.Parse(equipo);   //S11_RFOutput sección dentro de la misma ModuleBase que se le pasa pero tiene info sólo del módulo seleccionado
            if(equipoVirt.rfOutput!=null)
                equipoVirt.rfOutput.OrdenVisualizacionPestaña=1;

            equipoVirt.dvbTOutput = S16DvbtOutput.Parse(equipo);
            if (equipoVirt.dvbTOutput != null)
                equipoVirt.dvbTOutput.OrdenVisualizacionPestaña=2;

            // orden is the first number after the fixed ones, and the LNB branch below is the only
            // step that advances it.
            int orden = 3;
            equipoVirt.lnb = S27Lnb.Parse(equipo);
            if (equipoVirt.lnb != null)
            {
                equipoVirt.lnb.OrdenVisualizacionPestaña = 3;
                orden++;
            }

            equipoVirt.satInput = S19SatInput.Parse(equipo);
            if (equipoVirt.satInput != null)
                equipoVirt.satInput.OrdenVisualizacionPestaña=orden;

            equipoVirt.outputServices_21 = S21OutputServices.Parse(equipo);
            // A failed parse is replaced by an empty S21OutputServices, so this section always
            // receives orden+1 and GetOutputServices does not return null right after ParseEquipo.
            if (equipoVirt.outputServices_21 == null) equipoVirt.outputServices_21 = new S21OutputServices();
            equipoVirt.outputServices_21.OrdenVisualizacionPestaña =orden+1;

            equipoVirt.outputServices_s23 = S23PsiEdit.Parse(equipo);
            if (equipoVirt.outputServices_s23 != null)
                equipoVirt.outputServices_s23.OrdenVisualizacionPestaña=orden+2;

            equipoVirt.cam = S25Cam.Parse(equipo);
            if (equipoVirt.cam != null)
                equipoVirt.cam.OrdenVisualizacionPestaña=orden+3;

            // Extended is parsed last among the data sections and gets no
            // OrdenVisualizacionPestaña.
            equipoVirt.extended = S08Extended.Parse(equipo);

            equipoVirt.uiStatus = S09UiStatus.Parse(equipo);
            if (equipoVirt.uiStatus != null) 
                equipoVirt.uiStatus.OrdenVisualizacionPestaña = orden+4;

            return equipoVirt;
        }


        /// <summary>
        /// Identical to the one-argument overload except that S11RfOutput.Parse also receives
        /// equipoCabecera; numbering follows the same LNB-dependent scheme.
        /// </summary>
        public static Equipo_STT_CI_8000 ParseEquipo(QuanoLix.ModuleBase equipo,QuanoLix.ModuleBase equipoCabecera)
        {
            Equipo_STT_CI_8000 equipoVirt = new Equipo_STT_CI_8000(equipo);

            equipoVirt.modSettings = S03ModSettings.Parse(equipo);

            //S10_Standard NO HAY SECCION

            equipoVirt.rfOutput = S11RfOutput.Parse(equipo, equipoCabecera);   //S11_RFOutput sección dentro de la misma ModuleBase que se le pasa pero tiene info sólo del módulo seleccionado
            if (equipoVirt.rfOutput != null)
                equipoVirt.rfOutput.OrdenVisualizacionPestaña = 1;

            equipoVirt.dvbTOutput = S16DvbtOutput.Parse(equipo);
            if (equipoVirt.dvbTOutput != null)
                equipoVirt.dvbTOutput.OrdenVisualizacionPestaña = 2;

            int orden = 3;
            equipoVirt.lnb = S27Lnb.Parse(equipo);
            if (equipoVirt.lnb != null)
            {
                equipoVirt.lnb.OrdenVisualizacionPestaña = 3;
                orden++;
            }

            equipoVirt.satInput = S19SatInput.Parse(equipo);
            if (equipoVirt.satInput != null)
                equipoVirt.satInput.OrdenVisualizacionPestaña = orden;

            equipoVirt.outputServices_21 = S21OutputServices.Parse(equipo);
            if (equipoVirt.outputServices_21 == null) equipoVirt.outputServices_21 = new S21OutputServices();
            equipoVirt.outputServices_21.OrdenVisualizacionPestaña = orden + 1;

            equipoVirt.outputServices_s23 = S23PsiEdit.Parse(equipo);
            if (equipoVirt.outputServices_s23 != null)
                equipoVirt.outputServices_s23.OrdenVisualizacionPestaña = orden + 2;

            equipoVirt.cam = S25Cam.Parse(equipo);
            if (equipoVirt.cam != null)
                equipoVirt.cam.OrdenVisualizacionPestaña = orden + 3;

            equipoVirt.extended = S08Extended.Parse(equipo);

            equipoVirt.uiStatus = S09UiStatus.Parse(equipo);
            if (equipoVirt.uiStatus != null)
                equipoVirt.uiStatus.OrdenVisualizacionPestaña = orden + 4;

            return equipoVirt;
        }





        //***********************************TO XML


      

        public string ToXml()
        {
            // rfOutput is dereferenced with no null check and must have parsed. The other
            // sections are guarded.
            var xml_rfo = rfOutput.ToXml(ModuleType);
            // DVB-T output is serialized without the module type; the other five sections take it.
            var xml_dvbto = dvbTOutput != null ? dvbTOutput.ToXml() : "";
            var xml_sati = satInput != null ? satInput.ToXml(ModuleType) : "";
            var xml_os21 = "";
            if(outputServices_21!=null) xml_os21 = outputServices_21.ToXml(ModuleType);
            var xml_os23 = outputServices_s23 != null ? outputServices_s23.ToXml(ModuleType) : "";
            var xml_lnb = "";
            if (lnb != null) xml_lnb = lnb.ToXml(ModuleType);

            // The wrapper is written only if at least one of the six fragments is non-empty;
            // otherwise the result is an empty string. Inside it the order is RF output, DVB-T,
            // satellite input, output services, PSI edit, LNB.
            if (xml_rfo == "" && xml_dvbto == "" && xml_sati == "" && xml_os21 == "" && xml_os23 == "" && xml_lnb == "") return "";

            var buffer = "<m>\r";

            buffer += xml_rfo;
            buffer += xml_dvbto;
            buffer += xml_sati;
            buffer += xml_os21;
            buffer += xml_os23;
            buffer += xml_lnb;

            buffer += "</m>\r";
            return buffer;
        }

        /// <summary>
        /// Same six sections, order and empty-result rule as ToXml, each asked for its
        /// AllCurrentValues form.
        /// </summary>
        public string ToXmlAllCurrentValues()
        {
            var xml_rfo = rfOutput.ToXmlAllCurrentValues(ModuleType);
            var xml_dvbto = dvbTOutput != null ? dvbTOutput.ToXmlAllCurrentValues() : "";
            var xml_sati = satInput != null ? satInput.ToXmlAllCurrentValues(ModuleType) : "";
            var xml_os21 = "";
            if (outputServices_21 != null) xml_os21 = outputServices_21.ToXmlAllCurrentValues( ModuleType);
            var xml_os23 = outputServices_s23 != null ? outputServices_s23.ToXmlAllCurrentValues( ModuleType) : "";
            var xml_lnb = "";
            if (lnb != null) xml_lnb = lnb.ToXmlAllCurrentValues(ModuleType);

            if (xml_rfo == "" && xml_dvbto == "" && xml_sati == "" && xml_os21 == "" && xml_os23 == "" && xml_lnb == "") return "";

            var buffer = "<m>\r";

            buffer += xml_rfo;
            buffer += xml_dvbto;
            buffer += xml_sati;
            buffer += xml_os21;
            buffer += xml_os23;
            buffer += xml_lnb;

            buffer += "</m>\r";
            return buffer;
        }



        public string ToXMLTodasLasSeccionesCompletas()
        {
            //Para generar un Xml de todas las secciones, sólo las filtramos por ModuleType, para coger todas las que hay.

            var buffer = "<m>\r";

            
            // The order here is configuration, status, settings, UI status, RF output, DVB-T,
            // satellite input, output services, PSI edit, LNB. The LNB is written last even though
            // its display order can be 3, and the wrapper is written even when the sections add
            // nothing.
            buffer += cfg.ToXml();
            buffer += modStatus.ToXmlComplete(ModuleType);
            buffer += modSettings.ToXmlComplete(ModuleType);
            if(uiStatus!=null)
            buffer += uiStatus.ToXmlComplete(ModuleType);
            
            //no hay s10_standard
            buffer += rfOutput.ToXmlComplete(ModuleType);
            if (dvbTOutput != null)
            buffer += dvbTOutput.ToXmlComplete();
            if (satInput != null)
            buffer += satInput.ToXmlComplete( ModuleType);
            if (outputServices_21 != null) buffer += outputServices_21.ToXmlComplete(ModuleType);
            if (outputServices_s23 != null)
            buffer += outputServices_s23.ToXmlComplete( ModuleType);
           
           
            if (lnb != null)
                buffer += lnb.ToXmlComplete(ModuleType);

            
            buffer += "</m>\r";
            return buffer;
        }

        public string ToXMLSeccionesBasicas()
        {
            //Para generar un Xml de todas las secciones básicas de un módulo o transponder, las genera para que el microservidor pueda crear una imagen de un módulo o transponder. 
           
            var buffer = "<m>\r";

            // No null checks: cfg, modStatus, modSettings and rfOutput must all be present.
            buffer += cfg.ToXml();
            buffer += modStatus.ToXmlComplete(ModuleType);
            buffer += modSettings.ToXmlComplete(ModuleType);
            buffer += rfOutput.ToXmlComplete(ModuleType);

           
            buffer += "</m>\r";
            return buffer;
        }

        private string commonInterfaceToXml()
        {
            return "";


        }





        /// <summary>
        /// Builds the same payload as ToXml but from each section's own byte serializer, so the
        /// joined string is never UTF-8 encoded here; missing sections start as zero-length arrays.
        /// </summary>
        public byte[] ToXmlBytes()
        {
            var xml_rfo = rfOutput.ToXmlBytes(ModuleType);
            var xml_dvbto = dvbTOutput != null ? dvbTOutput.ToXmlBytes() : new byte[0];
            var xml_sati = satInput != null ? satInput.ToXmlBytes(ModuleType) : new byte[0];
            var xml_os21 = new byte[0];
            if (outputServices_21 != null) xml_os21 = outputServices_21.ToXmlBytes(ModuleType);
            var xml_os23 = outputServices_s23 != null ? outputServices_s23.ToXmlBytes(ModuleType) : new byte[0];
            var xml_lnb = new byte[0];
            if (lnb != null) xml_lnb = lnb.ToXmlBytes(ModuleType);

            ByteBuffer buffer = new ByteBuffer();

            // A fragment counts only if it is non-null and non-empty, so a section serializer that
            // returns null is skipped rather than appended. If nothing qualifies, nothing is
            // appended at all, not even the wrapper.
            if ((xml_rfo != null && xml_rfo.Length > 0)
                || (xml_dvbto != null && xml_dvbto.Length > 0) 
                || (xml_sati != null && xml_sati.Length > 0) 
                || (xml_os21 != null && xml_os21.Length > 0)
                || (xml_os23 != null && xml_os23.Length > 0) 
                || (xml_lnb != null && xml_lnb.Length > 0))
            {
                buffer.Append("<m>\r");

                if (xml_rfo != null && xml_rfo.Length > 0) buffer.Append(xml_rfo);
                if (xml_dvbto != null && xml_dvbto.Length > 0) buffer.Append(xml_dvbto);
                if (xml_sati != null && xml_sati.Length > 0) buffer.Append(xml_sati);
                if (xml_os21 != null && xml_os21.Length > 0) buffer.Append(xml_os21);
                if (xml_os23 != null && xml_os23.Length > 0) buffer.Append(xml_os23);
                if (xml_lnb != null && xml_lnb.Length > 0) buffer.Append(xml_lnb);

                buffer.Append("</m>\r");
            }

            return buffer.Bytes;
        }

        /// <summary>
        /// Byte form of ToXmlAllCurrentValues, with the same six sections, order and null-or-empty
        /// checks as ToXmlBytes.
        /// </summary>
        public byte[] ToXmlAllCurrentValuesBytes()
        {
            var xml_rfo = rfOutput.ToXmlAllCurrentValuesBytes(ModuleType);
            var xml_dvbto = dvbTOutput != null ? dvbTOutput.ToXmlAllCurrentValuesBytes() : new byte[0];
            var xml_sati = satInput != null ? satInput.ToXmlAllCurrentValuesBytes(ModuleType) : new byte[0];
            var xml_os21 = new byte[0];
            if (outputServices_21 != null) xml_os21 = outputServices_21.ToXmlAllCurrentValuesBytes(ModuleType);
            var xml_os23 = outputServices_s23 != null ? outputServices_s23.ToXmlAllCurrentValuesBytes(ModuleType) : new byte[0];
            var xml_lnb = new byte[0];
            if (lnb != null) xml_lnb = lnb.ToXmlAllCurrentValuesBytes(ModuleType);

            ByteBuffer buffer = new ByteBuffer();

            if ((xml_rfo != null && xml_rfo.Length > 0)
                || (xml_dvbto != null && xml_dvbto.Length > 0)
                || (xml_sati != null && xml_sati.Length > 0)
                || (xml_os21 != null && xml_os21.Length > 0)
                || (xml_os23 != null && xml_os23.Length > 0)
                || (xml_lnb != null && xml_lnb.Length > 0))
            {
                buffer.Append("<m>\r");

                if (xml_rfo != null && xml_rfo.Length > 0) buffer.Append(xml_rfo);
                if (xml_dvbto != null && xml_dvbto.Length > 0) buffer.Append(xml_dvbto);
                if (xml_sati != null && xml_sati.Length > 0) buffer.Append(xml_sati);
                if (xml_os21 != null && xml_os21.Length > 0) buffer.Append(xml_os21);
                if (xml_os23 != null && xml_os23.Length > 0) buffer.Append(xml_os23);
                if (xml_lnb != null && xml_lnb.Length > 0) buffer.Append(xml_lnb);

                buffer.Append("</m>\r");
            }

            return buffer.Bytes;
        }




        /// <summary>
        /// Byte form of ToXMLTodasLasSeccionesCompletas with the same section order. Each present
        /// section is appended whatever its length, and the wrapper is always written.
        /// </summary>
        public byte[] ToXmlAllSectionsBytes()
        {
            ByteBuffer buffer = new ByteBuffer();
           
            buffer.Append("<m>\r");                   

            buffer.Append(cfg.ToXmlBytes());
            buffer.Append(modStatus.ToXmlCompleteBytes(ModuleType));
            buffer.Append(modSettings.ToXmlCompleteBytes( ModuleType));
            if (uiStatus != null)
                buffer.Append(uiStatus.ToXmlCompleteBytes( ModuleType));
            //no hay s10_standard
            buffer.Append(rfOutput.ToXmlCompleteBytes( ModuleType));
            if (dvbTOutput != null)
                buffer.Append(dvbTOutput.ToXmlCompleteBytes());
            if (satInput != null)
                buffer.Append(satInput.ToXmlCompleteBytes( ModuleType));
            if (outputServices_21 != null)
                buffer.Append(outputServices_21.ToXmlCompleteBytes(ModuleType));
            if (outputServices_s23 != null)
                buffer.Append(outputServices_s23.ToXmlCompleteBytes( ModuleType));

            if (lnb != null)
                buffer.Append(lnb.ToXmlCompleteBytes(ModuleType));


            buffer.Append("</m>\r");
            return buffer.Bytes;
        }

        /// <summary>
        /// Byte form of the basic set; as in the string version, cfg, modStatus, modSettings and
        /// rfOutput are used without null checks.
        /// </summary>
        public byte[] ToXmlBasicSectionsBytes()
        {
            ByteBuffer buffer = new ByteBuffer();

            buffer.Append("<m>\r");

            buffer.Append(cfg.ToXmlBytes());
            buffer.Append(modStatus.ToXmlCompleteBytes( ModuleType));
            buffer.Append(modSettings.ToXmlCompleteBytes( ModuleType));
            buffer.Append(rfOutput.ToXmlCompleteBytes( ModuleType));
           
            buffer.Append("</m>\r");

            return buffer.Bytes;
        }

        /// <summary>
        /// Returns the RF output section, which is null if S11RfOutput.Parse returned null.
        /// </summary>
        public S11RfOutput GetRfOutput()
        {
            return rfOutput;
        }

        /// <summary>
        /// Not null right after ParseEquipo, because a failed parse is replaced by an empty
        /// section.
        /// </summary>
        public S21OutputServices GetOutputServices()
        {
            return outputServices_21;
        }

        /// <summary>
        /// Returns the PSI edit section, which is null when S23PsiEdit.Parse returned null.
        /// </summary>
        public S23PsiEdit GetPsiEdit()
        {
            return outputServices_s23;
        }
    }
}
