/*
 * Turns one module read as ModuleBase into a device object holding eight typed section fields plus
 * modSettings, and serializes a subset of them to XML as strings or bytes. ParseEquipo fills every
 * field from the same module and gives the tabbed sections their display positions.
 * outputServices_21 is the one section forced to be non-null. The string builders join section
 * strings inside an m element. The byte builders assemble each section's own byte output in a
 * ByteBuffer instead of encoding the strings, so the two paths are kept in step only by repeating
 * the same order and rules. Three getters expose rfOutput, outputServices_21 and
 * outputServices_s23 to callers.
 */
using System.Linq;
using QuanoLix;
using QuanoLix.Sections;
using QuanoLix.Classes;

namespace CabeceraClases
{
    /// <summary>
    /// Section fields are public and can be replaced after parsing. Every serializer null-checks
    /// each section except cfg, modStatus, modSettings and rfOutput, which must be set before any
    /// XML is built.
    /// </summary>
    public class Equipo_TTT_CI_8000 : EquipoVirtual, IToXmlBytes, IS11, IS21, IS23
    {
        public S08Extended extended;
        public S09UiStatus uiStatus;
        public S11RfOutput rfOutput;
        public S16DvbtOutput dvbTOutput;
        public S18DvbtInput dvbTInput;
        public S21OutputServices outputServices_21;
        public S23PsiEdit outputServices_s23;
        public S25Cam cam;

        /// <summary>
        /// Passed to the section serializers that take a module type; dvbTOutput and cfg are
        /// serialized without it.
        /// </summary>
        readonly ModuleTypes ModuleType = ModuleTypes.TttCi8000;

        /// <summary>
        /// Private, so instances come only from the ParseEquipo overloads.
        /// </summary>
        private Equipo_TTT_CI_8000(ModuleBase equipo) : base(equipo)
        {
        }

        /// <summary>
        /// Tab positions are dvbTInput 1, rfOutput 2, dvbTOutput 3, outputServices_21 4,
        /// outputServices_s23 5, cam 6 and uiStatus 7; modSettings and extended get none. The other
        /// sections stay null when their Parse returns null.
        /// </summary>
        public static Equipo_TTT_CI_8000 ParseEquipo(ModuleBase equipo)
        {
            Equipo_TTT_CI_8000 equipo_TTT_CI_8000 = new Equipo_TTT_CI_8000(equipo);
            equipo_TTT_CI_8000.modSettings = S03ModSettings.Parse(equipo);

            equipo_TTT_CI_8000.rfOutput = S11RfOutput.Parse(equipo);
            if (equipo_TTT_CI_8000.rfOutput != null) equipo_TTT_CI_8000.rfOutput.OrdenVisualizacionPestaña = 2;

            equipo_TTT_CI_8000.dvbTOutput = S16DvbtOutput.Parse(equipo);
            if (equipo_TTT_CI_8000.dvbTOutput != null) equipo_TTT_CI_8000.dvbTOutput.OrdenVisualizacionPestaña = 3;

            equipo_TTT_CI_8000.dvbTInput = S18DvbtInput.Parse(equipo);
            if (equipo_TTT_CI_8000.dvbTInput != null) equipo_TTT_CI_8000.dvbTInput.OrdenVisualizacionPestaña = 1;

            equipo_TTT_CI_8000.outputServices_21 = S21OutputServices.Parse(equipo);
            // A failed parse is replaced by a default S21OutputServices, so position 4 is set
            // without a check. It also means GetOutputServices never returns null for an instance
            // built here.
            if (equipo_TTT_CI_8000.outputServices_21 == null) equipo_TTT_CI_8000.outputServices_21 = new S21OutputServices();
            equipo_TTT_CI_8000.outputServices_21.OrdenVisualizacionPestaña = 4;

            equipo_TTT_CI_8000.outputServices_s23 = S23PsiEdit.Parse(equipo);
            if (equipo_TTT_CI_8000.outputServices_s23 != null) equipo_TTT_CI_8000.outputServices_s23.OrdenVisualizacionPestaña = 5;

            equipo_TTT_CI_8000.cam = S25Cam.Parse(equipo);
            if (equipo_TTT_CI_8000.cam != null) equipo_TTT_CI_8000.cam.OrdenVisualizacionPestaña = 6;

            // extended is parsed after the tabbed sections and takes no display position.
            equipo_TTT_CI_8000.extended = S08Extended.Parse(equipo);
            equipo_TTT_CI_8000.uiStatus = S09UiStatus.Parse(equipo);
            if (equipo_TTT_CI_8000.uiStatus != null) equipo_TTT_CI_8000.uiStatus.OrdenVisualizacionPestaña = 7;

            return equipo_TTT_CI_8000;
        }

