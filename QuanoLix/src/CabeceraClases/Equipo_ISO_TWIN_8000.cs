/*
 * Wraps a parsed IsoTwin8000 module as a virtual device that holds an RF output section and a UI
 * status section, and serialises it as XML text or UTF-8 bytes. The constructor is private, so one
 * of the two static ParseEquipo methods must build each instance. They parse module settings, RF
 * output and UI status from the same module and number the tabs with RF first and UI status
 * second. Every XML builder uses rfOutput without a null check, so the RF section must have parsed
 * to a non-null value.
 */
using System.Text;
using QuanoLix;
using QuanoLix.Sections;

namespace CabeceraClases
{
    public class Equipo_ISO_TWIN_8000 : EquipoVirtual, IToXmlBytes, IS11
    {
        /// <summary>
        /// Passed to each section serialiser that takes a module type.
        /// </summary>
        private readonly ModuleTypes ModuleType = ModuleTypes.IsoTwin8000;

        public S09UiStatus uiStatus;
        public S11RfOutput rfOutput;

        private Equipo_ISO_TWIN_8000(ModuleBase equipo) : base(equipo) { ;}
        static public Equipo_ISO_TWIN_8000 ParseEquipo(ModuleBase equipo)
        {
            Equipo_ISO_TWIN_8000 equip = new Equipo_ISO_TWIN_8000(equipo);

            equip.modSettings = S03ModSettings.Parse(equipo);
            equip.rfOutput = S11RfOutput.Parse(equipo);
            if (equip.rfOutput != null) equip.rfOutput.OrdenVisualizacionPestaña = 1;
            equip.uiStatus = S09UiStatus.Parse(equipo);
            if (equip.uiStatus != null) equip.uiStatus.OrdenVisualizacionPestaña = 2;

            return equip;
        }

        /// <summary>
        /// Same as the single-argument overload, except that equipoCabecera is also passed to the
        /// RF output parser.
        /// </summary>
        static public Equipo_ISO_TWIN_8000 ParseEquipo(ModuleBase equipo, ModuleBase equipoCabecera)
        {
            Equipo_ISO_TWIN_8000 equip = new Equipo_ISO_TWIN_8000(equipo);

            equip.modSettings = S03ModSettings.Parse(equipo);
            equip.rfOutput = S11RfOutput.Parse(equipo, equipoCabecera); 
            if (equip.rfOutput != null) equip.rfOutput.OrdenVisualizacionPestaña = 1;
            equip.uiStatus = S09UiStatus.Parse(equipo);
            if (equip.uiStatus != null) equip.uiStatus.OrdenVisualizacionPestaña = 2;

            return equip;
        }

        /// <summary>
        /// Returns an empty string instead of an empty &lt;m&gt; element when the RF section has
        /// nothing to write, so ToXmlBytes then encodes zero bytes.
        /// </summary>
        private string ToXml()
        {
            string rfO = rfOutput.ToXml(ModuleType);
            if (rfO == "") return "";

            string Xml = "<m>\r";

            Xml += rfO;

            Xml += "</m>\r";

            return Xml;
        }

        public string ToXmlAllCurrentValues() 
        {
            string rfO = rfOutput.ToXmlAllCurrentValues(ModuleType);

            if (rfO == "") return "";

            string Xml = "<m>\r";
            Xml += rfO;
            Xml += "</m>\r";

            return Xml;
        }

        /// <summary>
        /// Writes configuration, module status, module settings, UI status (only when parsed) and
        /// RF output in that order, inside one &lt;m&gt; element whose lines end with a carriage
        /// return.
        /// </summary>
        public string ToXMLTodasLasSeccionesCompletas()
        {
            string Xml = "<m>\r";

            Xml += cfg.ToXml();
            Xml += modStatus.ToXmlComplete(ModuleType);
            Xml += modSettings.ToXmlComplete(ModuleType);
            if (uiStatus != null) Xml += uiStatus.ToXmlComplete(ModuleType);

            Xml += rfOutput.ToXmlComplete(ModuleType);


            Xml += "</m>\r";

            return Xml;
        }

        /// <summary>
        /// Same as the full export but without the UI status section.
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

        public byte[] ToXmlBytes() { return System.Text.Encoding.UTF8.GetBytes(ToXml()); }
        public byte[] ToXmlAllCurrentValuesBytes() { return System.Text.Encoding.UTF8.GetBytes(ToXmlAllCurrentValues()); }
        
        public byte[] ToXmlAllSectionsBytes() 
        { return System.Text.Encoding.UTF8.GetBytes(ToXMLTodasLasSeccionesCompletas()); }
        public byte[] ToXmlBasicSectionsBytes()
        { return System.Text.Encoding.UTF8.GetBytes(ToXMLSeccionesBasicas()); }

        public S11RfOutput GetRfOutput() 
        {
            return this.rfOutput;
        }
    }
}
