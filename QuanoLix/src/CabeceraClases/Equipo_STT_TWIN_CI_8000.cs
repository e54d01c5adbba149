/*
 * Wraps one STT TWIN CI 8000 module as a virtual device. ParseEquipo builds it from a
 * QuanoLix.ModuleBase by asking each section class to parse its own part, and it numbers the
 * display tab of each section it gets back. The ToXml* string methods and ToXml*Bytes byte methods
 * then serialize those section objects, passing the fixed module type, and wrap the pieces in one
 * <m> element. The IS11, IS21 and IS23 getters hand the RF output, output services and PSI edit
 * sections to callers. ParseEquipo must run first, because the serializers read rfOutput,
 * modSettings and the inherited cfg and modStatus without null checks.
 */
using System;
using System.Linq;
using System.Text;
using QuanoLix;
using QuanoLix.Classes;
using QuanoLix.Sections;

namespace CabeceraClases
{
    /// <summary>Equipo virtual STT TWIN CI</summary>
    public class Equipo_STT_TWIN_CI_8000 : EquipoVirtual, IToXmlBytes, IS11, IS21, IS23
    {
        /// <summary>
        /// Section objects filled by ParseEquipo. Each one stays null when its Parse call returns
        /// null, except outputServices_21, which falls back to a new empty section.
        /// </summary>
        public S08Extended extended;
        public S09UiStatus uiStatus;
        public S11RfOutput rfOutput;
        /// <summary>
        /// Gets a tab number when parsed. Only ToXmlBytes, ToXmlAllCurrentValuesBytes and
        /// ToXmlAllSectionsBytes write it; the string serializers leave it out.
        /// </summary>
        public S14PidFiltering pidFiltering;
        public S16DvbtOutput dvbTOutput;
        public S19SatInput satInput;
        public S21OutputServices outputServices_21;
        public S23PsiEdit outputServices_s23;
        public S25Cam cam;
        public S27Lnb lnb;

        // El tipo de módulo
        private readonly ModuleTypes ModuleType = ModuleTypes.SttTwinCi8000;

        /// <summary>
        /// Private, so instances come only from the ParseEquipo factories. The base constructor
        /// receives the raw module.
        /// </summary>
        private Equipo_STT_TWIN_CI_8000(QuanoLix.ModuleBase equipo) : base(equipo)
        {
        }

        /// <summary>Inicialización del equipo, con los datos de configuración</summary>
        public static Equipo_STT_TWIN_CI_8000 ParseEquipo(QuanoLix.ModuleBase equipo)
        {
            // Sections are parsed one by one from the same module. The order of these calls fixes
            // the tab order, because each section that parses takes the next value of the counter.
            Equipo_STT_TWIN_CI_8000 e = new Equipo_STT_TWIN_CI_8000(equipo);
            // The counter starts at 0 and is pre-incremented, so the first parsed section gets tab
            // 1 and the numbers stay consecutive with no gaps. For example, if dvbTOutput and lnb
            // both come back null, rfOutput gets 1, satInput 2 and outputServices_21 3.
            int ordenVisualizacionPestaña = 0;  // numero de orden de visualizacion de la pestaña correspondiente
            // modSettings gets no tab number. The complete and basic serializers later read it
            // without a null check.
            e.modSettings = S03ModSettings.Parse(equipo);

            e.rfOutput = S11RfOutput.Parse(equipo);
            if (e.rfOutput != null) e.rfOutput.OrdenVisualizacionPestaña = ++ordenVisualizacionPestaña;

            e.dvbTOutput = S16DvbtOutput.Parse(equipo);
            if (e.dvbTOutput != null) e.dvbTOutput.OrdenVisualizacionPestaña = ++ordenVisualizacionPestaña;

            e.lnb = S27Lnb.Parse(equipo);
            if (e.lnb != null)
            {
                e.lnb.OrdenVisualizacionPestaña = ++ordenVisualizacionPestaña;
            }

            e.satInput = S19SatInput.Parse(equipo);
            if (e.satInput != null) e.satInput.OrdenVisualizacionPestaña = ++ordenVisualizacionPestaña;

            e.outputServices_21 = S21OutputServices.Parse(equipo);
            // The fallback keeps outputServices_21 non-null, so it always takes a tab number and
            // GetOutputServices returns an object after parsing.
            if (e.outputServices_21 == null) e.outputServices_21 = new S21OutputServices();
            e.outputServices_21.OrdenVisualizacionPestaña = ++ordenVisualizacionPestaña;

            e.pidFiltering = S14PidFiltering.Parse(equipo);
            if (e.pidFiltering != null) e.pidFiltering.OrdenVisualizacionPestaña = ++ordenVisualizacionPestaña;

            e.outputServices_s23 = S23PsiEdit.Parse(equipo);
            if (e.outputServices_s23 != null) e.outputServices_s23.OrdenVisualizacionPestaña = ++ordenVisualizacionPestaña;

            e.cam = S25Cam.Parse(equipo);
            if (e.cam != null) e.cam.OrdenVisualizacionPestaña = ++ordenVisualizacionPestaña;

            // extended is parsed but takes no tab number, so it does not advance the counter.
            e.extended = S08Extended.Parse(equipo);
            e.uiStatus = S09UiStatus.Parse(equipo);
            // uiStatus is numbered last, after every other parsed section.
            if (e.uiStatus != null) e.uiStatus.OrdenVisualizacionPestaña = ++ordenVisualizacionPestaña;

            return e;
        }

