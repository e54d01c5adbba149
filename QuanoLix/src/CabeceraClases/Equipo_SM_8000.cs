/*
 * Wraps a module's ModuleBase in a virtual device of type Sm8000 that holds up to four parsed
 * sections and writes them as XML fragments inside an <m> element. The constructor is private, so
 * an instance can only be built by a ParseEquipo overload, which fills modSettings and the
 * standard, RF output, video/audio and UI status fields. The string methods decide which sections
 * are written and in what order. The byte methods only UTF-8 encode those strings. ModuleType is
 * handed to every section serializer that takes a module type.
 */
using System.Text;
using System.Data;
using QuanoLix;
using QuanoLix.Classes;
using QuanoLix.Sections;

namespace CabeceraClases
{
    public class Equipo_SM_8000 : EquipoVirtual, IToXmlBytes, IS11
    {

        public S09UiStatus uiStatus;
        public S10Standard standard;
        public S11RfOutput rfOutput;
        public S12VideoAudio videoAudio;

        /// <summary>
        /// Fixed type tag passed to the section serializers, so every output of this class is
        /// produced for Sm8000.
        /// </summary>
        readonly QuanoLix.ModuleTypes ModuleType = QuanoLix.ModuleTypes.Sm8000;

        /// <summary>
        /// Private, so instances come only from ParseEquipo, which fills the section fields after
        /// the base constructor has run.
        /// </summary>
        private Equipo_SM_8000(ModuleBase equipo) : base(equipo)
        {
           
        }


        /// <summary>
        /// Parses each section from the same ModuleBase and numbers only the ones that returned an
        /// object: standard 1, RF output 2, video/audio 3, UI status 4. The numbers are fixed per
        /// section, so a missing section leaves a gap: with standard null, the remaining tabs are
        /// 2, 3 and 4.
        /// </summary>
        public static Equipo_SM_8000 ParseEquipo(ModuleBase equipo)
        {
            var objThis = new Equipo_SM_8000(equipo);

            objThis.modSettings = S03ModSettings.Parse(equipo);

            objThis.standard = S10Standard.Parse(equipo);
            if (objThis.standard != null) objThis.standard.OrdenVisualizacionPestaña = 1;

            //S11_RFOutput sección dentro de la misma ModuleBase que se le pasa pero tiene info sólo del módulo seleccionado
            objThis.rfOutput = S11RfOutput.Parse(equipo);
            if (objThis.rfOutput != null) objThis.rfOutput.OrdenVisualizacionPestaña = 2;

            objThis.videoAudio = S12VideoAudio.Parse(equipo);
            if (objThis.videoAudio != null) objThis.videoAudio.OrdenVisualizacionPestaña = 3;

            objThis.uiStatus = S09UiStatus.Parse(equipo);
            if (objThis.uiStatus != null) objThis.uiStatus.OrdenVisualizacionPestaña = 4;
                                
            return objThis;
        }

        /// <summary>
        /// Same as the single-argument overload, except that the RF output section also receives
        /// equipoCabecera; every other section is still read only from equipo.
        /// </summary>
        public static Equipo_SM_8000 ParseEquipo(ModuleBase equipo, ModuleBase equipoCabecera)
        {
            var objThis = new Equipo_SM_8000(equipo);

            objThis.modSettings = S03ModSettings.Parse(equipo);

            objThis.standard = S10Standard.Parse(equipo);
            if (objThis.standard != null) objThis.standard.OrdenVisualizacionPestaña = 1;

            objThis.rfOutput = S11RfOutput.Parse(equipo, equipoCabecera);
            if (objThis.rfOutput != null) objThis.rfOutput.OrdenVisualizacionPestaña = 2;

            objThis.videoAudio = S12VideoAudio.Parse(equipo);
            if (objThis.videoAudio != null) objThis.videoAudio.OrdenVisualizacionPestaña=3;

            objThis.uiStatus = S09UiStatus.Parse(equipo);
            if (objThis.uiStatus != null) objThis.uiStatus.OrdenVisualizacionPestaña = 4;
                     
            return objThis;
        }


        //***********************************TO XML

