/*
 * Wraps one parsed ACM 8000 module as typed sections and writes them back as <m> blocks. A
 * ParseEquipo overload fills the section fields from the module and gives the visible ones a tab
 * order; the writers and getters then read those fields. The delta writers (ToXml,
 * ToXmlAllCurrentValues and their byte forms) skip absent sections and return nothing when every
 * piece is empty, while the complete and basic writers always emit the envelope with
 * configuration, status and settings first. Every writer dereferences rfOutput.
 */
using QuanoLix;
using QuanoLix.Classes;
using QuanoLix.Sections;

namespace CabeceraClases
{
    /// <summary>
    /// ACM
    /// </summary>
    public class Equipo_ACM_8000 : EquipoVirtual, IToXmlBytes, IS11, IS21, IS23
    {
        /// <summary>
        /// Parsed with the other sections but given no tab order.
        /// </summary>
        public S08Extended extended;
        public S09UiStatus uiStatus;
        
        
        public S11RfOutput rfOutput;
        public S15DvbcOutput dvbCOutput;
        /// <summary>
        /// ParseEquipo never leaves outputServices_21 null, because a missing section 21 is
        /// replaced by an empty S21OutputServices.
        /// </summary>
        public S21OutputServices outputServices_21;        
        public S23PsiEdit outputServices_s23;

        /// <summary>
        /// Passed to most section writers so that each can format its output for the ACM 8000;
        /// dvbCOutput's writers take no module type.
        /// </summary>
        private readonly ModuleTypes ModuleType = ModuleTypes.Acm8000;

        /// <summary>
        /// Private: instances come from ParseEquipo, which fills the section fields after the base
        /// constructor has taken the module.
        /// </summary>
        private Equipo_ACM_8000(ModuleBase equipo)
            : base(equipo)
        {
        }

        /// <summary>
        /// Tab order follows the assignments: RF output 1, DVB-C output 2, output services 3, PSI
        /// edit 4, UI status 5. Any section that parses to null leaves its field null, except
        /// section 21.
        /// </summary>
        public static Equipo_ACM_8000 ParseEquipo(ModuleBase equipo)
        {
            Equipo_ACM_8000 eq = new Equipo_ACM_8000(equipo);

            eq.modSettings = S03ModSettings.Parse(equipo);

            eq.rfOutput = S11RfOutput.Parse(equipo);
            if (eq.rfOutput != null) eq.rfOutput.OrdenVisualizacionPestaña = 1;

            eq.dvbCOutput = S15DvbcOutput.Parse(equipo);
            if (eq.dvbCOutput != null) eq.dvbCOutput.OrdenVisualizacionPestaña = 2;

            eq.outputServices_21 = S21OutputServices.Parse(equipo);
            // A missing section 21 becomes an empty S21OutputServices, so tab 3 is set on every
            // result.
            if (eq.outputServices_21 == null) eq.outputServices_21 = new S21OutputServices();
            eq.outputServices_21.OrdenVisualizacionPestaña = 3;

            eq.outputServices_s23 = S23PsiEdit.Parse(equipo);

            if (eq.outputServices_s23 != null) eq.outputServices_s23.OrdenVisualizacionPestaña = 4;


            eq.extended = S08Extended.Parse(equipo);
            eq.uiStatus = S09UiStatus.Parse(equipo);
            if(eq.uiStatus != null) eq.uiStatus.OrdenVisualizacionPestaña = 5;
            return eq;
        }

        /// <summary>
        /// Same as the single-argument overload, except that S11RfOutput.Parse also receives
        /// equipoCabecera.
        /// </summary>
        public static Equipo_ACM_8000 ParseEquipo(ModuleBase equipo, ModuleBase equipoCabecera)
        {
            Equipo_ACM_8000 eq = new Equipo_ACM_8000(equipo);

            eq.modSettings = S03ModSettings.Parse(equipo);

            eq.rfOutput = S11RfOutput.Parse(equipo, equipoCabecera);
            if (eq.rfOutput != null) eq.rfOutput.OrdenVisualizacionPestaña = 1;

            eq.dvbCOutput = S15DvbcOutput.Parse(equipo);
            if (eq.dvbCOutput != null) eq.dvbCOutput.OrdenVisualizacionPestaña = 2;

            eq.outputServices_21 = S21OutputServices.Parse(equipo);
            if (eq.outputServices_21 == null) eq.outputServices_21 = new S21OutputServices();
            eq.outputServices_21.OrdenVisualizacionPestaña = 3;

            eq.outputServices_s23 = S23PsiEdit.Parse(equipo);

            if (eq.outputServices_s23 != null) eq.outputServices_s23.OrdenVisualizacionPestaña = 4;


            eq.extended = S08Extended.Parse(equipo);
            eq.uiStatus = S09UiStatus.Parse(equipo);
            if (eq.uiStatus != null) eq.uiStatus.OrdenVisualizacionPestaña = 5;
            return eq;
        }


