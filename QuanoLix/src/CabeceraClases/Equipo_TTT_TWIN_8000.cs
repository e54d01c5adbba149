/*
 * Decodes one ModuleBase into typed configuration sections and writes them back as XML wrapped in
 * a single <m> element, either as a string or as a byte array. ParseEquipo is the only way to
 * build an instance, because the constructor is private. It fills the section fields and gives
 * each section that is present a fixed display-tab number. The serializers read those same fields.
 * The change-only and current-values forms skip absent sections and produce nothing when every
 * section is empty. The all-sections and basic forms always write the wrapper around the inherited
 * cfg, modStatus and modSettings blocks.
 */
using QuanoLix;
using Sections = QuanoLix.Sections;
using Classes = QuanoLix.Classes;

namespace CabeceraClases
{
    public class Equipo_TTT_TWIN_8000: EquipoVirtual,  IToXmlBytes, IS11, IS21, IS23
    {
        /// <summary>
        /// Module kind handed to most section serializers. The dvbTOutput serializers take no
        /// argument, so they never receive it.
        /// </summary>
        private readonly ModuleTypes ModuleType = ModuleTypes.TttTwin8000;
        public Sections.S08Extended extended;
        public Sections.S09UiStatus uiStatus;
        public Sections.S11RfOutput rfOutput;
        public Sections.S16DvbtOutput dvbTOutput;
        public Sections.S18DvbtInput dvbTInput;
        public Sections.S21OutputServices outputServices_21;
        /// <summary>
        /// Holds the S23PsiEdit section. GetPsiEdit returns this field, and every serializer except
        /// the basic ones appends it last.
        /// </summary>
        public Sections.S23PsiEdit outputServices_s23;

        /// <summary>
        /// Private, so callers must go through ParseEquipo. The base constructor receives the raw
        /// module, and every section field stays null until ParseEquipo assigns it.
        /// </summary>
        private Equipo_TTT_TWIN_8000(ModuleBase equipo) : base(equipo)
        {
        }

        /// <summary>
        /// Parses every section from the same module and gives each one that is present a constant
        /// tab position: dvbTInput 1, rfOutput 2, dvbTOutput 3, outputServices_21 4,
        /// outputServices_s23 5, uiStatus 6. Because the numbers are constants, a missing section
        /// leaves a gap. For example, without dvbTInput the tabs run from 2 to 6. The order of the
        /// Parse calls here has no effect on tab order.
        /// </summary>
        public static Equipo_TTT_TWIN_8000 ParseEquipo(ModuleBase equipo)
        {
            var equipoDecodificado = new Equipo_TTT_TWIN_8000(equipo);

            // modSettings is not declared in this class and gets no tab number. The basic and
            // all-sections serializers dereference it directly, so it must be set.
            equipoDecodificado.modSettings = Sections.S03ModSettings.Parse(equipo);
            equipoDecodificado.rfOutput = Sections.S11RfOutput.Parse(equipo);
            // When Parse yields null, the field stays null and no tab number is set. The later
            // null checks in the serializers depend on this.
            if (equipoDecodificado.rfOutput != null)    
                equipoDecodificado.rfOutput.OrdenVisualizacionPestaña = 2;

            equipoDecodificado.dvbTOutput = Sections.S16DvbtOutput.Parse(equipo);
            if (equipoDecodificado.dvbTOutput != null) 
                equipoDecodificado.dvbTOutput.OrdenVisualizacionPestaña = 3;
            
            equipoDecodificado.dvbTInput = Sections.S18DvbtInput.Parse(equipo);
            if (equipoDecodificado.dvbTInput != null) 
                equipoDecodificado.dvbTInput.OrdenVisualizacionPestaña = 1;
            
            equipoDecodificado.outputServices_21 = Sections.S21OutputServices.Parse(equipo);
            // outputServices_21 is the only section replaced by a default instance when Parse
            // yields null. After ParseEquipo it is therefore never null and always owns tab 4.
            if (equipoDecodificado.outputServices_21 == null)
                equipoDecodificado.outputServices_21 = new Sections.S21OutputServices();
            equipoDecodificado.outputServices_21.OrdenVisualizacionPestaña = 4;
            
            equipoDecodificado.outputServices_s23 = Sections.S23PsiEdit.Parse(equipo);
            if (equipoDecodificado.outputServices_s23 != null) 
                equipoDecodificado.outputServices_s23.OrdenVisualizacionPestaña = 5;
            
            // extended is parsed but receives no tab number.
            equipoDecodificado.extended = Sections.S08Extended.Parse(equipo);

            equipoDecodificado.uiStatus = Sections.S09UiStatus.Parse(equipo);
            if (equipoDecodificado.uiStatus != null) 
                equipoDecodificado.uiStatus.OrdenVisualizacionPestaña = 6;

            return equipoDecodificado;
        }