        /// <summary>
        /// Identical to the single-argument overload, except that rfOutput also receives
        /// equipoCabecera.
        /// </summary>
        public static Equipo_TTT_CI_8000 ParseEquipo(ModuleBase equipo, ModuleBase equipoCabecera)
        {
            Equipo_TTT_CI_8000 equipo_TTT_CI_8000 = new Equipo_TTT_CI_8000(equipo);
            equipo_TTT_CI_8000.modSettings = S03ModSettings.Parse(equipo);

            equipo_TTT_CI_8000.rfOutput = S11RfOutput.Parse(equipo, equipoCabecera);
            if (equipo_TTT_CI_8000.rfOutput != null) equipo_TTT_CI_8000.rfOutput.OrdenVisualizacionPestaña = 2;
            equipo_TTT_CI_8000.dvbTOutput = S16DvbtOutput.Parse(equipo);
            if (equipo_TTT_CI_8000.dvbTOutput != null) equipo_TTT_CI_8000.dvbTOutput.OrdenVisualizacionPestaña = 3;
            equipo_TTT_CI_8000.dvbTInput = S18DvbtInput.Parse(equipo);
            if (equipo_TTT_CI_8000.dvbTInput != null) equipo_TTT_CI_8000.dvbTInput.OrdenVisualizacionPestaña = 1;

            equipo_TTT_CI_8000.outputServices_21 = S21OutputServices.Parse(equipo);
            if (equipo_TTT_CI_8000.outputServices_21 == null) equipo_TTT_CI_8000.outputServices_21 = new S21OutputServices();
            equipo_TTT_CI_8000.outputServices_21.OrdenVisualizacionPestaña = 4;
            equipo_TTT_CI_8000.outputServices_s23 = S23PsiEdit.Parse(equipo);
            if (equipo_TTT_CI_8000.outputServices_s23 != null) equipo_TTT_CI_8000.outputServices_s23.OrdenVisualizacionPestaña = 5;
            equipo_TTT_CI_8000.cam = S25Cam.Parse(equipo);
            if (equipo_TTT_CI_8000.cam != null) equipo_TTT_CI_8000.cam.OrdenVisualizacionPestaña = 6;

            equipo_TTT_CI_8000.extended = S08Extended.Parse(equipo);
            equipo_TTT_CI_8000.uiStatus = S09UiStatus.Parse(equipo);
            if (equipo_TTT_CI_8000.uiStatus != null) equipo_TTT_CI_8000.uiStatus.OrdenVisualizacionPestaña = 7;

            return equipo_TTT_CI_8000;
        }

        /// <summary>
        /// XML of changed values. rfOutput is dereferenced without a null check, so it must be
        /// parsed before this call.
        /// </summary>
        private string ToXml()
        {
            string rfOutputString = rfOutput.ToXml(ModuleType);
            string dvbTOutputString = dvbTOutput != null ? dvbTOutput.ToXml() : "";
            string dvbTInputString = dvbTInput != null ? dvbTInput.ToXml(ModuleType) : "";
            string outputServices21String = "";

            if (outputServices_21 != null) outputServices21String = outputServices_21.ToXml(ModuleType);

            string outputServicesString_s23 = outputServices_s23 != null ? outputServices_s23.ToXml(ModuleType) : "";

            // An all-empty result returns "". Otherwise the fragments go inside the m element in
            // the order rfOutput, dvbTOutput, dvbTInput, outputServices_21, outputServices_s23.
            // For example, with only dvbTInput giving a fragment F, the result is the opening tag
            // and CR, then F, then the closing tag and CR.
            if (rfOutputString == "" && dvbTOutputString == "" && dvbTInputString == "" && outputServices21String == "" && outputServicesString_s23 == "") return "";

            string ret = "<m>\r";
            ret += rfOutputString;
            ret += dvbTOutputString;
            ret += dvbTInputString;
            ret += outputServices21String;
            ret += outputServicesString_s23;
            ret += "</m>\r";

            return ret;
        }