        private string ToXml()
        {
            // rfOutput is used without a null check here, so it must have parsed.
            string contenido = rfOutput.ToXml(ModuleType);
            string contenido2 = dvbCOutput != null ? dvbCOutput.ToXml() : "";

            string contenido3 = "";
            if (outputServices_21 != null) contenido3 = outputServices_21.ToXml(ModuleType);

            string contenido4 = outputServices_s23 != null ? outputServices_s23.ToXml(ModuleType) : "";

            // Example: rfOutput gives "", dvbCOutput is null, outputServices_21 gives "X" and
            // outputServices_s23 is null, so the result is "<m>\rX</m>\r"; when all four are empty
            // the module is left out entirely as "".
            if (contenido == "" && contenido2 == "" && contenido3 == "" && contenido4 == "") return "";
            else
            {
                string datos = "<m>\r";
                datos += contenido;
                datos += contenido2;
                datos += contenido3;
                datos += contenido4;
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
            string contenido2 = dvbCOutput != null ? dvbCOutput.ToXmlAllCurrentValues() : "";

            string contenido3 = "";
            if (outputServices_21 != null) contenido3 = outputServices_21.ToXmlAllCurrentValues(ModuleType);

            string contenido4 = outputServices_s23 != null ? outputServices_s23.ToXmlAllCurrentValues(ModuleType) : "";

            if (contenido == "" && contenido2 == "" && contenido3 == "" && contenido4 == "") return "";
            else
            {
                string datos = "<m>\r";
                datos += contenido;
                datos += contenido2;
                datos += contenido3;
                datos += contenido4;
                datos += "</m>\r";
                return datos;
            }

        }

        /// <summary>
        /// Always wraps the module, even if every section is empty. cfg, modStatus and modSettings
        /// are written without checks, then the optional sections; UI status comes before the RF
        /// output here, although its tab order is 5.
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

            if (dvbCOutput != null)
                datos += dvbCOutput.ToXmlComplete();

            if (outputServices_21 != null)
                datos += outputServices_21.ToXmlComplete(ModuleType);

            if (outputServices_s23 != null)
                datos += outputServices_s23.ToXmlComplete(ModuleType);

            datos += "</m>\r";

            return datos;
        }

        /// <summary>
        /// Writes only configuration, status, settings and RF output; UI status, DVB-C, output
        /// services and PSI edit are left out.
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

        /// <summary>
        /// Byte form of ToXml, built with a ByteBuffer rather than by encoding the string. Null and
        /// zero-length pieces are skipped one by one, and if all four are empty nothing is
        /// appended, so the result is the Bytes of an empty buffer.
        /// </summary>
        public byte[] ToXmlBytes()
        {
            byte[] contenido = rfOutput.ToXmlBytes(ModuleType);
            byte[] contenido2 = dvbCOutput != null ? dvbCOutput.ToXmlBytes() : new byte[0];

            byte[] contenido3 = new byte[0];
            if (outputServices_21 != null) contenido3 = outputServices_21.ToXmlBytes(ModuleType);

            byte[] contenido4 = outputServices_s23 != null ? outputServices_s23.ToXmlBytes(ModuleType) : new byte[0];

            ByteBuffer datos = new ByteBuffer();
            // && binds tighter than ||, so each pair reads as "present and non-empty".
            if (contenido != null && contenido.Length != 0 || contenido2 != null && contenido2.Length != 0 ||
                contenido3 != null && contenido3.Length != 0 || contenido4 != null && contenido4.Length != 0)
            {
                datos.Append("<m>\r");
                if (contenido != null && contenido.Length != 0) datos.Append(contenido);
                if (contenido2 != null && contenido2.Length != 0) datos.Append(contenido2);
                if (contenido3 != null && contenido3.Length != 0) datos.Append(contenido3);
                if (contenido4 != null && contenido4.Length != 0) datos.Append(contenido4);
                datos.Append("</m>\r");
            }
            return datos.Bytes;
        }