        /// <summary>
        /// Same steps and tab numbers as the single-argument overload. The only difference is that
        /// S11RfOutput.Parse also receives equipoCabecera as an extra input when decoding rfOutput.
        /// </summary>
        public static Equipo_TTT_TWIN_8000 ParseEquipo(ModuleBase equipo, ModuleBase equipoCabecera)
        {
            var equipoDecodificado = new Equipo_TTT_TWIN_8000(equipo);

            equipoDecodificado.modSettings = Sections.S03ModSettings.Parse(equipo);

            equipoDecodificado.rfOutput = Sections.S11RfOutput.Parse(equipo, equipoCabecera);
            if (equipoDecodificado.rfOutput != null)    
                equipoDecodificado.rfOutput.OrdenVisualizacionPestaña = 2;

            equipoDecodificado.dvbTOutput = Sections.S16DvbtOutput.Parse(equipo);
            if (equipoDecodificado.dvbTOutput != null) 
                equipoDecodificado.dvbTOutput.OrdenVisualizacionPestaña = 3;
            
            equipoDecodificado.dvbTInput = Sections.S18DvbtInput.Parse(equipo);
            if (equipoDecodificado.dvbTInput != null) 
                equipoDecodificado.dvbTInput.OrdenVisualizacionPestaña = 1;
            
            equipoDecodificado.outputServices_21 = Sections.S21OutputServices.Parse(equipo);
            if (equipoDecodificado.outputServices_21 == null) 
                equipoDecodificado.outputServices_21 = new Sections.S21OutputServices();
            equipoDecodificado.outputServices_21.OrdenVisualizacionPestaña = 4;
            
            equipoDecodificado.outputServices_s23 = Sections.S23PsiEdit.Parse(equipo);
            if (equipoDecodificado.outputServices_s23 != null) 
                equipoDecodificado.outputServices_s23.OrdenVisualizacionPestaña = 5;
            
            equipoDecodificado.extended = Sections.S08Extended.Parse(equipo);

            equipoDecodificado.uiStatus = Sections.S09UiStatus.Parse(equipo);
            if (equipoDecodificado.uiStatus != null) 
                equipoDecodificado.uiStatus.OrdenVisualizacionPestaña = 6;

            return equipoDecodificado;
        }

        /// <summary>
        /// Builds change-only XML. Each section that is present contributes its own ToXml text, and
        /// each absent one contributes "". The pieces go inside one &lt;m&gt; wrapper terminated by
        /// \r. Example: if only dvbTInput yields text T, the result is "&lt;m&gt;\r" + T +
        /// "&lt;/m&gt;\r".
        /// </summary>
        private string ToXml()
        {
            // rfOutput is dereferenced without a null check. If it did not parse, this throws.
            string sRfOutput = rfOutput.ToXml(ModuleType);
            string sDvbOutput = "";
            if (dvbTOutput != null)
                sDvbOutput = dvbTOutput.ToXml();
            string sDvbInput = "";
            if (dvbTInput != null)
                sDvbInput = dvbTInput.ToXml(ModuleType);

            string sOutput = "";
            if (outputServices_21 != null)
                sOutput = outputServices_21.ToXml(ModuleType);

            string sPsiEdit = "";
            if (outputServices_s23 != null)
                sPsiEdit = outputServices_s23.ToXml(ModuleType);

            // si todo está vacio devolvemos cadena vacía
            if (sRfOutput == "" && sDvbOutput == "" && sDvbInput == "" && sOutput == "" && sPsiEdit=="")
                return "";

            // Concatenation order is fixed: RF, DVB-T output, DVB-T input, S21, S23. It does not
            // follow the tab numbers set in ParseEquipo.
            var sResultado = "<m>\r";
            // tablas de respuesta a las peticiones de equipos
            sResultado += sRfOutput;
            sResultado += sDvbOutput;
            sResultado += sDvbInput;
            sResultado += sOutput;
            sResultado += sPsiEdit;
            sResultado += "</m>\r";

            return sResultado;
        }

