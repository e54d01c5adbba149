using System.Linq;
using QuanoLix.Sections;
using QuanoLix.Classes;

namespace CabeceraClases
{
    /// <summary>
    /// Satellite-to-terrestrial transmodulator with CAM. It has no standard section. Tab order is
    /// fixed for RF output (1) and DVB-T output (2). Later tabs start at 3, or at 4 when an LNB tab
    /// takes slot 3.
    /// </summary>
    public class Equipo_STT_CI_8000 : EquipoVirtual, IToXmlBytes, IS11, IS21,  IS23
    {
        public S08Extended extended;
        public S09UiStatus uiStatus;
        public S11RfOutput rfOutput;
        public S16DvbtOutput dvbTOutput;
        public S19SatInput satInput;
        public S21OutputServices outputServices_21;
        public S23PsiEdit outputServices_s23;
        public S25Cam cam;
        public S27Lnb lnb;

        readonly QuanoLix.ModuleTypes ModuleType = QuanoLix.ModuleTypes.SttCi8000;

        private Equipo_STT_CI_8000(QuanoLix.ModuleBase equipo)
            : base(equipo)
        {

        }



        public static Equipo_STT_CI_8000 ParseEquipo(QuanoLix.ModuleBase equipo)
        {
            Equipo_STT_CI_8000 d = new Equipo_STT_CI_8000(equipo);

            d.modSettings = S03ModSettings.Parse(equipo);

            //S10_Standard NO HAY SECCION

            d.rfOutput = S11RfOutput.Parse(equipo);   //S11_RFOutput sección dentro de la misma ModuleBase que se le pasa pero tiene info sólo del módulo seleccionado
            if(d.rfOutput!=null)
                d.rfOutput.OrdenVisualizacionPestaña=1;

            d.dvbTOutput = S16DvbtOutput.Parse(equipo);
            if (d.dvbTOutput != null)
                d.dvbTOutput.OrdenVisualizacionPestaña=2;

            // Example: with an LNB present, the tabs are LNB 3, sat input 4, services 5, PSI 6,
            // CAM 7 and UI 8. Without an LNB, each of these shifts down by one, so sat input
            // becomes 3.
            int orden = 3;
            d.lnb = S27Lnb.Parse(equipo);
            if (d.lnb != null)
            {
                d.lnb.OrdenVisualizacionPestaña = 3;
                orden++;
            }

            d.satInput = S19SatInput.Parse(equipo);
            if (d.satInput != null)
                d.satInput.OrdenVisualizacionPestaña=orden;

            d.outputServices_21 = S21OutputServices.Parse(equipo);
            // Output services is never null after parsing. An empty section is created so that it
            // still gets a tab and GetOutputServices never returns null.
            if (d.outputServices_21 == null) d.outputServices_21 = new S21OutputServices();
            d.outputServices_21.OrdenVisualizacionPestaña =orden+1;

            d.outputServices_s23 = S23PsiEdit.Parse(equipo);
            if (d.outputServices_s23 != null)
                d.outputServices_s23.OrdenVisualizacionPestaña=orden+2;

            d.cam = S25Cam.Parse(equipo);
            if (d.cam != null)
                d.cam.OrdenVisualizacionPestaña=orden+3;

            // The extended section gets no tab order and is not written by any XML method here.
            d.extended = S08Extended.Parse(equipo);

            d.uiStatus = S09UiStatus.Parse(equipo);
            if (d.uiStatus != null) 
                d.uiStatus.OrdenVisualizacionPestaña = orden+4;

            return d;
        }


