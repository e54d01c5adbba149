/*
 * Turns one module read as ModuleBase into a device object whose configuration is split into typed
 * sections, and writes those sections back out as XML. ParseEquipo calls each section's Parse on
 * the same module. Each section that parsed then gets its position in the tab display. The XML
 * builders read the section fields afterwards. ToXml and ToXmlAllCurrentValues emit only standard,
 * rfOutput, videoAudio, dvbTInput and services, while the complete and basic builders also emit
 * cfg, modStatus and modSettings. Each byte method UTF-8 encodes the matching string builder, so
 * the string and byte output always agree.
 */
using QuanoLix.Sections;
using System.Text;
using QuanoLix;
using QuanoLix.Classes;
using CabeceraClases.Secciones;

namespace CabeceraClases
{
    /// <summary>
    /// Parsed sections are public fields, and any of them is null when its Parse returned null. The
    /// serializers skip null sections, except cfg, modStatus, modSettings and rfOutput, which they
    /// dereference unchecked.
    /// </summary>
    public class Equipo_TDM_8000 : EquipoVirtual, IToXmlBytes, IS11
    {
        /// <summary>
        /// Secciones del Galvaro8000
        /// </summary>
        public S09UiStatus uiStatus;
        public S10Standard standard;
        public S11RfOutput rfOutput;
        public S12VideoAudio videoAudio;
        public S18DvbtInput dvbTInput;
        public SERVICES services;

        /// <summary>
        /// Passed to the section serializers that take a module type so they format for this
        /// device; standard and services are serialized without it.
        /// </summary>
        readonly ModuleTypes ModuleType = ModuleTypes.Tdm8000;

        /// <summary>
        /// Private, so instances come only from ParseEquipo, which fills the section fields after
        /// the base constructor has run.
        /// </summary>
        private Equipo_TDM_8000(ModuleBase equipo) : base(equipo)
        {
        }

        /// <summary>
        /// Parse order differs from tab order: standard is 1, rfOutput 2, dvbTInput 3, services 4
        /// and videoAudio 5. modSettings gets no position. uiStatus is left null here, so the
        /// complete builder skips it unless a caller sets the field.
        /// </summary>
        public static Equipo_TDM_8000 ParseEquipo(ModuleBase equipo)
        {
            Equipo_TDM_8000 equipo_TDM_8000 = new Equipo_TDM_8000(equipo);

            equipo_TDM_8000.modSettings = S03ModSettings.Parse(equipo);
            equipo_TDM_8000.rfOutput = S11RfOutput.Parse(equipo);
            if (equipo_TDM_8000.rfOutput != null) equipo_TDM_8000.rfOutput.OrdenVisualizacionPestaña = 2;

            equipo_TDM_8000.dvbTInput = S18DvbtInput.Parse(equipo);
            if (equipo_TDM_8000.dvbTInput != null) equipo_TDM_8000.dvbTInput.OrdenVisualizacionPestaña = 3;


            equipo_TDM_8000.services = SERVICES.Parse(equipo);
            if (equipo_TDM_8000.services != null) equipo_TDM_8000.services.OrdenVisualizacionPestaña = 4;

            equipo_TDM_8000.standard = S10Standard.Parse(equipo);
            if (equipo_TDM_8000.standard != null) equipo_TDM_8000.standard.OrdenVisualizacionPestaña = 1;

            equipo_TDM_8000.videoAudio = S12VideoAudio.Parse(equipo);
            if (equipo_TDM_8000.videoAudio != null) equipo_TDM_8000.videoAudio.OrdenVisualizacionPestaña = 5;

            return equipo_TDM_8000;
        }

        /// <summary>
        /// Same as the single-argument overload, except that rfOutput is parsed with equipoCabecera
        /// as well; every other section reads only equipo.
        /// </summary>
        public static Equipo_TDM_8000 ParseEquipo(ModuleBase equipo, ModuleBase equipoCabecera)
        {
            Equipo_TDM_8000 equipo_TDM_8000 = new Equipo_TDM_8000(equipo);

            equipo_TDM_8000.modSettings = S03ModSettings.Parse(equipo);
            equipo_TDM_8000.rfOutput = S11RfOutput.Parse(equipo, equipoCabecera);
            if (equipo_TDM_8000.rfOutput != null) equipo_TDM_8000.rfOutput.OrdenVisualizacionPestaña = 2;

            equipo_TDM_8000.dvbTInput = S18DvbtInput.Parse(equipo);
            if (equipo_TDM_8000.dvbTInput != null) equipo_TDM_8000.dvbTInput.OrdenVisualizacionPestaña = 3;


            equipo_TDM_8000.services = SERVICES.Parse(equipo);
            if (equipo_TDM_8000.services != null) equipo_TDM_8000.services.OrdenVisualizacionPestaña = 4;

            equipo_TDM_8000.standard = S10Standard.Parse(equipo);
            if (equipo_TDM_8000.standard != null) equipo_TDM_8000.standard.OrdenVisualizacionPestaña = 1;

            equipo_TDM_8000.videoAudio = S12VideoAudio.Parse(equipo);
            if (equipo_TDM_8000.videoAudio != null) equipo_TDM_8000.videoAudio.OrdenVisualizacionPestaña = 5;

            return equipo_TDM_8000;
        }