        /// <summary>Inicialización del equipo, con los datos de configuración y del equipo cabecera</summary>
        public static Equipo_STT_TWIN_CI_8000 ParseEquipo(QuanoLix.ModuleBase equipo, QuanoLix.ModuleBase equipoCabecera)
        {
            // Same sequence and tab numbering as the one-argument overload. Only the RF output
            // section also receives the head-end module.
            Equipo_STT_TWIN_CI_8000 e = new Equipo_STT_TWIN_CI_8000(equipo);
            int ordenVisualizacionPestaña = 0;  // numero de orden de visualizacion de la pestaña correspondiente
            e.modSettings = S03ModSettings.Parse(equipo);
            // S11RfOutput.Parse gets equipoCabecera as a second source here; every other section
            // parses from equipo alone.
            e.rfOutput = S11RfOutput.Parse(equipo, equipoCabecera);
            if (e.rfOutput != null) e.rfOutput.OrdenVisualizacionPestaña = ++ordenVisualizacionPestaña;

            e.dvbTOutput = S16DvbtOutput.Parse(equipo);
            if (e.dvbTOutput != null) e.dvbTOutput.OrdenVisualizacionPestaña = ++ordenVisualizacionPestaña;

            e.lnb = S27Lnb.Parse(equipo);
            if (e.lnb != null) e.lnb.OrdenVisualizacionPestaña = ++ordenVisualizacionPestaña;

            e.satInput = S19SatInput.Parse(equipo);
            if (e.satInput != null) e.satInput.OrdenVisualizacionPestaña = ++ordenVisualizacionPestaña;

            e.outputServices_21 = S21OutputServices.Parse(equipo);
            if (e.outputServices_21 == null) e.outputServices_21 = new S21OutputServices();
            e.outputServices_21.OrdenVisualizacionPestaña = ++ordenVisualizacionPestaña;

            e.pidFiltering = S14PidFiltering.Parse(equipo);
            if (e.pidFiltering != null) e.pidFiltering.OrdenVisualizacionPestaña = ++ordenVisualizacionPestaña;

            e.outputServices_s23 = S23PsiEdit.Parse(equipo);
            if (e.outputServices_s23 != null) e.outputServices_s23.OrdenVisualizacionPestaña = ++ordenVisualizacionPestaña;

            e.cam = S25Cam.Parse(equipo);
            if (e.cam != null) e.cam.OrdenVisualizacionPestaña = ++ordenVisualizacionPestaña;

            e.extended = S08Extended.Parse(equipo);
            e.uiStatus = S09UiStatus.Parse(equipo);
            if (e.uiStatus != null) e.uiStatus.OrdenVisualizacionPestaña = ++ordenVisualizacionPestaña;

            return e;
        }

        #region Métodos públicos
        // --------------------------------------
        // Métodos públicos
        // --------------------------------------

