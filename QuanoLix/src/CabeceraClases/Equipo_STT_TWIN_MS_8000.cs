/*
 * Wraps one STT TWIN MS 8000 module as a virtual device, with no PID filtering or CAM section.
 * ParseEquipo fills each section from a QuanoLix.ModuleBase and gives each parsed section a fixed
 * tab number from 1 to 7. The string and byte serializers then write those sections inside one <m>
 * element, passing the module type to the section serializers. The IS11, IS21 and IS23 getters
 * expose the RF output, output services and PSI edit sections. ParseEquipo must run before any
 * serializer, because rfOutput, modSettings and the inherited cfg and modStatus are used without
 * null checks.
 */
using System;
using System.Linq;
using System.Text;
using QuanoLix;
using QuanoLix.Classes;
using QuanoLix.Sections;

namespace CabeceraClases
{
    /// <summary>Equipo virtual STT TWIN MS</summary>
    public class Equipo_STT_TWIN_MS_8000 : EquipoVirtual, IToXmlBytes, IS11, IS21, IS23
    {
        /// <summary>
        /// Section objects set by ParseEquipo. Each one is null when its Parse call returns null,
        /// except outputServices_21, which falls back to a new empty section.
        /// </summary>
        public S08Extended extended;
        public S09UiStatus uiStatus;
        public S11RfOutput rfOutput;
        public S16DvbtOutput dvbTOutput;
        public S19SatInput satInput;
        public S21OutputServices outputServices_21;
        public S23PsiEdit outputServices_s23;
        public S27Lnb lnb;

        // El tipo de módulo
        private readonly ModuleTypes ModuleType = ModuleTypes.SttTwinMs8000;


        /// <summary>
        /// Private, so only the ParseEquipo factories create instances.
        /// </summary>
        private Equipo_STT_TWIN_MS_8000(QuanoLix.ModuleBase equipo) : base(equipo) { }


        /// <summary>Inicialización del equipo, con los datos de configuración</summary>
        public static Equipo_STT_TWIN_MS_8000 ParseEquipo(QuanoLix.ModuleBase equipo)
        {
            // Tab numbers here are fixed constants, not a running counter, so a missing section
            // leaves a gap. For example, without dvbTOutput, lnb still gets 3 and no tab gets 2.
            Equipo_STT_TWIN_MS_8000 e = new Equipo_STT_TWIN_MS_8000(equipo);
            // modSettings takes no tab number and is later read without a null check.
            e.modSettings = S03ModSettings.Parse(equipo);
            e.rfOutput = S11RfOutput.Parse(equipo);
            if (e.rfOutput != null) e.rfOutput.OrdenVisualizacionPestaña = 1;
            e.dvbTOutput = S16DvbtOutput.Parse(equipo);
            if (e.dvbTOutput != null) e.dvbTOutput.OrdenVisualizacionPestaña = 2;
            e.lnb = S27Lnb.Parse(equipo);
            if (e.lnb != null) e.lnb.OrdenVisualizacionPestaña = 3;
            e.satInput = S19SatInput.Parse(equipo);
            if (e.satInput != null) e.satInput.OrdenVisualizacionPestaña = 4;
            e.outputServices_21 = S21OutputServices.Parse(equipo);
            // The fallback guarantees that tab 5 exists and that GetOutputServices returns an
            // object.
            if (e.outputServices_21 == null) e.outputServices_21 = new S21OutputServices();
            e.outputServices_21.OrdenVisualizacionPestaña = 5;
            e.outputServices_s23 = S23PsiEdit.Parse(equipo);
            if (e.outputServices_s23 != null) e.outputServices_s23.OrdenVisualizacionPestaña = 6;
            // extended is parsed but has no tab number.
            e.extended = S08Extended.Parse(equipo);
            e.uiStatus = S09UiStatus.Parse(equipo);
            // uiStatus always takes 7, whether or not the earlier sections parsed.
            if (e.uiStatus != null) e.uiStatus.OrdenVisualizacionPestaña = 7;
            return e;
        }


        /// <summary>Inicialización del equipo, con los datos de configuración y del equipo cabecera</summary>
        public static Equipo_STT_TWIN_MS_8000 ParseEquipo(QuanoLix.ModuleBase equipo, QuanoLix.ModuleBase equipoCabecera)
        {
            // Identical to the one-argument overload except that rfOutput is also parsed with the
            // head-end module.
            Equipo_STT_TWIN_MS_8000 e = new Equipo_STT_TWIN_MS_8000(equipo);
            e.modSettings = S03ModSettings.Parse(equipo);
            e.rfOutput = S11RfOutput.Parse(equipo, equipoCabecera);
            if (e.rfOutput != null) e.rfOutput.OrdenVisualizacionPestaña = 1;
            e.dvbTOutput = S16DvbtOutput.Parse(equipo);
            if (e.dvbTOutput != null) e.dvbTOutput.OrdenVisualizacionPestaña = 2;
            e.lnb = S27Lnb.Parse(equipo);
            if (e.lnb != null) e.lnb.OrdenVisualizacionPestaña = 3;
            e.satInput = S19SatInput.Parse(equipo);
            if (e.satInput != null) e.satInput.OrdenVisualizacionPestaña = 4;
            e.outputServices_21 = S21OutputServices.Parse(equipo);
            if (e.outputServices_21 == null) e.outputServices_21 = new S21OutputServices();
            e.outputServices_21.OrdenVisualizacionPestaña = 5;
            e.outputServices_s23 = S23PsiEdit.Parse(equipo);
            if (e.outputServices_s23 != null) e.outputServices_s23.OrdenVisualizacionPestaña = 6;
            e.extended = S08Extended.Parse(equipo);
            e.uiStatus = S09UiStatus.Parse(equipo);
            if (e.uiStatus != null) e.uiStatus.OrdenVisualizacionPestaña = 7;

            return e;
        }

