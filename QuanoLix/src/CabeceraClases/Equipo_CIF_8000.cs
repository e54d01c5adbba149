/*
 * Wraps one parsed CIF 8000 module as its RF output, RF input and UI status sections and writes
 * them back as <m> blocks. ParseEquipo fills the fields and assigns tab order; the string writers
 * then build the XML, and each byte method encodes the matching string as UTF-8. The delta writers
 * return an empty string when both RF pieces are empty, while the complete and basic writers
 * always emit the envelope. Every writer dereferences rfOutput, but rfInput and uiStatus are
 * checked for null first.
 */
using System.Text;
using QuanoLix;
using QuanoLix.Classes;
using QuanoLix.Sections;

namespace CabeceraClases
{

    /// <summary>
    /// CIF
    /// </summary>
    public class Equipo_CIF_8000 : EquipoVirtual, IToXmlBytes, IS11
    {
        public S09UiStatus uiStatus;

        public S11RfOutput rfOutput;
        public S17RfInput rfInput;
        /// <summary>
        /// Passed to the section writers so that they format their output for the CIF 8000.
        /// </summary>
        private readonly ModuleTypes ModuleType = ModuleTypes.Cif8000;

        private Equipo_CIF_8000(ModuleBase equipo)
            : base(equipo)
        {
        }

        /// <summary>
        /// RF input is parsed first but shown second: RF output gets tab 1, RF input 2 and UI
        /// status 3, and a section that parses to null leaves its field null.
        /// </summary>
        public static Equipo_CIF_8000 ParseEquipo(ModuleBase equipo)
        {
            Equipo_CIF_8000 eq = new Equipo_CIF_8000(equipo);

            eq.modSettings = S03ModSettings.Parse(equipo);

            eq.rfInput = S17RfInput.Parse(equipo);
            if (eq.rfInput != null) eq.rfInput.OrdenVisualizacionPestaña = 2;

            eq.rfOutput = S11RfOutput.Parse(equipo);
            if (eq.rfOutput != null) eq.rfOutput.OrdenVisualizacionPestaña = 1;

            eq.uiStatus = S09UiStatus.Parse(equipo);
            if(eq.uiStatus != null) eq.uiStatus.OrdenVisualizacionPestaña = 3;

            return eq;
        }

        /// <summary>
        /// Differs from the single-argument overload only in passing equipoCabecera to
        /// S11RfOutput.Parse.
        /// </summary>
        public static Equipo_CIF_8000 ParseEquipo(ModuleBase equipo, ModuleBase equipoCabecera)
        {
            Equipo_CIF_8000 eq = new Equipo_CIF_8000(equipo);

            eq.modSettings = S03ModSettings.Parse(equipo);

            eq.rfInput = S17RfInput.Parse(equipo);
            if (eq.rfInput != null) eq.rfInput.OrdenVisualizacionPestaña = 2;

            eq.rfOutput = S11RfOutput.Parse(equipo, equipoCabecera);
            if (eq.rfOutput != null) eq.rfOutput.OrdenVisualizacionPestaña = 1;

            eq.uiStatus = S09UiStatus.Parse(equipo);
            if(eq.uiStatus != null) eq.uiStatus.OrdenVisualizacionPestaña = 3;

            return eq;
        }


        /// <summary>
        /// Returns an empty string when neither RF section produced text; rfOutput must be set.
        /// </summary>
        private string ToXml()
        {
            string contenido = rfOutput.ToXml(ModuleType);
            string contenido2 = rfInput != null ? rfInput.ToXml(ModuleType) : "";

            // Example: rfOutput gives "" and rfInput is null, so "" is returned; rfOutput "A" with
            // rfInput "B" gives "<m>\rAB</m>\r".
            if (contenido == "" && contenido2 == "") return "";
            else
            {
                string datos = "<m>\r";
                datos += contenido;
                datos += contenido2;
                datos += "</m>\r";
                return datos;
            }
        }

        /// <summary>
        /// Same envelope rule as ToXml, but built from each section's full set of current values.
        /// </summary>
        public string ToXmlAllCurrentValues()
        {
            string contenido = rfOutput.ToXmlAllCurrentValues(ModuleType);
            string contenido2 = rfInput != null ? rfInput.ToXmlAllCurrentValues(ModuleType) : "";

            if (contenido == "" && contenido2 == "") return "";
            else
            {
                string datos = "<m>\r";
                datos += contenido;
                datos += contenido2;
                datos += "</m>\r";
                return datos;
            }
        }

        /// <summary>
        /// The envelope is always written: configuration, status, settings, optional UI status, RF
        /// output, then optional RF input.
        /// </summary>
        public string ToXMLTodasLasSeccionesCompletas()
        {
            string datos = "<m>\r";

            datos += cfg.ToXml();
            datos += modStatus.ToXmlComplete(ModuleType);
            datos += modSettings.ToXmlComplete(ModuleType);

            if (uiStatus != null)
                datos += uiStatus.ToXmlComplete(ModuleType);

            datos += rfOutput.ToXmlComplete(ModuleType);

            if (rfInput != null)
                datos += rfInput.ToXmlComplete(ModuleType);


            datos += "</m>\r";

            return datos;
        }

        /// <summary>
        /// Leaves out UI status and RF input, even when they were parsed.
        /// </summary>
        public string ToXMLSeccionesBasicas()
        {
            string datos = "<m>\r";

            datos += cfg.ToXml();
            datos += modStatus.ToXmlComplete(ModuleType);
            datos += modSettings.ToXmlComplete(ModuleType);
            datos += rfOutput.ToXmlComplete(ModuleType);

            datos += "</m>\r";

            return datos;
        }

        public byte[] ToXmlBytes()
        {
            // An empty ToXml result encodes to an empty array.
            return Encoding.UTF8.GetBytes(this.ToXml());
        }

        public byte[] ToXmlAllCurrentValuesBytes()
        {
            // UTF-8 encoding of the string writer, so both forms always carry the same content.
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

        public S11RfOutput GetRfOutput()
        {
            return this.rfOutput;
        }
    }
}