        private string ToXml()
        {
            // rfOutput is dereferenced here without a null check, so it must have been parsed for
            // this call to succeed.
            string standardString = standard != null ? standard.ToXml() : "";
            string rfOutputString = rfOutput.ToXml(ModuleType);
            string videoAudioString = videoAudio != null ? videoAudio.ToXml(ModuleType) : "";
            string dvbTInputString = dvbTInput != null ? dvbTInput.ToXml(ModuleType) : "";
            string servicesString = services != null ? services.ToXml() : "";

            // If every fragment is empty, for example when standard is null and rfOutput returns
            // "", the result is "" rather than an empty m element. Otherwise the fragments are
            // joined inside the m element in the order standard, rfOutput, videoAudio, dvbTInput,
            // services.
            if (standardString == "" && rfOutputString == "" && videoAudioString == "" && dvbTInputString == "" && servicesString == "") return "";

            string ret = "<m>\r";
            ret += standardString;
            ret += rfOutputString;
            ret += videoAudioString;
            ret += dvbTInputString;
            ret += servicesString;
            ret += "</m>\r";

            return ret;
        }

        /// <summary>
        /// Same shape and empty rule as ToXml, but each section is asked for its
        /// ToXmlAllCurrentValues output; rfOutput is again called without a null check.
        /// </summary>
        public string ToXmlAllCurrentValues()
        {
            string standardString = standard != null ? standard.ToXmlAllCurrentValues() : "";
            string rfOutputString = rfOutput.ToXmlAllCurrentValues(ModuleType);
            string videoAudioString = videoAudio != null ? videoAudio.ToXmlAllCurrentValues(ModuleType) : "";
            string dvbTInputString = dvbTInput != null ? dvbTInput.ToXmlAllCurrentValues(ModuleType) : "";
            string servicesString = services != null ? services.ToXmlAllCurrentValues() : "";

            if (standardString == "" && rfOutputString == "" && videoAudioString == "" && dvbTInputString == "" && servicesString == "") return "";

            string ret = "<m>\r";
            ret += standardString;
            ret += rfOutputString;
            ret += videoAudioString;
            ret += dvbTInputString;
            ret += servicesString;
            ret += "</m>\r";

            return ret;
        }

        /// <summary>
        /// Todas las secciones completas
        /// </summary>
        public string ToXMLTodasLasSeccionesCompletas()
        {
            // No empty check here, so the m wrapper is always written. uiStatus, standard,
            // videoAudio, dvbTInput and services are appended only when present, in that order
            // after the three base sections.
            string ret = "<m>\r";
            ret += cfg.ToXml();
            ret += modStatus.ToXmlComplete(ModuleType);
            ret += modSettings.ToXmlComplete(ModuleType);
            if (uiStatus != null) ret += uiStatus.ToXmlComplete(ModuleType);
            if (standard != null) ret += standard.ToXmlComplete();
            ret += rfOutput.ToXmlComplete(ModuleType);
            if (videoAudio != null) ret += videoAudio.ToXmlComplete(ModuleType);
            if (dvbTInput != null) ret += dvbTInput.ToXmlComplete(ModuleType);
            if (services != null) ret += services.ToXmlComplete();
            ret += "</m>\r";
            return ret;
        }

        /// <summary>
        /// Secciones básicas cfg,modStatus,modSeting, rfOutput
        /// </summary>
        public string ToXMLSeccionesBasicas()
        {
            // Holds only the sections that every builder dereferences unconditionally, and the
            // wrapper is always present.
            string ret = "<m>\r";
            ret += cfg.ToXml();
            ret += modStatus.ToXmlComplete(ModuleType);
            ret += modSettings.ToXmlComplete(ModuleType);
            ret += rfOutput.ToXmlComplete(ModuleType);
            ret += "</m>\r";
            return ret;
        }

        public byte[] ToXmlBytes()
        {
            // An empty ToXml result encodes to a zero-length array.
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
        /// Returns the field as is, so this is null when S11RfOutput.Parse returned null.
        /// </summary>
        public S11RfOutput GetRfOutput()
        {
            return rfOutput;
        }
    }
}