        /// <summary>
        /// Mirrors ToXml using each section's ToXmlAllCurrentValues, with the same order and the
        /// same empty rule; rfOutput is again unchecked.
        /// </summary>
        public string ToXmlAllCurrentValues()
        {
            string rfOutputString = rfOutput.ToXmlAllCurrentValues(ModuleType);
            string dvbTOutputString = dvbTOutput != null ? dvbTOutput.ToXmlAllCurrentValues() : "";
            string dvbTInputString = dvbTInput != null ? dvbTInput.ToXmlAllCurrentValues(ModuleType) : "";
            string outputServices21String = "";

            if (outputServices_21 != null) outputServices21String = outputServices_21.ToXmlAllCurrentValues(ModuleType);

            string outputServicesString_s23 = outputServices_s23 != null ? outputServices_s23.ToXmlAllCurrentValues(ModuleType) : "";

            if (rfOutputString == "" && dvbTOutputString == "" && dvbTInputString == "" && outputServices21String == "" && outputServicesString_s23 == "") return "";

            string ret = "<m>\r";
            ret += rfOutputString;
            ret += dvbTOutputString;
            ret += dvbTInputString;
            ret += outputServices21String;
            ret += outputServicesString_s23;
            ret += "</m>\r";

            return ret;
        }

        /// <summary>
        /// Todas las secciones completas
        /// </summary>
        public string ToXMLTodasLasSeccionesCompletas()
        {
            // No empty check, so the wrapper is always written. The four base sections go first,
            // then uiStatus, dvbTOutput, dvbTInput and both service sections, each only when
            // non-null.
            string ret = "<m>\r";
            ret += cfg.ToXml();
            ret += modStatus.ToXmlComplete(ModuleType);
            ret += modSettings.ToXmlComplete(ModuleType);
            if (uiStatus != null) ret += uiStatus.ToXmlComplete(ModuleType);
            ret += rfOutput.ToXmlComplete(ModuleType);
            if (dvbTOutput != null) ret += dvbTOutput.ToXmlComplete();
            if (dvbTInput != null) ret += dvbTInput.ToXmlComplete(ModuleType);
            if (outputServices_21 != null) ret += outputServices_21.ToXmlComplete(ModuleType);
            if (outputServices_s23 != null) ret += outputServices_s23.ToXmlComplete(ModuleType);
            ret += "</m>\r";
            return ret;
        }

        /// <summary>
        /// Secciones básicas cfg,modStatus,modSeting, rfOutput
        /// </summary>
        public string ToXMLSeccionesBasicas()
        {
            // Holds only the sections dereferenced unconditionally by every builder; the wrapper
            // is always present.
            string ret = "<m>\r";
            ret += cfg.ToXml();
            ret += modStatus.ToXmlComplete(ModuleType);
            ret += modSettings.ToXmlComplete(ModuleType);
            ret += rfOutput.ToXmlComplete(ModuleType);
            ret += "</m>\r";
            return ret;
        }

        /// <summary>
        /// Built from each section's byte serializer rather than by encoding ToXml, so any change
        /// to the string order must be repeated here. Absent sections become zero-length arrays so
        /// the checks below treat them like sections that returned nothing.
        /// </summary>
        public byte[] ToXmlBytes()
        {
            byte[] rfOutputBytes = rfOutput.ToXmlBytes(ModuleType);
            byte[] dvbTOutputBytes = dvbTOutput != null ? dvbTOutput.ToXmlBytes() : new byte[0];
            byte[] dvbTInputBytes = dvbTInput != null ? dvbTInput.ToXmlBytes(ModuleType) : new byte[0];
            byte[] outputServices21Bytes = new byte[0];

            if (outputServices_21 != null) outputServices21Bytes = outputServices_21.ToXmlBytes(ModuleType);

            byte[] outputServicesBytes = outputServices_s23 != null ? outputServices_s23.ToXmlBytes(ModuleType) : new byte[0];

            ByteBuffer bb = new ByteBuffer();

            // A fragment counts only if it is non-null and non-empty, and the wrapper is added
            // only if at least one fragment counts. For example, if only rfOutputBytes has length
            // 10, the buffer holds the opening tag, those 10 bytes and the closing tag. If no
            // fragment counts, the untouched buffer's Bytes is returned.
            if (rfOutputBytes != null && rfOutputBytes.Length != 0
             || dvbTOutputBytes != null && dvbTOutputBytes.Length != 0
             || dvbTInputBytes != null && dvbTInputBytes.Length != 0
             || outputServices21Bytes != null && outputServices21Bytes.Length != 0
             || outputServicesBytes != null && outputServicesBytes.Length != 0)
            {
                bb.Append("<m>\r");
                if (rfOutputBytes != null && rfOutputBytes.Length != 0) bb.Append(rfOutputBytes);
                if (dvbTOutputBytes != null && dvbTOutputBytes.Length != 0) bb.Append(dvbTOutputBytes);
                if (dvbTInputBytes != null && dvbTInputBytes.Length != 0) bb.Append(dvbTInputBytes);
                if (outputServices21Bytes != null && outputServices21Bytes.Length != 0) bb.Append(outputServices21Bytes);
                if (outputServicesBytes != null && outputServicesBytes.Length != 0) bb.Append(outputServicesBytes);
                bb.Append("</m>\r");

            }
            return bb.Bytes;
        }