        /// <summary>Convierte la configuación a XML</summary>
        public String ToXml()
        {
            // rfOutput is used without a null check. It must have been parsed, or this call throws.
            String ss11 = rfOutput.ToXml(ModuleType);
            // Each absent optional section contributes an empty string, so it drops out of both
            // the emptiness test and the concatenation.
            String ss16 = "";
            if (dvbTOutput != null) ss16 = dvbTOutput.ToXml();
            String ss19 = "";
            if (satInput != null) ss19 = satInput.ToXml(ModuleType);
            String ss21 = "";
            if (outputServices_21 != null) ss21 = outputServices_21.ToXml(ModuleType);
            String ss23 = "";
            if (outputServices_s23 != null) ss23 = outputServices_s23.ToXml(ModuleType);
            String ss25 = "";
            if (cam != null) ss25 = cam.ToXml(ModuleType);
            String ss27 = "";
            if (lnb != null) ss27 = lnb.ToXml(ModuleType);

            // When no section has anything to write, the whole result is an empty string rather
            // than an empty <m> element.
            if ((ss11 == "") && (ss16 == "") && (ss19 == "") && (ss21 == "") && (ss23 == "") && (ss25 == "") && (ss27 == ""))
                return "";

            StringBuilder xml = new StringBuilder();
            // Wrapper element. Its lines end in a bare carriage return, the same as in the byte
            // serializers.
            xml.Append("<m>\r");

            // The output order is sections 11, 16, 19, 21, 23, 25, 27, which is not the tab order
            // set in ParseEquipo.
            xml.Append(ss11);
            xml.Append(ss16);
            xml.Append(ss19);
            xml.Append(ss21);
            xml.Append(ss23);
            xml.Append(ss25);
            xml.Append(ss27);

            xml.Append("</m>\r");

            return xml.ToString();
        }

        /// <summary>Convierte TODOS los valores currentValues a XML</summary>
        public String ToXmlAllCurrentValues()
        {
            // Same layout and empty-string rule as ToXml, but built from the sections'
            // AllCurrentValues serializers.
            String ss11 = rfOutput.ToXmlAllCurrentValues(ModuleType);
            String ss16 = "";
            if (dvbTOutput != null) ss16 = dvbTOutput.ToXmlAllCurrentValues();
            String ss19 = "";
            if (satInput != null) ss19 = satInput.ToXmlAllCurrentValues(ModuleType);
            String ss21 = "";
            if (outputServices_21 != null) ss21 = outputServices_21.ToXmlAllCurrentValues(ModuleType);
            String ss23 = "";
            if (outputServices_s23 != null) ss23 = outputServices_s23.ToXmlAllCurrentValues(ModuleType);
            String ss25 = "";
            if (cam != null) ss25 = cam.ToXml(ModuleType);
            String ss27 = "";
            if (lnb != null) ss27 = lnb.ToXmlAllCurrentValues(ModuleType);

            if ((ss11 == "") && (ss16 == "") && (ss19 == "") && (ss21 == "") && (ss23 == "") && (ss25 == "") && (ss27 == ""))
                return "";

            StringBuilder xml = new StringBuilder();
            xml.Append("<m>\r");

            xml.Append(ss11);
            xml.Append(ss16);
            xml.Append(ss19);
            xml.Append(ss21);
            xml.Append(ss23);
            xml.Append(ss25);
            xml.Append(ss27);

            xml.Append("</m>\r");

            return xml.ToString();
        }

        /// <summary>Convierte a XML TODOS los valores de TODAS las secciones</summary>
        public String ToXMLTodasLasSeccionesCompletas()
        {

            // Always emits the <m> element, with no emptiness test. Configuration, module status
            // and settings come first, then uiStatus, rfOutput and whichever optional sections
            // were parsed.
            StringBuilder xml = new StringBuilder();
            xml.Append("<m>\r");

            // cfg and modStatus are inherited fields, used here without null checks.
            xml.Append(cfg.ToXml());
            xml.Append(modStatus.ToXmlComplete(ModuleType));
            xml.Append(modSettings.ToXmlComplete(ModuleType));

            // uiStatus appears only in the complete dumps, never in ToXml or
            // ToXmlAllCurrentValues.
            if (uiStatus != null) xml.Append(uiStatus.ToXmlComplete(ModuleType));
            xml.Append(rfOutput.ToXmlComplete(ModuleType));
            if (dvbTOutput != null) xml.Append(dvbTOutput.ToXmlComplete());
            if (satInput != null) xml.Append(satInput.ToXmlComplete(ModuleType));
            if (outputServices_21 != null) xml.Append(outputServices_21.ToXmlComplete(ModuleType));
            if (outputServices_s23 != null) xml.Append(outputServices_s23.ToXmlComplete(ModuleType));
            if (lnb != null) xml.Append(lnb.ToXmlComplete(ModuleType));

            xml.Append("</m>\r");


            return xml.ToString();
        }

        /// <summary>Convierte a XML TODOS los valores de las secciones BÁSICAS</summary>
        public String ToXMLSeccionesBasicas()
        {

            // The basic dump always holds four parts: cfg, modStatus, modSettings and rfOutput. It
            // is wrapped even if they produce nothing.
            StringBuilder xml = new StringBuilder();
            xml.Append("<m>\r");

            xml.Append(cfg.ToXml());
            xml.Append(modStatus.ToXmlComplete(ModuleType));
            xml.Append(modSettings.ToXmlComplete(ModuleType));
            xml.Append(rfOutput.ToXmlComplete(ModuleType));

            xml.Append("</m>\r");


            return xml.ToString();
        }
        #endregion