        /// <summary>
        /// Same assembly rules as ToXml, using each section's all-current-values text. The
        /// outputServices_21 check only matters if the public field was set to null after
        /// ParseEquipo.
        /// </summary>
        public string ToXmlAllCurrentValues()
        {
            string sRfOutput = rfOutput.ToXmlAllCurrentValues(ModuleType);
            string sDvbOutput = "";
            if (dvbTOutput != null)
                sDvbOutput = dvbTOutput.ToXmlAllCurrentValues();
            string sDvbInput = "";
            if (dvbTInput != null)
                sDvbInput = dvbTInput.ToXmlAllCurrentValues(ModuleType);

            string sOutput = "";
            if (outputServices_21 != null)
                sOutput = outputServices_21.ToXmlAllCurrentValues(ModuleType);

            string sPsiEdit = "";
            if (outputServices_s23 != null)
                sPsiEdit = outputServices_s23.ToXmlAllCurrentValues(ModuleType);

            // si todo está vacio devolvemos cadena vacía
            if (sRfOutput == "" && sDvbOutput == "" && sDvbInput == "" && sOutput == "" && sPsiEdit == "")
                return "";

            var sResultado = "<m>\r";
            // tablas de respuesta a las peticiones de equipos
            sResultado += sRfOutput;
            sResultado += sDvbOutput;
            sResultado += sDvbInput;
            sResultado += sOutput;
            sResultado += sPsiEdit;
            sResultado += "</m>\r";

            return sResultado;
        }

        /// <summary>
        /// Full dump. Unlike the change-only forms, it always writes the &lt;m&gt; wrapper, even
        /// when every block is empty. It prepends the cfg, modStatus and modSettings blocks, which
        /// are dereferenced directly and must be non-null, just like rfOutput. uiStatus is included
        /// here, but not in the change-only or basic forms.
        /// </summary>
        public string ToXMLTodasLasSeccionesCompletas()
        {
            var sResultado = "<m>\r";
            // Configuracion
            sResultado += cfg.ToXml();
            // Estado
            sResultado += modStatus.ToXmlComplete(ModuleType);
            // Configuración
            sResultado += modSettings.ToXmlComplete(ModuleType);
            // EstadoUI
            if (uiStatus != null)
                sResultado += uiStatus.ToXmlComplete(ModuleType);
            // Modulador RF
            sResultado += rfOutput.ToXmlComplete(ModuleType);
            if (dvbTOutput != null)
                sResultado += dvbTOutput.ToXmlComplete();
            if (dvbTInput != null)
                sResultado += dvbTInput.ToXmlComplete(ModuleType);
            if (outputServices_21 != null)
                sResultado += outputServices_21.ToXmlComplete(ModuleType);
            if (outputServices_s23 != null)
                sResultado += outputServices_s23.ToXmlComplete(ModuleType);
            // definicion mensaje xml
            sResultado += "</m>\r";

            return sResultado;
        }

        /// <summary>
        /// Minimal dump of four blocks in a fixed order: cfg, modStatus, modSettings and rfOutput.
        /// None of them is null-checked. ParseEquipo sets modSettings and rfOutput, but cfg and
        /// modStatus are not assigned in this class.
        /// </summary>
        public string ToXMLSeccionesBasicas()
        {
            var sResultado = "<m>\r";
            // Configuracion
            sResultado += cfg.ToXml();
            // Estado
            sResultado += modStatus.ToXmlComplete(ModuleType);
            // Configuración
            sResultado += modSettings.ToXmlComplete(ModuleType);
            // Modulador RF
            sResultado += rfOutput.ToXmlComplete(ModuleType);
            // definicion mensaje xml
            sResultado += "</m>\r";

            return sResultado;
        }