        public byte[] ToXmlAllCurrentValuesBytes()
        {
            // Same assembly as ToXmlBytes using the all-current-values byte serializers, with the
            // same order and the same rule for skipping empty fragments.
            byte[] rfOutputBytes = rfOutput.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] dvbTOutputBytes = dvbTOutput != null ? dvbTOutput.ToXmlAllCurrentValuesBytes() : new byte[0];
            byte[] dvbTInputBytes = dvbTInput != null ? dvbTInput.ToXmlAllCurrentValuesBytes(ModuleType) : new byte[0];
            byte[] outputServices21Bytes = new byte[0];
            if (outputServices_21 != null) outputServices21Bytes = outputServices_21.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] outputServicesBytes = outputServices_s23 != null ? outputServices_s23.ToXmlAllCurrentValuesBytes(ModuleType) : new byte[0];

            ByteBuffer bb = new ByteBuffer();

            if (rfOutputBytes != null && rfOutputBytes.Length != 0
             || dvbTOutputBytes != null && dvbTOutputBytes.Length != 0
             || dvbTInputBytes != null && dvbTInputBytes.Length != 0
             || outputServices21Bytes != null && outputServices21Bytes.Length != 0
             || outputServicesBytes != null && outputServicesBytes.Length != 0)
            {
                bb.Append("<m>\r");
                if (rfOutputBytes != null && rfOutputBytes.Length != 0) bb.Append(rfOutputBytes);
                if (dvbTOutputBytes != null && dvbTOutputBytes.Length != 0) bb.Append(dvbTOutputBytes);
                if (dvbTInputBytes != null && dvbTInputBytes.Length != 0) bb.Append(dvbTInputBytes);
                if (outputServices21Bytes != null && outputServices21Bytes.Length != 0) bb.Append(outputServices21Bytes);
                if (outputServicesBytes != null && outputServicesBytes.Length != 0) bb.Append(outputServicesBytes);
                bb.Append("</m>\r");
            }

            return bb.Bytes;
        }

        public byte[] ToXmlAllSectionsBytes()
        {
            // Always writes the wrapper plus the cfg, modStatus, modSettings and rfOutput bytes,
            // and appends the other sections only when the field is non-null. The order matches
            // ToXMLTodasLasSeccionesCompletas.
            ByteBuffer bb = new ByteBuffer();
            bb.Append("<m>\r");
            bb.Append(cfg.ToXmlBytes());
            bb.Append(modStatus.ToXmlCompleteBytes(ModuleType));
            bb.Append(modSettings.ToXmlCompleteBytes(ModuleType));
            if (uiStatus != null) bb.Append(uiStatus.ToXmlCompleteBytes(ModuleType));
            bb.Append(rfOutput.ToXmlCompleteBytes(ModuleType));
            if (dvbTOutput != null) bb.Append(dvbTOutput.ToXmlCompleteBytes());
            if (dvbTInput != null) bb.Append(dvbTInput.ToXmlCompleteBytes(ModuleType));
            if (outputServices_21 != null) bb.Append(outputServices_21.ToXmlCompleteBytes(ModuleType));
            if (outputServices_s23 != null) bb.Append(outputServices_s23.ToXmlCompleteBytes(ModuleType));
            bb.Append("</m>\r");

            return bb.Bytes;
        }

        public byte[] ToXmlBasicSectionsBytes()
        {
            // Byte counterpart of ToXMLSeccionesBasicas, in the same section order, with the
            // wrapper always present.
            ByteBuffer bb = new ByteBuffer();
            bb.Append("<m>\r");
            bb.Append(cfg.ToXmlBytes());
            bb.Append(modStatus.ToXmlCompleteBytes(ModuleType));
            bb.Append(modSettings.ToXmlCompleteBytes(ModuleType));
            bb.Append(rfOutput.ToXmlCompleteBytes(ModuleType));
            bb.Append("</m>\r");

            return bb.Bytes;
        }

        /// <summary>
        /// Returns the field as is; this is null when S11RfOutput.Parse returned null.
        /// </summary>
        public S11RfOutput GetRfOutput()
        {
            return rfOutput;
        }

        /// <summary>
        /// Non-null after ParseEquipo because of the fallback there, unless a caller later assigns
        /// null to the public field.
        /// </summary>
        public S21OutputServices GetOutputServices()
        {
            return outputServices_21;
        }

        /// <summary>
        /// Null when S23PsiEdit.Parse returned null, since no fallback is applied to this section.
        /// </summary>
        public S23PsiEdit GetPsiEdit()
        {
            return outputServices_s23;
        }
    }
}