        #region métodos públicos a nivel de bytes
        // --------------------------------------
        // Métodos públicos a nivel de Bytes
        // --------------------------------------

        /// <summary>Convierte la configuación a XML, pero pensado para después enviarlo por ETH-Mux</summary>
        public byte[] ToXmlBytes()
        {
            // Byte counterpart of ToXml, with pidFiltering added as section 14. Absent sections
            // start as zero-length arrays.
            byte[] ss11 = rfOutput.ToXmlBytes(ModuleType);
            byte[] ss14 = new byte[0];
            if (pidFiltering != null) ss14 = pidFiltering.ToXmlBytes(ModuleType);
            byte[] ss16 = new byte[0];
            if (dvbTOutput != null) ss16 = dvbTOutput.ToXmlBytes();
            byte[] ss19 = new byte[0];
            if (satInput != null) ss19 = satInput.ToXmlBytes(ModuleType);
            byte[] ss21 = new byte[0];
            if (outputServices_21 != null) ss21 = outputServices_21.ToXmlBytes(ModuleType);
            byte[] ss23 = new byte[0];
            if (outputServices_s23 != null) ss23 = outputServices_s23.ToXmlBytes(ModuleType);
            byte[] ss25 = new byte[0];
            if (cam != null) ss25 = cam.ToXmlBytes(ModuleType);
            byte[] ss27 = new byte[0];
            if (lnb != null) ss27 = lnb.ToXmlBytes(ModuleType);

            // The buffer is created before the test, so in the all-empty case nothing is appended
            // to it and its Bytes are returned as they are.
            ByteBuffer bb = new ByteBuffer();

            // A piece counts as empty when it is null or has zero length, so a section serializer
            // may return either one.
            if ((ss11 == null || ss11.Length == 0) &&
                (ss14 == null || ss14.Length == 0) &&
                (ss16 == null || ss16.Length == 0) &&
                (ss19 == null || ss19.Length == 0) &&
                (ss21 == null || ss21.Length == 0) &&
                (ss23 == null || ss23.Length == 0) &&
                (ss25 == null || ss25.Length == 0) &&
                (ss27 == null || ss27.Length == 0))
            { /* nada que hacer */}
            else
            {
                bb.Append("<m>\r");

                // Each piece is appended only if it is non-empty, in the order 11, 14, 16, 19, 21,
                // 23, 25, 27.
                if (ss11 != null && ss11.Length > 0) bb.Append(ss11);
                if (ss14 != null && ss14.Length > 0) bb.Append(ss14);
                if (ss16 != null && ss16.Length > 0) bb.Append(ss16);
                if (ss19 != null && ss19.Length > 0) bb.Append(ss19);
                if (ss21 != null && ss21.Length > 0) bb.Append(ss21);
                if (ss23 != null && ss23.Length > 0) bb.Append(ss23);
                if (ss25 != null && ss25.Length > 0) bb.Append(ss25);
                if (ss27 != null && ss27.Length > 0) bb.Append(ss27);

                bb.Append("</m>\r");
            }

            // When every piece was empty, this returns the bytes of a buffer that never had
            // anything appended.
            return bb.Bytes;
        }