        /// <summary>
        /// Byte form of ToXmlAllCurrentValues, with the same skip and envelope rules as ToXmlBytes.
        /// </summary>
        public byte[] ToXmlAllCurrentValuesBytes()
        {
            byte[] contenido = rfOutput.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] contenido2 = dvbCOutput != null ? dvbCOutput.ToXmlAllCurrentValuesBytes() : new byte[0];

            byte[] contenido3 = new byte[0];
            if (outputServices_21 != null) contenido3 = outputServices_21.ToXmlAllCurrentValuesBytes(ModuleType);

            byte[] contenido4 = outputServices_s23 != null ? outputServices_s23.ToXmlAllCurrentValuesBytes(ModuleType) : new byte[0];

            ByteBuffer datos = new ByteBuffer();
            if (contenido != null && contenido.Length != 0 || contenido2 != null && contenido2.Length != 0 ||
                contenido3 != null && contenido3.Length != 0 || contenido4 != null && contenido4.Length != 0)
            {
                datos.Append("<m>\r");
                if (contenido != null && contenido.Length != 0) datos.Append(contenido);
                if (contenido2 != null && contenido2.Length != 0) datos.Append(contenido2);
                if (contenido3 != null && contenido3.Length != 0) datos.Append(contenido3);
                if (contenido4 != null && contenido4.Length != 0) datos.Append(contenido4);
                datos.Append("</m>\r");
            }
            return datos.Bytes;
        }

        /// <summary>
        /// Byte form of ToXMLTodasLasSeccionesCompletas, with the same section order; the envelope
        /// is always written.
        /// </summary>
        public byte[] ToXmlAllSectionsBytes()
        {
            var datos = new ByteBuffer();

            datos.Append("<m>\r");

            datos.Append(cfg.ToXmlBytes());
            datos.Append(modStatus.ToXmlCompleteBytes(ModuleType));
            datos.Append(modSettings.ToXmlCompleteBytes(ModuleType));

            if (uiStatus != null)
                datos.Append(uiStatus.ToXmlCompleteBytes(ModuleType));

            datos.Append(rfOutput.ToXmlCompleteBytes(ModuleType));

            if (dvbCOutput != null)
                datos.Append(dvbCOutput.ToXmlCompleteBytes());

            if (outputServices_21 != null)
                datos.Append(outputServices_21.ToXmlCompleteBytes(ModuleType));

            if (outputServices_s23 != null)
                datos.Append(outputServices_s23.ToXmlCompleteBytes(ModuleType));

            datos.Append("</m>\r");

            return datos.Bytes;
        }

        /// <summary>
        /// Byte form of ToXMLSeccionesBasicas, limited to configuration, status, settings and RF
        /// output.
        /// </summary>
        public byte[] ToXmlBasicSectionsBytes()
        {
            var datos = new ByteBuffer();

            datos.Append("<m>\r");

            datos.Append(cfg.ToXmlBytes());
            datos.Append(modStatus.ToXmlCompleteBytes(ModuleType));
            datos.Append(modSettings.ToXmlCompleteBytes(ModuleType));
            datos.Append(rfOutput.ToXmlCompleteBytes(ModuleType));

            datos.Append("</m>\r");

            return datos.Bytes;
        }

        /// <summary>
        /// Returns the field as it is, which is null when S11RfOutput.Parse returned null.
        /// </summary>
        public S11RfOutput GetRfOutput()
        {
            return this.rfOutput;
        }

        public S21OutputServices GetOutputServices()
        {
            return this.outputServices_21;
        }

        /// <summary>
        /// Null when S23PsiEdit.Parse returned null during parsing.
        /// </summary>
        public S23PsiEdit GetPsiEdit()
        {
            return this.outputServices_s23;
        }
    }
}