        /// <summary>
        /// Identical to the one-argument overload, except that RF output is parsed together with
        /// the headend ModuleBase.
        /// </summary>
        public static Equipo_STT_CI_8000 ParseEquipo(QuanoLix.ModuleBase equipo,QuanoLix.ModuleBase equipoCabecera)
        {
            Equipo_STT_CI_8000 d = new Equipo_STT_CI_8000(equipo);

            d.modSettings = S03ModSettings.Parse(equipo);

            //S10_Standard NO HAY SECCION

            d.rfOutput = S11RfOutput.Parse(equipo, equipoCabecera);   //S11_RFOutput sección dentro de la misma ModuleBase que se le pasa pero tiene info sólo del módulo seleccionado
            if (d.rfOutput != null)
                d.rfOutput.OrdenVisualizacionPestaña = 1;

            d.dvbTOutput = S16DvbtOutput.Parse(equipo);
            if (d.dvbTOutput != null)
                d.dvbTOutput.OrdenVisualizacionPestaña = 2;

            int orden = 3;
            d.lnb = S27Lnb.Parse(equipo);
            if (d.lnb != null)
            {
                d.lnb.OrdenVisualizacionPestaña = 3;
                orden++;
            }

            d.satInput = S19SatInput.Parse(equipo);
            if (d.satInput != null)
                d.satInput.OrdenVisualizacionPestaña = orden;

            d.outputServices_21 = S21OutputServices.Parse(equipo);
            // An empty section is substituted when parsing fails, which keeps tab numbering and
            // later calls non-null.
            if (d.outputServices_21 == null) d.outputServices_21 = new S21OutputServices();
            d.outputServices_21.OrdenVisualizacionPestaña = orden + 1;

            d.outputServices_s23 = S23PsiEdit.Parse(equipo);
            if (d.outputServices_s23 != null)
                d.outputServices_s23.OrdenVisualizacionPestaña = orden + 2;

            d.cam = S25Cam.Parse(equipo);
            if (d.cam != null)
                d.cam.OrdenVisualizacionPestaña = orden + 3;

            d.extended = S08Extended.Parse(equipo);

            d.uiStatus = S09UiStatus.Parse(equipo);
            if (d.uiStatus != null)
                d.uiStatus.OrdenVisualizacionPestaña = orden + 4;

            return d;
        }





        //***********************************TO XML


      

        public string ToXml()
        {
            // rfOutput is dereferenced with no null check and must have parsed. The other
            // sections are guarded.
            var o = rfOutput.ToXml(ModuleType);
            var sc = dvbTOutput != null ? dvbTOutput.ToXml() : "";
            var si = satInput != null ? satInput.ToXml(ModuleType) : "";
            var os = "";
            if(outputServices_21!=null) os = outputServices_21.ToXml(ModuleType);
            var ps = outputServices_s23 != null ? outputServices_s23.ToXml(ModuleType) : "";
            var lb = "";
            if (lnb != null) lb = lnb.ToXml(ModuleType);

            // If every section has no changes, nothing is returned, not even the <m> wrapper.
            if (o == "" && sc == "" && si == "" && os == "" && ps == "" && lb == "") return "";

            var buffer = "<m>\r";

            buffer += o;
            buffer += sc;
            buffer += si;
            buffer += os;
            buffer += ps;
            buffer += lb;

            buffer += "</m>\r";
            return buffer;
        }

        public string ToXmlAllCurrentValues()
        {
            var o = rfOutput.ToXmlAllCurrentValues(ModuleType);
            var sc = dvbTOutput != null ? dvbTOutput.ToXmlAllCurrentValues() : "";
            var si = satInput != null ? satInput.ToXmlAllCurrentValues(ModuleType) : "";
            var os = "";
            if (outputServices_21 != null) os = outputServices_21.ToXmlAllCurrentValues( ModuleType);
            var ps = outputServices_s23 != null ? outputServices_s23.ToXmlAllCurrentValues( ModuleType) : "";
            var lb = "";
            if (lnb != null) lb = lnb.ToXmlAllCurrentValues(ModuleType);

            if (o == "" && sc == "" && si == "" && os == "" && ps == "" && lb == "") return "";

            var buffer = "<m>\r";

            buffer += o;
            buffer += sc;
            buffer += si;
            buffer += os;
            buffer += ps;
            buffer += lb;

            buffer += "</m>\r";
            return buffer;
        }



        /// <summary>
        /// The CAM and extended sections are not included in the complete dump.
        /// </summary>
        public string ToXMLTodasLasSeccionesCompletas()
        {
            //Para generar un Xml de todas las secciones, sólo las filtramos por ModuleType, para coger todas las que hay.

            var buffer = "<m>\r";

            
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

            buffer += cfg.ToXml();
            buffer += modStatus.ToXmlComplete(ModuleType);
            buffer += modSettings.ToXmlComplete(ModuleType);
            buffer += rfOutput.ToXmlComplete(ModuleType);

           
            buffer += "</m>\r";
            return buffer;
        }