        /// <summary>Convierte TODOS los valores currentValues a XML, pero pensado para después enviarlo por ETH-Mux</summary>
        public byte[] ToXmlAllCurrentValuesBytes()
        {

            // Same shape as ToXmlBytes, built from the AllCurrentValues byte serializers.
            byte[] ss11 = rfOutput.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] ss14 = new byte[0];
            if (pidFiltering != null) ss14 = pidFiltering.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] ss16 = new byte[0];
            if (dvbTOutput != null) ss16 = dvbTOutput.ToXmlAllCurrentValuesBytes();
            byte[] ss19 = new byte[0];
            if (satInput != null) ss19 = satInput.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] ss21 = new byte[0];
            if (outputServices_21 != null) ss21 = outputServices_21.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] ss23 = new byte[0];
            if (outputServices_s23 != null) ss23 = outputServices_s23.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] ss25 = new byte[0];
            if (cam != null) ss25 = cam.ToXmlBytes(ModuleType);
            byte[] ss27 = new byte[0];
            if (lnb != null) ss27 = lnb.ToXmlAllCurrentValuesBytes(ModuleType);

            ByteBuffer bb = new ByteBuffer();

            if ((ss11 == null || ss11.Length == 0) &&
                (ss14 == null || ss14.Length == 0) &&
                (ss16 == null || ss16.Length == 0) &&
                (ss19 == null || ss19.Length == 0) &&
                (ss21 == null || ss21.Length == 0) &&
                (ss23 == null || ss23.Length == 0) &&
                (ss25 == null || ss25.Length == 0) &&
                (ss27 == null || ss27.Length == 0))
            { /* nada que hacer */}
            else
            {
                bb.Append("<m>\r");

                if (ss11 != null && ss11.Length > 0) bb.Append(ss11);
                if (ss14 != null && ss14.Length > 0) bb.Append(ss14);
                if (ss16 != null && ss16.Length > 0) bb.Append(ss16);
                if (ss19 != null && ss19.Length > 0) bb.Append(ss19);
                if (ss21 != null && ss21.Length > 0) bb.Append(ss21);
                if (ss23 != null && ss23.Length > 0) bb.Append(ss23);
                if (ss25 != null && ss25.Length > 0) bb.Append(ss25);
                if (ss27 != null && ss27.Length > 0) bb.Append(ss27);

                bb.Append("</m>\r");
            }

            return bb.Bytes;
        }


        /// <summary>Convierte a XML TODOS los valores de TODAS las secciones, pero pensado para después enviarlo por ETH-Mux</summary>
        public byte[] ToXmlAllSectionsBytes()
        {
            // Byte form of the full dump. Unlike ToXMLTodasLasSeccionesCompletas, it also writes
            // pidFiltering and cam, and it is always wrapped.
            ByteBuffer bb = new ByteBuffer();
            bb.Append("<m>\r");

            bb.Append(cfg.ToXmlBytes());
            bb.Append(modStatus.ToXmlCompleteBytes(ModuleType));
            bb.Append(modSettings.ToXmlCompleteBytes(ModuleType));
            if (uiStatus != null) bb.Append(uiStatus.ToXmlCompleteBytes(ModuleType));
            bb.Append(rfOutput.ToXmlCompleteBytes(ModuleType));
            if (pidFiltering != null) bb.Append(pidFiltering.ToXmlCompleteBytes(ModuleType));
            if (dvbTOutput != null) bb.Append(dvbTOutput.ToXmlCompleteBytes());
            if (satInput != null) bb.Append(satInput.ToXmlCompleteBytes(ModuleType));
            if (outputServices_21 != null) bb.Append(outputServices_21.ToXmlCompleteBytes(ModuleType));
            if (outputServices_s23 != null) bb.Append(outputServices_s23.ToXmlCompleteBytes(ModuleType));
            if (cam != null) bb.Append(cam.ToXmlCompleteBytes(ModuleType));
            if (lnb != null) bb.Append(lnb.ToXmlCompleteBytes(ModuleType));

            bb.Append("</m>\r");

            return bb.Bytes;
        }

        /// <summary>Convierte a XML TODOS los valores de las secciones BÁSICAS, pero pensado para después enviarlo por ETH-Mux</summary>
        public byte[] ToXmlBasicSectionsBytes()
        {
            // Byte form of ToXMLSeccionesBasicas: the same four parts in the same order, always
            // wrapped.
            ByteBuffer bb = new ByteBuffer();
            bb.Append("<m>\r");

            bb.Append(cfg.ToXmlBytes());
            bb.Append(modStatus.ToXmlCompleteBytes(ModuleType));
            bb.Append(modSettings.ToXmlCompleteBytes(ModuleType));
            bb.Append(rfOutput.ToXmlCompleteBytes(ModuleType));

            bb.Append("</m>\r");

            return bb.Bytes;
        }
        #endregion


        #region implementacion de la interface IS11

        /// <summary>Devuelve la sección RF Output del módulo</summary>
        public S11RfOutput GetRfOutput()
        {
            // Returns rfOutput as parsed, which is null if S11RfOutput.Parse returned null.
            return rfOutput;
        }

        #endregion



        #region implementacion de la interface IS21

        /// <summary>Devuelve la sección Output Services del módulo (sección 21)</summary>
        public S21OutputServices GetOutputServices()
        {
            // Non-null once ParseEquipo has run, because of the fallback to a new section.
            return outputServices_21;
        }

        #endregion


        #region implementacion de la interface IS23

        /// <summary>Devuelve la sección PSI Edit del módulo (sección 23)</summary>
        public S23PsiEdit GetPsiEdit()
        {
            // Null when S23PsiEdit.Parse returned null.
            return outputServices_s23;
        }

        #endregion
    }
}