        #region Métodos públicos
        // --------------------------------------
        // Métodos públicos
        // --------------------------------------

        /// <summary>Convierte la configuación a XML</summary>
        public String ToXml()
        {
            // rfOutput is used without a null check, so it must have been parsed.
            String ss11 = rfOutput.ToXml(ModuleType);
            // Absent sections yield an empty string, which keeps them out of both the test and the
            // concatenation.
            String ss16 = "";
            if (dvbTOutput != null) ss16 = dvbTOutput.ToXml();
            String ss19 = "";
            if (satInput != null) ss19 = satInput.ToXml(ModuleType);
            String ss21 = "";
            if (outputServices_21 != null) ss21 = outputServices_21.ToXml(ModuleType);
            String ss23 = "";
            if (outputServices_s23 != null) ss23 = outputServices_s23.ToXml(ModuleType);
            String ss27 = "";
            if (lnb != null) ss27 = lnb.ToXml(ModuleType);

            // If every section wrote nothing, the result is an empty string with no <m> wrapper.
            if ((ss11 == "") && (ss16 == "") && (ss19 == "") && (ss21 == "") && (ss23 == "") && (ss27 == ""))
                return "";

            StringBuilder xml = new StringBuilder();
            // Wrapper lines end in a bare carriage return, as in the byte serializers.
            xml.Append("<m>\r");

            // Output order is 11, 16, 19, 21, 23, 27, which differs from the tab order set in
            // ParseEquipo.
            xml.Append(ss11);
            xml.Append(ss16);
            xml.Append(ss19);
            xml.Append(ss21);
            xml.Append(ss23);
            xml.Append(ss27);

            xml.Append("</m>\r");

            return xml.ToString();
        }

        /// <summary>Convierte TODOS los valores currentValues a XML</summary>
        public String ToXmlAllCurrentValues()
        {
            // Same layout and empty-string rule as ToXml, built from the sections'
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
            String ss27 = "";
            if (lnb != null) ss27 = lnb.ToXmlAllCurrentValues(ModuleType);

            if ((ss11 == "") && (ss16 == "") && (ss19 == "") && (ss21 == "") && (ss23 == "") && (ss27 == ""))
                return "";

            StringBuilder xml = new StringBuilder();
            xml.Append("<m>\r");

            xml.Append(ss11);
            xml.Append(ss16);
            xml.Append(ss19);
            xml.Append(ss21);
            xml.Append(ss23);
            xml.Append(ss27);

            xml.Append("</m>\r");

            return xml.ToString();
        }

        /// <summary>Convierte a XML TODOS los valores de TODAS las secciones</summary>
        public String ToXMLTodasLasSeccionesCompletas()
        {

            // Always wrapped, with no emptiness test: configuration, status and settings first,
            // then the parsed sections.
            StringBuilder xml = new StringBuilder();
            xml.Append("<m>\r");

            // cfg and modStatus come from the base class and are used without null checks.
            xml.Append(cfg.ToXml());
            xml.Append(modStatus.ToXmlComplete(ModuleType));
            xml.Append(modSettings.ToXmlComplete(ModuleType));

            // uiStatus is written only by the complete dumps.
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

            // Four parts in fixed order, always wrapped even if they write nothing.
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
            // Byte counterpart of ToXml. Absent sections begin as zero-length arrays.
            byte[] ss11 = rfOutput.ToXmlBytes(ModuleType);
            byte[] ss16 = new byte[0];
            if (dvbTOutput != null) ss16 = dvbTOutput.ToXmlBytes();
            byte[] ss19 = new byte[0];
            if (satInput != null) ss19 = satInput.ToXmlBytes(ModuleType);
            byte[] ss21 = new byte[0];
            if (outputServices_21 != null) ss21 = outputServices_21.ToXmlBytes(ModuleType);
            byte[] ss23 = new byte[0];
            if (outputServices_s23 != null) ss23 = outputServices_s23.ToXmlBytes(ModuleType);
            byte[] ss27 = new byte[0];
            if (lnb != null) ss27 = lnb.ToXmlBytes(ModuleType);

            // The buffer exists before the test, so the all-empty branch returns a buffer with
            // nothing appended.
            ByteBuffer bb = new ByteBuffer();

            // Null and zero-length results are both treated as empty.
            if ((ss11 == null || ss11.Length == 0) &&
                (ss16 == null || ss16.Length == 0) &&
                (ss19 == null || ss19.Length == 0) &&
                (ss21 == null || ss21.Length == 0) &&
                (ss23 == null || ss23.Length == 0) &&
                (ss27 == null || ss27.Length == 0))
            { /* nada que hacer */}
            else
            {
                bb.Append("<m>\r");

                // Only non-empty pieces are appended, in the order 11, 16, 19, 21, 23, 27.
                if (ss11 != null && ss11.Length > 0) bb.Append(ss11);
                if (ss16 != null && ss16.Length > 0) bb.Append(ss16);
                if (ss19 != null && ss19.Length > 0) bb.Append(ss19);
                if (ss21 != null && ss21.Length > 0) bb.Append(ss21);
                if (ss23 != null && ss23.Length > 0) bb.Append(ss23);
                if (ss27 != null && ss27.Length > 0) bb.Append(ss27);

                bb.Append("</m>\r");
            }

            // Without any content this returns the bytes of the untouched buffer.
            return bb.Bytes;
        }

