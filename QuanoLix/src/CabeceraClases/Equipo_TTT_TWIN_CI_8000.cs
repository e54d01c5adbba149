/*
 * Decodes one ModuleBase into typed sections, including PID filtering and CAM sections, and writes
 * them back as XML wrapped in a single <m> element, either as strings or as byte arrays.
 * ParseEquipo is the only way to build an instance. It parses each section and numbers the present
 * ones with a running counter, so display tabs are consecutive whatever sections are missing. The
 * serializers read those fields. The change-only and current-values forms skip empty sections and
 * produce nothing when all are empty. The all-sections and basic forms always write the wrapper
 * around cfg, modStatus, modSettings and rfOutput. The non-basic byte forms include pidFiltering
 * and cam, and no string form does.
 */
using QuanoLix;
using Sections = QuanoLix.Sections;
using Classes = QuanoLix.Classes;

namespace CabeceraClases
{
    public class Equipo_TTT_TWIN_CI_8000 : EquipoVirtual, IToXmlBytes, IS11, IS21, IS23
    {
        /// <summary>
        /// Module kind handed to section serializers. The dvbTOutput serializers take no argument.
        /// </summary>
        private readonly ModuleTypes ModuleType = ModuleTypes.TttTwinCi8000;
        public Sections.S08Extended extended;
        public Sections.S09UiStatus uiStatus;
        public Sections.S11RfOutput rfOutput;
        /// <summary>
        /// PID filtering section. The non-basic byte serializers append it directly after rfOutput.
        /// ParseEquipo gives it the tab number after outputServices_21.
        /// </summary>
        public Sections.S14PidFiltering pidFiltering;
        public Sections.S16DvbtOutput dvbTOutput;
        public Sections.S18DvbtInput dvbTInput;
        public Sections.S21OutputServices outputServices_21;
        public Sections.S23PsiEdit outputServices_s23;
        /// <summary>
        /// CAM section. It is the last fragment in every byte serializer that includes it.
        /// </summary>
        public Sections.S25Cam cam;

        /// <summary>
        /// Private, so instances come only from ParseEquipo. The section fields stay null until it
        /// assigns them.
        /// </summary>
        private Equipo_TTT_TWIN_CI_8000(ModuleBase equipo) : base(equipo)
        {
        }

        /// <summary>
        /// Parses each section in turn and gives every present one the next tab number. The
        /// statement order is therefore the tab order: dvbTInput, rfOutput, dvbTOutput,
        /// outputServices_21, pidFiltering, outputServices_s23, cam, uiStatus. With all present,
        /// the tabs run 1 to 8. If dvbTInput and cam are null, rfOutput gets 1, outputServices_21
        /// gets 3 and uiStatus gets 6. Moving a Parse block renumbers the tabs.
        /// </summary>
        public static Equipo_TTT_TWIN_CI_8000 ParseEquipo(ModuleBase equipo)
        {
            var equipoDecodificado = new Equipo_TTT_TWIN_CI_8000(equipo);
            // Running tab counter. Pre-increment gives the first present section 1, and after
            // parsing the counter equals the number of sections that received a tab.
            int pestañasServicio = 0;

            equipoDecodificado.modSettings = Sections.S03ModSettings.Parse(equipo);

            equipoDecodificado.dvbTInput = Sections.S18DvbtInput.Parse(equipo);
            if (equipoDecodificado.dvbTInput != null) 
                equipoDecodificado.dvbTInput.OrdenVisualizacionPestaña = ++pestañasServicio;
            
            equipoDecodificado.rfOutput = Sections.S11RfOutput.Parse(equipo);
            if (equipoDecodificado.rfOutput != null)    
                equipoDecodificado.rfOutput.OrdenVisualizacionPestaña = ++pestañasServicio;

            equipoDecodificado.dvbTOutput = Sections.S16DvbtOutput.Parse(equipo);
            if (equipoDecodificado.dvbTOutput != null) 
                equipoDecodificado.dvbTOutput.OrdenVisualizacionPestaña = ++pestañasServicio;
            
            equipoDecodificado.outputServices_21 = Sections.S21OutputServices.Parse(equipo);
            // A missing S21 section is replaced by a default instance. outputServices_21 therefore
            // always takes a tab number and is never null after ParseEquipo.
            if (equipoDecodificado.outputServices_21 == null) 
                equipoDecodificado.outputServices_21 = new Sections.S21OutputServices();
            equipoDecodificado.outputServices_21.OrdenVisualizacionPestaña = ++pestañasServicio;
            
            equipoDecodificado.pidFiltering = Sections.S14PidFiltering.Parse(equipo);
            if (equipoDecodificado.pidFiltering != null) 
                equipoDecodificado.pidFiltering.OrdenVisualizacionPestaña = ++pestañasServicio;
            
            equipoDecodificado.outputServices_s23 = Sections.S23PsiEdit.Parse(equipo);
            if (equipoDecodificado.outputServices_s23 != null) 
                equipoDecodificado.outputServices_s23.OrdenVisualizacionPestaña = ++pestañasServicio;
            
            equipoDecodificado.cam = Sections.S25Cam.Parse(equipo);
            if (equipoDecodificado.cam != null) 
                equipoDecodificado.cam.OrdenVisualizacionPestaña = ++pestañasServicio;
            
            // extended is parsed but takes no tab number, so it does not advance the counter.
            equipoDecodificado.extended = Sections.S08Extended.Parse(equipo);

            equipoDecodificado.uiStatus = Sections.S09UiStatus.Parse(equipo);
            if (equipoDecodificado.uiStatus != null) 
                equipoDecodificado.uiStatus.OrdenVisualizacionPestaña = ++pestañasServicio;

            return equipoDecodificado;
        }

