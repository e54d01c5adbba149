/*
 * Represents a Ttt8000 module: on top of the shared sections it holds S08, S09, S11, S16, S18, S21
 * and S23, parsed from the same ModuleBase. Each section that is present gets an
 * OrdenVisualizacionPestaña number. ParseEquipo is the only way to build an instance, and it must
 * run before any serialiser because those read the fields. Output comes in four modes, each as a
 * string and as bytes: changed values only, all current values, every section in full, and a basic
 * subset. Each frame is wrapped in "<m>\r" … "</m>\r" and always passes the fixed ModuleType.
 */
using QuanoLix;

namespace CabeceraClases
{
    /// <summary>
    /// The constructor is private, so instances come only from the two ParseEquipo overloads. Those
    /// overloads run the base constructor first, which fills cfg, comstat and modStatus.
    /// </summary>
    public class Equipo_TTT_8000 : EquipoVirtual, IToXmlBytes, IS11, IS21, IS23
    {
        #region Definicion
        public QuanoLix.Sections.S08Extended extended = null;
        public QuanoLix.Sections.S09UiStatus uiStatus = null;
        public QuanoLix.Sections.S11RfOutput rfOutput = null;
        public QuanoLix.Sections.S16DvbtOutput dvbTOutput = null;
        public QuanoLix.Sections.S18DvbtInput dvbTInput = null;
        /// <summary>
        /// ParseEquipo never leaves this field null, because it substitutes an empty instance when
        /// section 21 cannot be parsed.
        /// </summary>
        public QuanoLix.Sections.S21OutputServices outputServices_21 = null;
        public QuanoLix.Sections.S23PsiEdit outputServices_s23 = null;

        /// <summary>
        /// Type passed to the section serialisers that take a module type.
        /// </summary>
        private readonly ModuleTypes ModuleType = QuanoLix.ModuleTypes.Ttt8000;
        #endregion