        /// <summary>Convierte TODOS los valores currentValues a XML, pero pensado para después enviarlo por ETH-Mux</summary>
        public byte[] ToXmlAllCurrentValuesBytes()
        {

            // Same shape as ToXmlBytes, using the AllCurrentValues byte serializers.
            byte[] ss11 = rfOutput.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] ss16 = new byte[0];
            if (dvbTOutput != null) ss16 = dvbTOutput.ToXmlAllCurrentValuesBytes();
            byte[] ss19 = new byte[0];
            if (satInput != null) ss19 = satInput.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] ss21 = new byte[0];
            if (outputServices_21 != null) ss21 = outputServices_21.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] ss23 = new byte[0];
            if (outputServices_s23 != null) ss23 = outputServices_s23.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] ss27 = new byte[0];
            if (lnb != null) ss27 = lnb.ToXmlAllCurrentValuesBytes(ModuleType);

            ByteBuffer bb = new ByteBuffer();

            if ((ss11 == null || ss11.Length == 0) &&
                (ss16 == null || ss16.Length == 0) &&
                (ss19 == null || ss19.Length == 0) &&
                (ss21 == null || ss21.Length == 0) &&
                (ss23 == null || ss23.Length == 0) &&
                (ss27 == null || ss27.Length == 0))
            { /* nada que hacer */}
            else
            {
                bb.Append("<m>\r");

                if (ss11 != null && ss11.Length > 0) bb.Append(ss11);
                if (ss16 != null && ss16.Length > 0) bb.Append(ss16);
                if (ss19 != null && ss19.Length > 0) bb.Append(ss19);
                if (ss21 != null && ss21.Length > 0) bb.Append(ss21);
                if (ss23 != null && ss23.Length > 0) bb.Append(ss23);
                if (ss27 != null && ss27.Length > 0) bb.Append(ss27);

                bb.Append("</m>\r");
            }

            return bb.Bytes;
        }

        /// <summary>Convierte a XML TODOS los valores de TODAS las secciones, pero pensado para después enviarlo por ETH-Mux</summary>
        public byte[] ToXmlAllSectionsBytes()
        {
            // Byte form of ToXMLTodasLasSeccionesCompletas, with the same sections in the same
            // order.
            ByteBuffer bb = new ByteBuffer();
            bb.Append("<m>\r");

            bb.Append(cfg.ToXmlBytes());
            bb.Append(modStatus.ToXmlCompleteBytes(ModuleType));
            bb.Append(modSettings.ToXmlCompleteBytes(ModuleType));
            if (uiStatus != null) bb.Append(uiStatus.ToXmlCompleteBytes(ModuleType));
            bb.Append(rfOutput.ToXmlCompleteBytes(ModuleType));
            if (dvbTOutput != null) bb.Append(dvbTOutput.ToXmlCompleteBytes());
            if (satInput != null) bb.Append(satInput.ToXmlCompleteBytes(ModuleType));
            if (outputServices_21 != null) bb.Append(outputServices_21.ToXmlCompleteBytes(ModuleType));
            if (outputServices_s23 != null) bb.Append(outputServices_s23.ToXmlCompleteBytes(ModuleType));
            if (lnb != null) bb.Append(lnb.ToXmlCompleteBytes(ModuleType));

            bb.Append("</m>\r");

            return bb.Bytes;
        }

        /// <summary>Convierte a XML TODOS los valores de las secciones BÁSICAS, pero pensado para después enviarlo por ETH-Mux</summary>
        public byte[] ToXmlBasicSectionsBytes()
        {
            // Byte form of the basic dump: cfg, modStatus, modSettings and rfOutput.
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
            // Null if S11RfOutput.Parse returned null during parsing.
            return rfOutput;
        }

        #endregion



        #region implementacion de la interface IS21

        /// <summary>Devuelve la sección Output Services del módulo (sección 21)</summary>
        public S21OutputServices GetOutputServices()
        {
            // Not null after ParseEquipo, thanks to the fallback section.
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