        /// <summary>
        /// Same steps and tab numbering as the single-argument overload. The only difference is
        /// that S11RfOutput.Parse also receives equipoCabecera.
        /// </summary>
        public static Equipo_TTT_TWIN_CI_8000 ParseEquipo(ModuleBase equipo, ModuleBase equipoCabecera)
        {
            var equipoDecodificado = new Equipo_TTT_TWIN_CI_8000(equipo);
            int pestañasServicio = 0;

            equipoDecodificado.modSettings = Sections.S03ModSettings.Parse(equipo);

            equipoDecodificado.dvbTInput = Sections.S18DvbtInput.Parse(equipo);
            if (equipoDecodificado.dvbTInput != null)
                equipoDecodificado.dvbTInput.OrdenVisualizacionPestaña = ++pestañasServicio;

            equipoDecodificado.rfOutput = Sections.S11RfOutput.Parse(equipo, equipoCabecera);
            if (equipoDecodificado.rfOutput != null)    
                equipoDecodificado.rfOutput.OrdenVisualizacionPestaña = ++pestañasServicio;

            equipoDecodificado.dvbTOutput = Sections.S16DvbtOutput.Parse(equipo);
            if (equipoDecodificado.dvbTOutput != null) 
                equipoDecodificado.dvbTOutput.OrdenVisualizacionPestaña = ++pestañasServicio;
            
            equipoDecodificado.outputServices_21 = Sections.S21OutputServices.Parse(equipo);
            if (equipoDecodificado.outputServices_21 == null) 
                equipoDecodificado.outputServices_21 = new Sections.S21OutputServices();
            equipoDecodificado.outputServices_21.OrdenVisualizacionPestaña = ++pestañasServicio;
            
            equipoDecodificado.pidFiltering = Sections.S14PidFiltering.Parse(equipo);
            if (equipoDecodificado.pidFiltering != null) 
                equipoDecodificado.pidFiltering.OrdenVisualizacionPestaña = ++pestañasServicio;
            
            equipoDecodificado.outputServices_s23 = Sections.S23PsiEdit.Parse(equipo);
            if (equipoDecodificado.outputServices_s23 != null) 
                equipoDecodificado.outputServices_s23.OrdenVisualizacionPestaña = ++pestañasServicio;
            
            equipoDecodificado.cam = Sections.S25Cam.Parse(equipo);
            if (equipoDecodificado.cam != null) 
                equipoDecodificado.cam.OrdenVisualizacionPestaña = ++pestañasServicio;
            
            equipoDecodificado.extended = Sections.S08Extended.Parse(equipo);

            equipoDecodificado.uiStatus = Sections.S09UiStatus.Parse(equipo);
            if (equipoDecodificado.uiStatus != null) 
                equipoDecodificado.uiStatus.OrdenVisualizacionPestaña = ++pestañasServicio;

            return equipoDecodificado;
        }