        #region Constructores y conversores
        private Equipo_TTT_8000(ModuleBase equipo) : base(equipo)
        {
        }
        /// <summary>
        /// Steps run in a fixed sequence: settings first, then each extra section. Each section
        /// gets its OrdenVisualizacionPestaña only if its Parse returned non-null. The resulting
        /// numbers are dvbTInput 1, rfOutput 2, dvbTOutput 3, outputServices_21 4,
        /// outputServices_s23 5 and uiStatus 6. extended is parsed but gets no number.
        /// </summary>
        public static Equipo_TTT_8000 ParseEquipo(ModuleBase equipo)
        {
            Equipo_TTT_8000 ret = new Equipo_TTT_8000(equipo);

            ret.modSettings = QuanoLix.Sections.S03ModSettings.Parse(equipo);
            ret.rfOutput = QuanoLix.Sections.S11RfOutput.Parse(equipo);
            if (ret.rfOutput != null) ret.rfOutput.OrdenVisualizacionPestaña = 2;
            ret.dvbTOutput = QuanoLix.Sections.S16DvbtOutput.Parse(equipo);
            if (ret.dvbTOutput != null) ret.dvbTOutput.OrdenVisualizacionPestaña = 3;
            ret.dvbTInput = QuanoLix.Sections.S18DvbtInput.Parse(equipo); 
            if (ret.dvbTInput != null) ret.dvbTInput.OrdenVisualizacionPestaña = 1;
            ret.outputServices_21 = QuanoLix.Sections.S21OutputServices.Parse(equipo);
            // Replacing a null result with an empty S21OutputServices means the next line can set
            // its number without a check. GetOutputServices can then never return null for a
            // parsed object.
            if (ret.outputServices_21 == null)
                ret.outputServices_21 = new QuanoLix.Sections.S21OutputServices();
            ret.outputServices_21.OrdenVisualizacionPestaña = 4;
            ret.outputServices_s23 = QuanoLix.Sections.S23PsiEdit.Parse(equipo);
            if (ret.outputServices_s23 != null) ret.outputServices_s23.OrdenVisualizacionPestaña = 5;
            ret.extended = QuanoLix.Sections.S08Extended.Parse(equipo);
            ret.uiStatus = QuanoLix.Sections.S09UiStatus.Parse(equipo);
            if (ret.uiStatus != null) ret.uiStatus.OrdenVisualizacionPestaña = 6;

            return ret;
        }
        /// <summary>
        /// Matches the single-module overload step for step, except that S11RfOutput is parsed with
        /// equipoCabecera as well. Any change to one overload has to be repeated in the other to
        /// keep them in step.
        /// </summary>
        public static Equipo_TTT_8000 ParseEquipo(ModuleBase equipo, ModuleBase equipoCabecera)
        {
            Equipo_TTT_8000 ret = new Equipo_TTT_8000(equipo);

            ret.modSettings = QuanoLix.Sections.S03ModSettings.Parse(equipo);
            // This is the only line that uses the second module.
            ret.rfOutput = QuanoLix.Sections.S11RfOutput.Parse(equipo, equipoCabecera);
            if (ret.rfOutput != null) ret.rfOutput.OrdenVisualizacionPestaña = 2;
            ret.dvbTOutput = QuanoLix.Sections.S16DvbtOutput.Parse(equipo);
            if (ret.dvbTOutput != null) ret.dvbTOutput.OrdenVisualizacionPestaña = 3;
            ret.dvbTInput = QuanoLix.Sections.S18DvbtInput.Parse(equipo);
            if (ret.dvbTInput != null) ret.dvbTInput.OrdenVisualizacionPestaña = 1;
            ret.outputServices_21 = QuanoLix.Sections.S21OutputServices.Parse(equipo);
            if (ret.outputServices_21 == null)
                ret.outputServices_21 = new QuanoLix.Sections.S21OutputServices();
            ret.outputServices_21.OrdenVisualizacionPestaña = 4;
            ret.outputServices_s23 = QuanoLix.Sections.S23PsiEdit.Parse(equipo);
            if (ret.outputServices_s23 != null) ret.outputServices_s23.OrdenVisualizacionPestaña = 5;
            ret.extended = QuanoLix.Sections.S08Extended.Parse(equipo);
            ret.uiStatus = QuanoLix.Sections.S09UiStatus.Parse(equipo);
            if (ret.uiStatus != null) ret.uiStatus.OrdenVisualizacionPestaña = 6;

            return ret;
        }
        /// <summary>
        /// Builds a message with only changed values. It returns an empty string when no section
        /// changed, so no empty frame is sent. The RF output section must not be null here.
        /// </summary>
        private string ToXml()
        {
            // S16 is the only section serialised without a module type. A missing section adds ""
            // to the frame.
            string seccion11 = rfOutput.ToXml(ModuleType);
            string seccion16 = dvbTOutput != null ? dvbTOutput.ToXml() : "";
            string seccion18 = dvbTInput != null ? dvbTInput.ToXml(ModuleType) : "";
            string seccion21 = "";
            if (outputServices_21 != null)
                seccion21 = outputServices_21.ToXml(ModuleType);
            // PSI edit is serialised as ModuleType, as in the other variants.
            string seccion23 = outputServices_s23 != null ? outputServices_s23.ToXml(ModuleType) : "";

            // For example, if only dvbTInput has changed, the result is "<m>\r" + its fragment +
            // "</m>\r". Fragments always appear in the order 11, 16, 18, 21, 23, whatever their
            // display numbers.
            if (seccion11 != "" || seccion16 != "" || seccion18 != "" || seccion21 != "" || seccion23 != "")
            {
                string ret = "<m>\r";

                ret += seccion11;
                ret += seccion16;
                ret += seccion18;
                ret += seccion21;
                ret += seccion23;

                ret += "</m>\r";

                return ret;
            }
            else
                return "";
        }
        /// <summary>
        /// Has the same shape as the private ToXml but calls each section's ToXmlAllCurrentValues.
        /// It returns "" only when every section returns an empty string, and rfOutput is used
        /// without a null check.
        /// </summary>
        public string ToXmlAllCurrentValues()
        {
            string seccion11 = rfOutput.ToXmlAllCurrentValues(ModuleType);
            string seccion16 = dvbTOutput != null ? dvbTOutput.ToXmlAllCurrentValues() : "";
            string seccion18 = dvbTInput != null ? dvbTInput.ToXmlAllCurrentValues(ModuleType) : "";
            string seccion21 = "";
            if (outputServices_21 != null)
                seccion21 = outputServices_21.ToXmlAllCurrentValues(ModuleType);
            string seccion23 = outputServices_s23 != null ? outputServices_s23.ToXmlAllCurrentValues(ModuleType) : "";

            if (seccion11 != "" || seccion16 != "" || seccion18 != "" || seccion21 != "" || seccion23 != "")
            {
                string ret = "<m>\r";

                ret += seccion11;
                ret += seccion16;
                ret += seccion18;
                ret += seccion21;
                ret += seccion23;

                ret += "</m>\r";

                return ret;
            }
            else
                return "";
        }
        /// <summary>
        /// Writes every section in full in this order: cfg, modStatus, modSettings, uiStatus,
        /// rfOutput, 16, 18, 21, 23. comstat and extended are not written. cfg, modStatus,
        /// modSettings and rfOutput are used without null checks, so ParseEquipo must have filled
        /// them. The wrapper is always written, even if optional sections are missing.
        /// </summary>
        public string ToXMLTodasLasSeccionesCompletas()
        {
            string ret = "<m>\r";

            ret += cfg.ToXml();
            ret += modStatus.ToXmlComplete(ModuleType);
            ret += modSettings.ToXmlComplete(ModuleType);
            if (uiStatus != null) ret += uiStatus.ToXmlComplete(ModuleType);
            // RF output is serialised as ModuleType, as in ToXmlAllSectionsBytes.
            ret += rfOutput.ToXmlComplete(ModuleType);
            if (dvbTOutput != null) ret += dvbTOutput.ToXmlComplete();
            if (dvbTInput != null) ret += dvbTInput.ToXmlComplete(ModuleType);
            if (outputServices_21 != null) ret += outputServices_21.ToXmlComplete(ModuleType);
            if (outputServices_s23 != null) ret += outputServices_s23.ToXmlComplete(ModuleType);
            ret += "</m>\r";

            return ret;
        }
        /// <summary>
        /// Writes only the four sections that have no null check, cfg, modStatus, modSettings and
        /// rfOutput, in the same order as the full dump.
        /// </summary>
        public string ToXMLSeccionesBasicas()
        {
            string ret = "<m>\r";

            ret += cfg.ToXml();
            ret += modStatus.ToXmlComplete(ModuleType);
            ret += modSettings.ToXmlComplete(ModuleType);
            ret += rfOutput.ToXmlComplete(ModuleType);
            
            ret += "</m>\r";

            return ret;
        }
        #region ToXmlBytes
        /// <summary>
        /// Byte form of the changed-only frame. A section that is missing, or whose array is null
        /// or zero-length, counts as unchanged and is not appended.
        /// </summary>
        public byte[] ToXmlBytes()
        {
            byte[] seccion11 = rfOutput.ToXmlBytes(ModuleType);
            byte[] seccion16 = dvbTOutput != null ? dvbTOutput.ToXmlBytes() : new byte[0];
            byte[] seccion18 = dvbTInput != null ? dvbTInput.ToXmlBytes(ModuleType) : new byte[0];
            byte[] seccion21 = new byte[0];
            if (outputServices_21 != null)
                seccion21 = outputServices_21.ToXmlBytes(ModuleType);
            byte[] seccion23 = outputServices_s23 != null ? outputServices_s23.ToXmlBytes(ModuleType) : new byte[0];

            // If no section has bytes, nothing is ever appended to this buffer. The method then
            // returns the Bytes of an untouched buffer instead of a framed message.
            QuanoLix.Classes.ByteBuffer ret = new QuanoLix.Classes.ByteBuffer();

            // The same null-or-empty test is then repeated for each section before appending. An
            // empty frame is never written, and a null array is never passed to Append.
            if ((seccion11 != null && seccion11.Length > 0) || (seccion16 != null && seccion16.Length > 0) || (seccion18 != null && seccion18.Length > 0) || (seccion21 != null && seccion21.Length > 0) || (seccion23 != null && seccion23.Length > 0))
            {
                ret.Append("<m>\r");

                if (seccion11 != null && seccion11.Length > 0)
                    ret.Append(seccion11);
                if (seccion16 != null && seccion16.Length > 0)
                    ret.Append(seccion16);
                if (seccion18 != null && seccion18.Length > 0)
                    ret.Append(seccion18);
                if (seccion21 != null && seccion21.Length > 0)
                    ret.Append(seccion21);
                if (seccion23 != null && seccion23.Length > 0)
                    ret.Append(seccion23);

                ret.Append("</m>\r");
            }

            return ret.Bytes;
        }
        /// <summary>
        /// Byte form of ToXmlAllCurrentValues, with the same skip rules and the same empty-buffer
        /// result as ToXmlBytes.
        /// </summary>
        public byte[] ToXmlAllCurrentValuesBytes()
        {
            byte[] seccion11 = rfOutput.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] seccion16 = dvbTOutput != null ? dvbTOutput.ToXmlAllCurrentValuesBytes() : new byte[0];
            byte[] seccion18 = dvbTInput != null ? dvbTInput.ToXmlAllCurrentValuesBytes(ModuleType) : new byte[0];
            byte[] seccion21 = new byte[0];
            if (outputServices_21 != null)
                seccion21 = outputServices_21.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] seccion23 = outputServices_s23 != null ? outputServices_s23.ToXmlAllCurrentValuesBytes(ModuleType) : new byte[0];