        /// <summary>
        /// Returns nothing, and no method here calls it.
        /// </summary>
        private string commonInterfaceToXml()
        {
            return "";


        }





        public byte[] ToXmlBytes()
        {
            // This is the byte form of ToXml with the same section order. A section returning null
            // or zero bytes is skipped.
            var or = rfOutput.ToXmlBytes(ModuleType);
            var sc = dvbTOutput != null ? dvbTOutput.ToXmlBytes() : new byte[0];
            var si = satInput != null ? satInput.ToXmlBytes(ModuleType) : new byte[0];
            var os = new byte[0];
            if (outputServices_21 != null) os = outputServices_21.ToXmlBytes(ModuleType);
            var ps = outputServices_s23 != null ? outputServices_s23.ToXmlBytes(ModuleType) : new byte[0];
            var lb = new byte[0];
            if (lnb != null) lb = lnb.ToXmlBytes(ModuleType);

            ByteBuffer buffer = new ByteBuffer();

            // Wrapper tags are added only when at least one section produced bytes. Otherwise the
            // buffer stays empty.
            if ((or != null && or.Length > 0)
                || (sc != null && sc.Length > 0) 
                || (si != null && si.Length > 0) 
                || (os != null && os.Length > 0)
                || (ps != null && ps.Length > 0) 
                || (lb != null && lb.Length > 0))
            {
                buffer.Append("<m>\r");

                if (or != null && or.Length > 0) buffer.Append(or);
                if (sc != null && sc.Length > 0) buffer.Append(sc);
                if (si != null && si.Length > 0) buffer.Append(si);
                if (os != null && os.Length > 0) buffer.Append(os);
                if (ps != null && ps.Length > 0) buffer.Append(ps);
                if (lb != null && lb.Length > 0) buffer.Append(lb);

                buffer.Append("</m>\r");
            }

            return buffer.Bytes;
        }

        public byte[] ToXmlAllCurrentValuesBytes()
        {
            // The same null and empty rules as ToXmlBytes apply, but every current value is
            // written instead of only changed ones.
            var or = rfOutput.ToXmlAllCurrentValuesBytes(ModuleType);
            var sc = dvbTOutput != null ? dvbTOutput.ToXmlAllCurrentValuesBytes() : new byte[0];
            var si = satInput != null ? satInput.ToXmlAllCurrentValuesBytes(ModuleType) : new byte[0];
            var os = new byte[0];
            if (outputServices_21 != null) os = outputServices_21.ToXmlAllCurrentValuesBytes(ModuleType);
            var ps = outputServices_s23 != null ? outputServices_s23.ToXmlAllCurrentValuesBytes(ModuleType) : new byte[0];
            var lb = new byte[0];
            if (lnb != null) lb = lnb.ToXmlAllCurrentValuesBytes(ModuleType);

            ByteBuffer buffer = new ByteBuffer();

            if ((or != null && or.Length > 0)
                || (sc != null && sc.Length > 0)
                || (si != null && si.Length > 0)
                || (os != null && os.Length > 0)
                || (ps != null && ps.Length > 0)
                || (lb != null && lb.Length > 0))
            {
                buffer.Append("<m>\r");

                if (or != null && or.Length > 0) buffer.Append(or);
                if (sc != null && sc.Length > 0) buffer.Append(sc);
                if (si != null && si.Length > 0) buffer.Append(si);
                if (os != null && os.Length > 0) buffer.Append(os);
                if (ps != null && ps.Length > 0) buffer.Append(ps);
                if (lb != null && lb.Length > 0) buffer.Append(lb);

                buffer.Append("</m>\r");
            }

            return buffer.Bytes;
        }




        /// <summary>
        /// Always wrapped in &lt;m&gt;, even if every optional section is null. Section order
        /// matches ToXMLTodasLasSeccionesCompletas.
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
        /// Byte form of ToXMLSeccionesBasicas.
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

        public S11RfOutput GetRfOutput()
        {
            return rfOutput;
        }

        /// <summary>
        /// Never null once ParseEquipo has run, because a missing section is replaced by an empty
        /// one.
        /// </summary>
        public S21OutputServices GetOutputServices()
        {
            return outputServices_21;
        }

        public S23PsiEdit GetPsiEdit()
        {
            return outputServices_s23;
        }
    }
}