        private string ToXml()
        {
            // Only changed values are written. RF output must be non-null here; standard and
            // video/audio are skipped when they were not parsed.
            var strStandard = standard != null ? standard.ToXml() : "";
            var strRfOutput = rfOutput.ToXml(ModuleType);
            var strVideoAudio = videoAudio != null ? videoAudio.ToXml(ModuleType) : "";

            // When every section yields nothing, the result is an empty string rather than a bare
            // <m></m> pair, so ToXmlBytes then returns a zero-length array.
            if (strStandard == "" && strRfOutput == "" && strVideoAudio == "") return "";

            // Each wrapper tag ends with a carriage return only, with no line feed.
            var buffer = "<m>\r";

            buffer += strStandard;
            buffer += strRfOutput;
            buffer += strVideoAudio;
               
            buffer += "</m>\r";
            return buffer;
        }


        /// <summary>
        /// Same layout and empty-result rule as ToXml, but each section is asked for its
        /// AllCurrentValues form; standard is called without the module type, unlike the others.
        /// </summary>
        public string ToXmlAllCurrentValues()
        {
            var strStandard = standard != null ? standard.ToXmlAllCurrentValues() : "";
            var strRfOutput = rfOutput.ToXmlAllCurrentValues(ModuleType);
            var strVideoAudio = videoAudio != null ? videoAudio.ToXmlAllCurrentValues(ModuleType) : "";

            if (strStandard == "" && strRfOutput == "" && strVideoAudio == "") return "";

            var buffer = "<m>\r";

            buffer += strStandard;
            buffer += strRfOutput;
            buffer += strVideoAudio;

            buffer += "</m>\r";
            return buffer;
        }


        /// <summary>
        /// Always writes the wrapper: inherited configuration, module status and settings first,
        /// then UI status, standard, RF output and video/audio, skipping the optional sections that
        /// did not parse. cfg and modStatus are not declared or assigned in this class.
        /// </summary>
        public string ToXMLTodasLasSeccionesCompletas()
        {
            var buffer = "<m>\r";

            
            buffer += cfg.ToXml();
            buffer += modStatus.ToXmlComplete(ModuleType);
            buffer += modSettings.ToXmlComplete(ModuleType);

            if(uiStatus!=null)
                buffer += uiStatus.ToXmlComplete(ModuleType);
            if(standard!=null)
                buffer += standard.ToXmlComplete();
            buffer += rfOutput.ToXmlComplete(ModuleType);
            if(videoAudio!=null)
                buffer += videoAudio.ToXmlComplete(ModuleType);

            buffer += "</m>\r";
            return buffer;
        }


        /// <summary>
        /// Writes only configuration, status, settings and RF output, with no null checks, so all
        /// four must be present.
        /// </summary>
        public string ToXMLSeccionesBasicas()
        {
            var buffer = "<m>\r";


            buffer += cfg.ToXml();
            buffer += modStatus.ToXmlComplete(ModuleType);
            buffer += modSettings.ToXmlComplete(ModuleType);
            buffer += rfOutput.ToXmlComplete(ModuleType);
     
            buffer += "</m>\r";
            return buffer;
        }

        /// <summary>
        /// Encodes ToXml's string as UTF-8; all of the XML is built there.
        /// </summary>
        public byte[] ToXmlBytes()
        {

            return Encoding.UTF8.GetBytes(ToXml());
        }

        public byte[] ToXmlAllCurrentValuesBytes()
        {

            return Encoding.UTF8.GetBytes(ToXmlAllCurrentValues());
        }

        public byte[] ToXmlAllSectionsBytes()
        {

            return Encoding.UTF8.GetBytes(ToXMLTodasLasSeccionesCompletas());
        }

        public byte[] ToXmlBasicSectionsBytes()
        {
            return Encoding.UTF8.GetBytes(ToXMLSeccionesBasicas());
        }


        /// <summary>
        /// Returns the parsed RF output section, which is null when S11RfOutput.Parse returned
        /// null.
        /// </summary>
        public S11RfOutput GetRfOutput()
        {
            return rfOutput;
        }
    }
}