            QuanoLix.Classes.ByteBuffer ret = new QuanoLix.Classes.ByteBuffer();

            if ((seccion11 != null && seccion11.Length > 0) || (seccion16 != null && seccion16.Length > 0) || (seccion18 != null && seccion18.Length > 0) || (seccion21 != null && seccion21.Length > 0) || (seccion23 != null && seccion23.Length > 0))
            {
                ret.Append("<m>\r");

                if (seccion11 != null && seccion11.Length > 0)
                    ret.Append(seccion11);
                if (seccion16 != null && seccion16.Length > 0)
                    ret.Append(seccion16);
                if (seccion18 != null && seccion18.Length > 0)
                    ret.Append(seccion18);
                if (seccion21 != null && seccion21.Length > 0)
                    ret.Append(seccion21);
                if (seccion23 != null && seccion23.Length > 0)
                    ret.Append(seccion23);

                ret.Append("</m>\r");
            }

            return ret.Bytes;
        }
        /// <summary>
        /// Uses the same section order and null checks as ToXMLTodasLasSeccionesCompletas. Here cfg
        /// uses ToXmlBytes and the other sections use ToXmlCompleteBytes. The arrays are appended
        /// without checking for null or zero length.
        /// </summary>
        public byte[] ToXmlAllSectionsBytes()
        {
            QuanoLix.Classes.ByteBuffer ret = new QuanoLix.Classes.ByteBuffer();

            ret.Append("<m>\r");
            ret.Append(cfg.ToXmlBytes());
            ret.Append(modStatus.ToXmlCompleteBytes(ModuleType));
            ret.Append(modSettings.ToXmlCompleteBytes(ModuleType));
            if (uiStatus != null) ret.Append(uiStatus.ToXmlCompleteBytes(ModuleType));
            ret.Append(rfOutput.ToXmlCompleteBytes(ModuleType));
            if (dvbTOutput != null) ret.Append(dvbTOutput.ToXmlCompleteBytes());
            if (dvbTInput != null) ret.Append(dvbTInput.ToXmlCompleteBytes(ModuleType));
            if (outputServices_21 != null) ret.Append(outputServices_21.ToXmlCompleteBytes(ModuleType));
            if (outputServices_s23 != null) ret.Append(outputServices_s23.ToXmlCompleteBytes(ModuleType));
            ret.Append("</m>\r");

            return ret.Bytes;
        }
        /// <summary>
        /// Byte form of ToXMLSeccionesBasicas, using the same four sections in the same order.
        /// </summary>
        public byte[] ToXmlBasicSectionsBytes()
        {
            QuanoLix.Classes.ByteBuffer ret = new QuanoLix.Classes.ByteBuffer();

            ret.Append("<m>\r");
            ret.Append(cfg.ToXmlBytes());
            ret.Append(modStatus.ToXmlCompleteBytes(ModuleType));
            ret.Append(modSettings.ToXmlCompleteBytes(ModuleType));
            ret.Append(rfOutput.ToXmlCompleteBytes(ModuleType));
            ret.Append("</m>\r");

            return ret.Bytes;
        }
        #endregion
        #endregion

        #region Metodos auxiliares
        /// <summary>
        /// Returns the field itself, so changes a caller makes to the returned section are what the
        /// later ToXml calls compare and send.
        /// </summary>
        public QuanoLix.Sections.S11RfOutput GetRfOutput()
        {
            return rfOutput;
        }
        /// <summary>
        /// This is never null after ParseEquipo, because of the empty-instance substitution.
        /// </summary>
        public QuanoLix.Sections.S21OutputServices GetOutputServices() { return outputServices_21;  }
        public QuanoLix.Sections.S23PsiEdit GetPsiEdit() { return outputServices_s23; }
        #endregion
    }
}