        /// <summary>
        /// Byte counterpart of ToXml, built in a ByteBuffer. Each absent section starts as a
        /// zero-length array. A fragment is appended only when it is both non-null and non-empty,
        /// so a null returned by a section serializer is treated the same as an empty one.
        /// </summary>
        public byte[] ToXmlBytes()
        {
            byte[] rfOutputBytes               = rfOutput.ToXmlBytes(ModuleType);
            byte[] dvbTOutputBytes             = new byte[0];
            if (dvbTOutput != null)
                dvbTOutputBytes                = dvbTOutput.ToXmlBytes();
            byte[] dvbTInputBytes              = new byte[0];
            if (dvbTInput != null)
                dvbTInputBytes                 = dvbTInput.ToXmlBytes(ModuleType);
            byte[] outputServices21Bytes       = new byte[0];
            if (outputServices_21 != null)
                outputServices21Bytes          = outputServices_21.ToXmlBytes(ModuleType);
            byte[] outputServicesS23Bytes      = new byte[0];
            if (outputServices_s23 != null)
                outputServicesS23Bytes         = outputServices_s23.ToXmlBytes(ModuleType);

            // The wrapper is written only when at least one fragment has data. If all five are
            // empty, the buffer's bytes are returned with nothing appended, not even "<m>\r".
            var fragmentos = new Classes.ByteBuffer();
            if (((rfOutputBytes != null && rfOutputBytes.Length > 0) ||
                 (dvbTOutputBytes != null && dvbTOutputBytes.Length > 0) ||
                 (dvbTInputBytes != null && dvbTInputBytes.Length > 0) ||
                 (outputServices21Bytes != null && outputServices21Bytes.Length > 0) ||
                 (outputServicesS23Bytes != null && outputServicesS23Bytes.Length > 0)))
            {
                fragmentos.Append("<m>\r");
                if (rfOutputBytes != null && rfOutputBytes.Length > 0)
                    fragmentos.Append(rfOutputBytes);
                if (dvbTOutputBytes != null && dvbTOutputBytes.Length > 0)
                    fragmentos.Append(dvbTOutputBytes);
                if (dvbTInputBytes != null && dvbTInputBytes.Length > 0)
                    fragmentos.Append(dvbTInputBytes);
                if (outputServices21Bytes != null && outputServices21Bytes.Length > 0)
                    fragmentos.Append(outputServices21Bytes);
                if (outputServicesS23Bytes != null && outputServicesS23Bytes.Length > 0)
                    fragmentos.Append(outputServicesS23Bytes);
                fragmentos.Append("</m>\r");
            }

            return fragmentos.Bytes;
        }
        /// <summary>
        /// Same assembly as ToXmlBytes, but each section supplies its all-current-values bytes.
        /// Fragment order is RF, DVB-T output, DVB-T input, S21, S23, matching the string form.
        /// </summary>
        public byte[] ToXmlAllCurrentValuesBytes()
        {
            byte[] rfOutputBytes              = rfOutput.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] dvbTOutputBytes            = new byte[0];
            if (dvbTOutput != null)
                dvbTOutputBytes               = dvbTOutput.ToXmlAllCurrentValuesBytes();
            byte[] dvbTInputBytes             = new byte[0];
            if (dvbTInput != null)
                dvbTInputBytes                = dvbTInput.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] outputServices21Bytes      = new byte[0];
            if (outputServices_21 != null)
                outputServices21Bytes         = outputServices_21.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] outputServicesS23Bytes      = new byte[0];
            if (outputServices_s23 != null)
                outputServicesS23Bytes         = outputServices_s23.ToXmlAllCurrentValuesBytes(ModuleType);

            var fragmentos = new Classes.ByteBuffer();
            if (((rfOutputBytes != null && rfOutputBytes.Length > 0) ||
                 (dvbTOutputBytes != null && dvbTOutputBytes.Length > 0) ||
                 (dvbTInputBytes != null && dvbTInputBytes.Length > 0) ||
                 (outputServices21Bytes != null && outputServices21Bytes.Length > 0) ||
                 (outputServicesS23Bytes != null && outputServicesS23Bytes.Length > 0)))
            {
                fragmentos.Append("<m>\r");
                if (rfOutputBytes != null && rfOutputBytes.Length > 0)
                    fragmentos.Append(rfOutputBytes);
                if (dvbTOutputBytes != null && dvbTOutputBytes.Length > 0)
                    fragmentos.Append(dvbTOutputBytes);
                if (dvbTInputBytes != null && dvbTInputBytes.Length > 0)
                    fragmentos.Append(dvbTInputBytes);
                if (outputServices21Bytes != null && outputServices21Bytes.Length > 0)
                    fragmentos.Append(outputServices21Bytes);
                if (outputServicesS23Bytes != null && outputServicesS23Bytes.Length > 0)
                    fragmentos.Append(outputServicesS23Bytes);
                fragmentos.Append("</m>\r");
            }

            return fragmentos.Bytes;
        }

        /// <summary>
        /// Byte counterpart of ToXMLTodasLasSeccionesCompletas, with the same block order and the
        /// same optional sections. The wrapper is always appended, so the result always starts with
        /// "&lt;m&gt;\r".
        /// </summary>
        public byte[] ToXmlAllSectionsBytes()
        {
            var fragmentos = new Classes.ByteBuffer();
            // Configuracion
            fragmentos.Append("<m>\r");
            fragmentos.Append(cfg.ToXmlBytes());
            // Estado
            fragmentos.Append(modStatus.ToXmlCompleteBytes(ModuleType));
            // Configuración
            fragmentos.Append(modSettings.ToXmlCompleteBytes(ModuleType));
            // EstadoUI
            if (uiStatus != null)
                fragmentos.Append(uiStatus.ToXmlCompleteBytes(ModuleType));
            // Modulador RF
            fragmentos.Append(rfOutput.ToXmlCompleteBytes(ModuleType));
            if (dvbTOutput != null)
                fragmentos.Append(dvbTOutput.ToXmlCompleteBytes());
            if (dvbTInput != null)
                fragmentos.Append(dvbTInput.ToXmlCompleteBytes(ModuleType));
            if (outputServices_21 != null)
                fragmentos.Append(outputServices_21.ToXmlCompleteBytes(ModuleType));
            if (outputServices_s23 != null)
                fragmentos.Append(outputServices_s23.ToXmlCompleteBytes(ModuleType));
            // definicion mensaje xml
            fragmentos.Append("</m>\r");

            return fragmentos.Bytes;
        }

        /// <summary>
        /// Byte counterpart of ToXMLSeccionesBasicas. The same four blocks must be non-null, in the
        /// same order.
        /// </summary>
        public byte[] ToXmlBasicSectionsBytes()
        {
            var fragmentos = new Classes.ByteBuffer();
            // Configuracion
            fragmentos.Append("<m>\r");
            fragmentos.Append(cfg.ToXmlBytes());
            // Estado
            fragmentos.Append(modStatus.ToXmlCompleteBytes(ModuleType));
            // Configuración
            fragmentos.Append(modSettings.ToXmlCompleteBytes(ModuleType));
            // Modulador RF
            fragmentos.Append(rfOutput.ToXmlCompleteBytes(ModuleType));
            // definicion mensaje xml
            fragmentos.Append("</m>\r");

            return fragmentos.Bytes;
        }

        /// <summary>
        /// Returns the field itself, not a copy of its contents, so changes made through the
        /// returned object show up in later serializer output.
        /// </summary>
        public Sections.S11RfOutput GetRfOutput()
        {
            return rfOutput;
        }

        /// <summary>
        /// Never null after ParseEquipo, because a missing S21 section is replaced by a default
        /// instance.
        /// </summary>
        public Sections.S21OutputServices GetOutputServices()
        {
            return outputServices_21;
        }

        /// <summary>
        /// Null whenever S23PsiEdit.Parse yielded null during ParseEquipo.
        /// </summary>
        public Sections.S23PsiEdit GetPsiEdit()
        {
            return outputServices_s23;
        }
    }
}
