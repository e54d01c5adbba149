/*
 * Wraps a parsed SacEqOl8000 module as a virtual device whose own parts are an amplifier section
 * on the first tab and a UI status section on the second. Unlike the other device builders,
 * ParseEquipo does not assign modSettings. For that reason the full and basic exports write module
 * settings only when the inherited field is non-null. The incremental exports wrap the amplifier
 * XML in one <m> element and return an empty string when there is nothing to write.
 */
using QuanoLix;
using QuanoLix.Sections;

namespace CabeceraClases
{
    public class Equipo_SAC_EqOL_8000 : EquipoVirtual, IToXmlBytes
    {
        private readonly ModuleTypes ModuleType = ModuleTypes.SacEqOl8000;

        public S09UiStatus uiStatus;
        public S24Amplifier amplifier;

        private Equipo_SAC_EqOL_8000(ModuleBase equipo) : base(equipo) { ; }
        static public Equipo_SAC_EqOL_8000 ParseEquipo(ModuleBase equipo)
        {
            Equipo_SAC_EqOL_8000 equip = new Equipo_SAC_EqOL_8000(equipo);

            equip.uiStatus = S09UiStatus.Parse(equipo);
            if (equip.uiStatus != null) equip.uiStatus.OrdenVisualizacionPestaña = 2;
            equip.amplifier = S24Amplifier.Parse(equipo);
            if (equip.amplifier != null) equip.amplifier.OrdenVisualizacionPestaña = 1;

            return equip;
        }

        private string ToXml()
        {
            // A module without the amplifier section yields no XML.
            if (amplifier == null) return "";
            string ampXml = amplifier.ToXml();
            // An amplifier with nothing to write also gives an empty string, so ToXmlBytes encodes
            // zero bytes instead of an empty <m></m> pair.
            if (ampXml == "") return "";

            string Xml = "<m>\r";

            Xml += ampXml;

            Xml += "</m>\r";

            return Xml;
        }

        public string ToXmlAllCurrentValues()
        {
            // Uses the same null and empty handling as ToXml, but over the amplifier's
            // ToXmlAllCurrentValues output.
            if (amplifier == null) return "";
            string ampXml = amplifier.ToXmlAllCurrentValues();

            if (ampXml == "") return "";

            string Xml = "<m>\r";
            Xml += ampXml;
            Xml += "</m>\r";

            return Xml;
        }

        public string ToXMLTodasLasSeccionesCompletas()
        {
            string Xml = "<m>\r";

            Xml += cfg.ToXml();
            Xml += modStatus.ToXmlComplete(ModuleType);
            if(modSettings != null) Xml += modSettings.ToXmlComplete(ModuleType);

            if (uiStatus != null) Xml += uiStatus.ToXmlComplete(ModuleType);
            if (amplifier != null) Xml += amplifier.ToXmlComplete();

            Xml += "</m>\r";

            return Xml;
        }

        /// <summary>
        /// Unlike the full export, this writes neither the UI status nor the amplifier.
        /// </summary>
        public string ToXMLSeccionesBasicas()
        {
            string Xml = "<m>\r";

            Xml += cfg.ToXml();
            Xml += modStatus.ToXmlComplete(ModuleType);
            if (modSettings != null) Xml += modSettings.ToXmlComplete(ModuleType);


            Xml += "</m>\r";

            return Xml;
        }

        public byte[] ToXmlBytes() { return System.Text.Encoding.UTF8.GetBytes(ToXml()); }
        public byte[] ToXmlAllCurrentValuesBytes() { return System.Text.Encoding.UTF8.GetBytes(ToXmlAllCurrentValues()); }
        public byte[] ToXmlAllSectionsBytes()
        { return System.Text.Encoding.UTF8.GetBytes(ToXMLTodasLasSeccionesCompletas()); }
        public byte[] ToXmlBasicSectionsBytes()
        { return System.Text.Encoding.UTF8.GetBytes(ToXMLSeccionesBasicas()); }
    }
}
