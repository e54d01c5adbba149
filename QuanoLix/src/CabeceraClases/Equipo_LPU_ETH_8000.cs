/*
 * Builds the LPU ETH 8000 module from a parsed ModuleBase and writes it out as XML messages.
 * ParseEquipo fills the settings, LAN, extended and UI status sections; a parser may leave any of
 * them null. Each To method wraps its chosen sections in one <m> element, and each byte method is
 * the UTF-8 of the matching string. Only LAN goes into the changed and current-values messages.
 */
using System.Text;
using QuanoLix;
using QuanoLix.Sections;

namespace CabeceraClases
{
    /// <summary>
    /// LAN is tab 1 and UI status tab 2; the extended section is parsed but gets no tab order.
    /// </summary>
    public class Equipo_LPU_ETH_8000 : EquipoVirtual, IToXmlBytes
    {
        /// <summary>
        /// Passed to every ToXmlComplete call that takes a module type.
        /// </summary>
        private readonly ModuleTypes ModuleType = ModuleTypes.LpuEth8000;

        public S08Extended extended;
        public S09UiStatus uiStatus;
        public S29Lan lan;

        /// <summary>
        /// Private, so instances come only from ParseEquipo.
        /// </summary>
        private Equipo_LPU_ETH_8000(ModuleBase equipo) : base(equipo) { ;}
        static public Equipo_LPU_ETH_8000 ParseEquipo(ModuleBase equipo)
        {
            Equipo_LPU_ETH_8000 equip = new Equipo_LPU_ETH_8000(equipo);

            equip.modSettings = S03ModSettings.Parse(equipo);
            equip.lan = S29Lan.Parse(equipo);
            // A missing section stays null, so its tab order is set only when the section was
            // found.
            if (equip.lan != null) equip.lan.OrdenVisualizacionPestaña = 1;
            equip.extended = S08Extended.Parse(equipo);
            equip.uiStatus = S09UiStatus.Parse(equipo);
            if (equip.uiStatus != null) equip.uiStatus.OrdenVisualizacionPestaña = 2;
            return equip;
        }


        private string ToXml()
        {
            // A module parsed without a LAN section yields no XML.
            string lanXml = lan != null ? lan.ToXml() : "";
            if (lanXml == "") return "";

            string Xml = "<m>\r";

            Xml += lanXml;

            Xml += "</m>\r";

            return Xml;
        }

        /// <summary>
        /// Same shape as ToXml, but it carries every current LAN value; it is also empty when there
        /// is no LAN.
        /// </summary>
        public string ToXmlAllCurrentValues()
        {
            string lanXml = lan != null ? lan.ToXmlAllCurrentValues() : "";

            if (lanXml == "") return "";

            string Xml = "<m>\r";
            Xml += lanXml;
            Xml += "</m>\r";

            return Xml;
        }

        public string ToXMLTodasLasSeccionesCompletas()
        {
            string Xml = "<m>\r";

            // The inherited cfg and modStatus, and modSettings, are used with no null check here,
            // unlike uiStatus and lan, so all three must be set before this call.
            Xml += cfg.ToXml();
            Xml += modStatus.ToXmlComplete(ModuleType);
            Xml += modSettings.ToXmlComplete(ModuleType);
            if (uiStatus != null) Xml += uiStatus.ToXmlComplete(ModuleType);
            // LAN is optional here, as in the changed and current-values messages.
            if (lan != null) Xml += lan.ToXmlComplete();

            Xml += "</m>\r";

            return Xml;
        }

        /// <summary>
        /// Holds only configuration, status and settings, with no optional sections.
        /// </summary>
        public string ToXMLSeccionesBasicas()
        {
            string Xml = "<m>\r";

            Xml += cfg.ToXml();
            Xml += modStatus.ToXmlComplete(ModuleType);
            Xml += modSettings.ToXmlComplete(ModuleType);

            Xml += "</m>\r";

            return Xml;
        }
        /// <summary>
        /// An empty ToXml result gives an empty byte array, not an empty &lt;m&gt; element.
        /// </summary>
        public byte[] ToXmlBytes() { return System.Text.Encoding.UTF8.GetBytes(ToXml()); }
        public byte[] ToXmlAllCurrentValuesBytes() { return System.Text.Encoding.UTF8.GetBytes(ToXmlAllCurrentValues()); }
        public byte[] ToXmlAllSectionsBytes()
        { return System.Text.Encoding.UTF8.GetBytes(ToXMLTodasLasSeccionesCompletas()); }
        public byte[] ToXmlBasicSectionsBytes()
        { return System.Text.Encoding.UTF8.GetBytes(ToXMLSeccionesBasicas()); }
    }
}