        /// <summary>
        /// Builds change-only XML from five sections: RF, DVB-T output, DVB-T input, S21 and S23,
        /// concatenated in that order inside one &lt;m&gt; wrapper. pidFiltering and cam are not
        /// part of this string form.
        /// </summary>
        private string ToXml()
        {
            // rfOutput is dereferenced directly. A null from parsing throws here.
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
            if (sRfOutput == "" && sDvbOutput == "" && sDvbInput == "" && sOutput == "" && sPsiEdit == "")
                return "";

            // Example: if only outputServices_21 yields text T, the result is "<m>\r" + T +
            // "</m>\r". If all five pieces are "", the method has already returned "".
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
        /// Same assembly rules as ToXml, using each section's all-current-values text. pidFiltering
        /// and cam are not included.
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
        /// Always writes the wrapper with cfg, modStatus, modSettings, then uiStatus if set,
        /// rfOutput, and the optional DVB-T and service sections. cfg, modStatus, modSettings and
        /// rfOutput are dereferenced directly and must be set. Unlike ToXmlAllSectionsBytes, this
        /// string form appends neither pidFiltering nor cam.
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
        /// Minimal dump of cfg, modStatus, modSettings and rfOutput, in that order. Each is
        /// dereferenced directly, and only modSettings and rfOutput are assigned by ParseEquipo.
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
        /// Byte counterpart of ToXml that also covers pidFiltering and cam. Absent sections start
        /// as zero-length arrays, and a fragment is appended only when non-null and non-empty.
        /// Order is RF, PID filtering, DVB-T output, DVB-T input, S21, S23, CAM, which differs from
        /// the tab order set by ParseEquipo.
        /// </summary>
        public byte[] ToXmlBytes()
        {
            byte[] rfOutputBytes               = rfOutput.ToXmlBytes(ModuleType);
            byte[] pidFilteringBytes           = new byte[0];
            if (pidFiltering != null)
                pidFilteringBytes              = pidFiltering.ToXmlBytes(ModuleType);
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
            byte[] camBytes                    = new byte[0];
            if (cam != null)
                camBytes                       = cam.ToXmlBytes(ModuleType);

            var fragmentos = new Classes.ByteBuffer();
            // A single non-empty fragment is enough to write the wrapper. With all seven empty,
            // the buffer's bytes are returned with nothing appended.
            if (((rfOutputBytes != null && rfOutputBytes.Length > 0) ||
                 (pidFilteringBytes != null && pidFilteringBytes.Length > 0) ||
                 (dvbTOutputBytes != null && dvbTOutputBytes.Length > 0) ||
                 (dvbTInputBytes != null && dvbTInputBytes.Length > 0) ||
                 (outputServices21Bytes != null && outputServices21Bytes.Length > 0) ||
                 (outputServicesS23Bytes != null && outputServicesS23Bytes.Length > 0) ||
                 (camBytes != null && camBytes.Length > 0)))
            {
                fragmentos.Append("<m>\r");
                if (rfOutputBytes != null && rfOutputBytes.Length > 0)
                    fragmentos.Append(rfOutputBytes);
                if (pidFilteringBytes != null && pidFilteringBytes.Length > 0)
                    fragmentos.Append(pidFilteringBytes);
                if (dvbTOutputBytes != null && dvbTOutputBytes.Length > 0)
                    fragmentos.Append(dvbTOutputBytes);
                if (dvbTInputBytes != null && dvbTInputBytes.Length > 0)
                    fragmentos.Append(dvbTInputBytes);
                if (outputServices21Bytes != null && outputServices21Bytes.Length > 0)
                    fragmentos.Append(outputServices21Bytes);
                if (outputServicesS23Bytes != null && outputServicesS23Bytes.Length > 0)
                    fragmentos.Append(outputServicesS23Bytes);
                if (camBytes != null && camBytes.Length > 0)
                    fragmentos.Append(camBytes);
                fragmentos.Append("</m>\r");
            }

            return fragmentos.Bytes;
        }
        /// <summary>
        /// Same assembly and fragment order as ToXmlBytes. The first six sections supply
        /// all-current-values bytes, while cam supplies the bytes of its ToXmlBytes call.
        /// </summary>
        public byte[] ToXmlAllCurrentValuesBytes()
        {
            byte[] rfOutputBytes               = rfOutput.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] pidFilteringBytes           = new byte[0];
            if (pidFiltering != null)
                pidFilteringBytes              = pidFiltering.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] dvbTOutputBytes             = new byte[0];
            if (dvbTOutput != null)
                dvbTOutputBytes                = dvbTOutput.ToXmlAllCurrentValuesBytes();
            byte[] dvbTInputBytes              = new byte[0];
            if (dvbTInput != null)
                dvbTInputBytes                 = dvbTInput.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] outputServices21Bytes       = new byte[0];
            if (outputServices_21 != null)
                outputServices21Bytes          = outputServices_21.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] outputServicesS23Bytes      = new byte[0];
            if (outputServices_s23 != null)
                outputServicesS23Bytes         = outputServices_s23.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] camBytes                    = new byte[0];
            if (cam != null)
                camBytes                       = cam.ToXmlBytes(ModuleType);

            // Same seven-way test as ToXmlBytes: the wrapper is written only when at least one
            // fragment carries data.
            var fragmentos = new Classes.ByteBuffer();
            if (((rfOutputBytes != null && rfOutputBytes.Length > 0) ||
                 (pidFilteringBytes != null && pidFilteringBytes.Length > 0) ||
                 (dvbTOutputBytes != null && dvbTOutputBytes.Length > 0) ||
                 (dvbTInputBytes != null && dvbTInputBytes.Length > 0) ||
                 (outputServices21Bytes != null && outputServices21Bytes.Length > 0) ||
                 (outputServicesS23Bytes != null && outputServicesS23Bytes.Length > 0) ||
                 (camBytes != null && camBytes.Length > 0)))
            {
                fragmentos.Append("<m>\r");
                if (rfOutputBytes != null && rfOutputBytes.Length > 0)
                    fragmentos.Append(rfOutputBytes);
                if (pidFilteringBytes != null && pidFilteringBytes.Length > 0)
                    fragmentos.Append(pidFilteringBytes);
                if (dvbTOutputBytes != null && dvbTOutputBytes.Length > 0)
                    fragmentos.Append(dvbTOutputBytes);
                if (dvbTInputBytes != null && dvbTInputBytes.Length > 0)
                    fragmentos.Append(dvbTInputBytes);
                if (outputServices21Bytes != null && outputServices21Bytes.Length > 0)
                    fragmentos.Append(outputServices21Bytes);
                if (outputServicesS23Bytes != null && outputServicesS23Bytes.Length > 0)
                    fragmentos.Append(outputServicesS23Bytes);
                if (camBytes != null && camBytes.Length > 0)
                    fragmentos.Append(camBytes);
                fragmentos.Append("</m>\r");
            }

            return fragmentos.Bytes;
        }

        /// <summary>
        /// Always-wrapped full dump. It writes cfg, modStatus and modSettings, then uiStatus if
        /// set, rfOutput, and each remaining non-null section in the ToXmlBytes order, ending with
        /// cam.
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
            if (pidFiltering != null)
                fragmentos.Append(pidFiltering.ToXmlCompleteBytes(ModuleType));
            if (dvbTOutput != null)
                fragmentos.Append(dvbTOutput.ToXmlCompleteBytes());
            if (dvbTInput != null)
                fragmentos.Append(dvbTInput.ToXmlCompleteBytes(ModuleType));
            if (outputServices_21 != null)
                fragmentos.Append(outputServices_21.ToXmlCompleteBytes(ModuleType));
            if (outputServices_s23 != null)
                fragmentos.Append(outputServices_s23.ToXmlCompleteBytes(ModuleType));
            if (cam != null)
                fragmentos.Append(cam.ToXmlCompleteBytes(ModuleType));
            // definicion mensaje xml
            fragmentos.Append("</m>\r");

            return fragmentos.Bytes;
        }

        /// <summary>
        /// Byte counterpart of ToXMLSeccionesBasicas. It leaves out pidFiltering, cam, uiStatus and
        /// the DVB-T and service sections.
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
        /// Returns the field itself, so changes made through it are seen by later serializer calls.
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
