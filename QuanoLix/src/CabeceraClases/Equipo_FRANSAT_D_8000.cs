/*
 * Models one FransatD8000 module from a QuanoLix.ModuleBase. ParseEquipo fills the section fields
 * from the module and numbers each present section's tab through OrdenVisualizacionPestaña. The
 * serializers read those fields back in a fixed order inside "<m>\r" ... "</m>\r". The string
 * forms gather seven device sections, while the byte forms for changed and current values also
 * place cam between outputServices_s23 and fransatMux. The full and basic forms write cfg,
 * modStatus and modSettings first, and rfOutput is always dereferenced without a null test.
 */
using QuanoLix.Classes;
using QuanoLix.Sections;
using System.Linq;
using static QuanoLix.Sections.S23PsiEdit;

namespace CabeceraClases
{
    /// <summary>
    /// IToXmlBytes is met by the byte-array serializers, and IS11, IS21 and IS23 by the getters at
    /// the end. Every section field is public and may be null after parsing, except
    /// outputServices_21.
    /// </summary>
    public class Equipo_FRANSAT_D_8000 : EquipoVirtual, IToXmlBytes, IS11, IS21, IS23
    {
        public S08Extended extended;
        public S09UiStatus uiStatus;
        public S11RfOutput rfOutput;
        public S16DvbtOutput dvbTOutput;
        public S19SatInput satInput;
        /// <summary>
        /// Straight after ParseEquipo this is never null; a missing section is replaced there with
        /// an empty S21OutputServices.
        /// </summary>
        public S21OutputServices outputServices_21;
        public S23PsiEdit outputServices_s23;  // Compatible entre F8000, IRIS y FDI.
        /// <summary>
        /// Parsed and numbered by both overloads. Among the serializers, only ToXmlBytes and
        /// ToXmlAllCurrentValuesBytes write it.
        /// </summary>
        public S25Cam cam;
        public S26FransatMux fransatMux;
        public S27Lnb lnb;
        /// <summary>
        /// Handed to almost every section writer so the output matches this module type; the
        /// dvbTOutput writers take no type argument.
        /// </summary>
        readonly QuanoLix.ModuleTypes ModuleType = QuanoLix.ModuleTypes.FransatD8000;


        /// <summary>
        /// The constructor has no access modifier and is therefore private, so instances come only
        /// from ParseEquipo; base(equipo) keeps the module in EquipoVirtual.
        /// </summary>
        Equipo_FRANSAT_D_8000(QuanoLix.ModuleBase equipo) : base(equipo)
        {
        }

        /// <summary>
        /// Each Parse reads the same module and may return null when that section is missing.
        /// Missing sections stay null, except outputServices_21, and only present ones get a tab
        /// number.
        /// </summary>
        public static Equipo_FRANSAT_D_8000 ParseEquipo(QuanoLix.ModuleBase equipo)
        {
            Equipo_FRANSAT_D_8000 eqv = new Equipo_FRANSAT_D_8000(equipo);
            eqv.modSettings = S03ModSettings.Parse(equipo);                //En todos los equipos.
            eqv.fransatMux = S26FransatMux.Parse(equipo);             // En F405+F406+FDI+F8000+Troya y compatibles.
            if (eqv.fransatMux != null) eqv.fransatMux.OrdenVisualizacionPestaña = 1;
            eqv.rfOutput = S11RfOutput.Parse(equipo);              // En F8000+Troya y compatibles.
            if (eqv.rfOutput != null) eqv.rfOutput.OrdenVisualizacionPestaña = 2;
            eqv.dvbTOutput = S16DvbtOutput.Parse(equipo);           // En F8000+Troya y compatibles.
            if (eqv.dvbTOutput != null) eqv.dvbTOutput.OrdenVisualizacionPestaña = 3;
            // The counter starts at 4 and rises only if lnb parsed. With lnb, satInput gets 5 and
            // uiStatus 9. Without lnb, satInput gets 4, outputServices_21 5, outputServices_s23 6,
            // cam 7 and uiStatus 8.
            int contadorPestaña = 4;
            eqv.lnb = S27Lnb.Parse(equipo);
            if (eqv.lnb != null)
            {
                eqv.lnb.OrdenVisualizacionPestaña = contadorPestaña;
                contadorPestaña++;
            }
            eqv.satInput = S19SatInput.Parse(equipo);                // En F8000+Troya y compatibles.
            // satInput takes the counter without moving it, so the +1 to +4 offsets below give the
            // same numbers whether or not satInput parsed.
            if (eqv.satInput != null) eqv.satInput.OrdenVisualizacionPestaña = contadorPestaña;
            eqv.outputServices_21 = S21OutputServices.Parse(equipo); // En F405+F406+FDI+F8000+Troya y compatibles.
            // The empty substitute means this section is numbered in every case and
            // GetOutputServices hands out a non-null value after parsing.
            if (eqv.outputServices_21 == null) eqv.outputServices_21 = new S21OutputServices();
            eqv.outputServices_21.OrdenVisualizacionPestaña = contadorPestaña + 1;
            eqv.outputServices_s23 = S23PsiEdit.Parse(equipo);           // En F405+F406+FDI+F8000+Troya y compatibles.
            if (eqv.outputServices_s23 != null) eqv.outputServices_s23.OrdenVisualizacionPestaña = contadorPestaña + 2;
            eqv.cam = S25Cam.Parse(equipo);                       // En FDI, F8000+Troya y compatibles.
            if (eqv.cam != null) eqv.cam.OrdenVisualizacionPestaña = contadorPestaña + 3;
            // extended is parsed but left without a tab number; uiStatus is numbered last.
            eqv.extended = S08Extended.Parse(equipo);               // En todos los equipos.
            eqv.uiStatus = S09UiStatus.Parse(equipo);
            if (eqv.uiStatus != null) eqv.uiStatus.OrdenVisualizacionPestaña = contadorPestaña + 4;
            return eqv;
        }

        /// <summary>
        /// Parses the same sections, but passes equipoCabecera to rfOutput as well, and numbers
        /// every tab with a constant from 1 to 9 instead of counting.
        /// </summary>
        public static Equipo_FRANSAT_D_8000 ParseEquipo(QuanoLix.ModuleBase equipo, QuanoLix.ModuleBase equipoCabecera)
        {
            Equipo_FRANSAT_D_8000 eqv = new Equipo_FRANSAT_D_8000(equipo);
            eqv.modSettings = S03ModSettings.Parse(equipo);                //En todos los equipos.
            eqv.fransatMux = S26FransatMux.Parse(equipo);             // En F405+F406+FDI+F8000+Troya y compatibles.
            if (eqv.fransatMux != null) eqv.fransatMux.OrdenVisualizacionPestaña = 1;
            eqv.rfOutput = S11RfOutput.Parse(equipo, equipoCabecera);              // En F8000+Troya y compatibles.
            if (eqv.rfOutput != null) eqv.rfOutput.OrdenVisualizacionPestaña = 2;
            eqv.dvbTOutput = S16DvbtOutput.Parse(equipo);           // En F8000+Troya y compatibles.
            if (eqv.dvbTOutput != null) eqv.dvbTOutput.OrdenVisualizacionPestaña = 3;
            // lnb gets 4 and satInput 5 whether or not lnb parsed. With lnb, both overloads give
            // the same numbers. Without lnb, this overload still numbers satInput 5, while the
            // one-argument overload numbers it 4.
            eqv.lnb = S27Lnb.Parse(equipo);
            if (eqv.lnb != null) eqv.lnb.OrdenVisualizacionPestaña = 4;
            eqv.satInput = S19SatInput.Parse(equipo);                // En F8000+Troya y compatibles.
            if (eqv.satInput != null) eqv.satInput.OrdenVisualizacionPestaña = 5;
            eqv.outputServices_21 = S21OutputServices.Parse(equipo); // En F405+F406+FDI+F8000+Troya y compatibles.
            // Same substitution as the other overload, so outputServices_21 always receives tab 6
            // here.
            if (eqv.outputServices_21 == null) eqv.outputServices_21 = new S21OutputServices();
            eqv.outputServices_21.OrdenVisualizacionPestaña = 6;
            eqv.outputServices_s23 = S23PsiEdit.Parse(equipo);           // En F405+F406+FDI+F8000+Troya y compatibles.
            if (eqv.outputServices_s23 != null) eqv.outputServices_s23.OrdenVisualizacionPestaña = 7;
            eqv.cam = S25Cam.Parse(equipo);                       // En FDI, F8000+Troya y compatibles.
            if (eqv.cam != null) eqv.cam.OrdenVisualizacionPestaña = 8;
            eqv.extended = S08Extended.Parse(equipo);               // En todos los equipos.
            eqv.uiStatus = S09UiStatus.Parse(equipo);
            // uiStatus always takes 9 when present; extended gets no number.
            if (eqv.uiStatus != null) eqv.uiStatus.OrdenVisualizacionPestaña = 9;
            return eqv;
        }

        // VALORES ESPECÍFICOS F8000SDR/CPL/Troy.
        public string ToXml()
        {
            // rfOutput is dereferenced without a null test, so it must have parsed.
            string rfOutput_F8000 = rfOutput.ToXml(ModuleType);
            // Every absent section leaves its piece as "", so the join below runs without null
            // tests. cam is not written by this method.
            string dvbTOutput_F8000 = "";
            if (dvbTOutput != null) dvbTOutput_F8000 = dvbTOutput.ToXml();
            string SatInput_F8000 = "";
            if (satInput != null) SatInput_F8000 = satInput.ToXml(ModuleType);
            string outputServices_21_F8000 = "";
            if (outputServices_21 != null) outputServices_21_F8000 = outputServices_21.ToXml(ModuleType);
            string outputServices_S23_F8000 = "";
            if (outputServices_s23 != null) outputServices_S23_F8000 = outputServices_s23.ToXml(ModuleType);
            string fransatMux_F8000 = "";
            if (fransatMux != null) fransatMux_F8000 = fransatMux.ToXml(ModuleType);
            string fransatLnb_F8000 = "";
            if (lnb != null) fransatLnb_F8000 = lnb.ToXml(ModuleType);
            // Returns "" only when all seven pieces are ""; otherwise they are wrapped even if
            // some are empty.
            if (rfOutput_F8000 == "" && dvbTOutput_F8000 == "" && SatInput_F8000 == "" && outputServices_21_F8000 == "" && outputServices_S23_F8000 == "" && fransatMux_F8000 == "" && fransatLnb_F8000 == "") return "";
            else
            {
                // Fixed order: rfOutput, dvbTOutput, satInput, outputServices_21,
                // outputServices_s23, fransatMux, lnb. This differs from the tab order set in
                // ParseEquipo, where fransatMux is tab 1.
                string xml = "<m>\r";
                xml += rfOutput_F8000;
                xml += dvbTOutput_F8000;
                xml += SatInput_F8000;
                xml += outputServices_21_F8000;
                xml += outputServices_S23_F8000;
                xml += fransatMux_F8000;
                xml += fransatLnb_F8000;
                xml += "</m>\r";
                return xml;
            }
        }

        // 20230208.
        // VALORES ESPECÍFICOS F8000SDR/CPL/Troy.
        public string ToXmlAllCurrentValues()
        {
            // Same shape, order and all-empty rule as ToXml, but each section is asked for its
            // ToXmlAllCurrentValues output.
            string rfOutput_F8000 = rfOutput.ToXmlAllCurrentValues(ModuleType);
            string dvbTOutput_F8000 = "";
            if (dvbTOutput != null) dvbTOutput_F8000 = dvbTOutput.ToXmlAllCurrentValues();
            string satInput_F8000 = "";
            if (satInput != null) satInput_F8000 = satInput.ToXmlAllCurrentValues(ModuleType);
            string outputServices_21_F8000 = "";
            if (outputServices_21 != null) outputServices_21_F8000 = outputServices_21.ToXmlAllCurrentValues(ModuleType);
            string outputServices_S23_F8000 = "";
            if (outputServices_s23 != null) outputServices_S23_F8000 = outputServices_s23.ToXmlAllCurrentValues(ModuleType);
            string fransatMux_F8000 = "";
            if (fransatMux != null) fransatMux_F8000 = fransatMux.ToXmlAllCurrentValues(ModuleType);
            string fransatLnb_F8000 = "";
            if (lnb != null) fransatLnb_F8000 = lnb.ToXmlAllCurrentValues(ModuleType);
            if (rfOutput_F8000 == "" && dvbTOutput_F8000 == "" && satInput_F8000 == "" && outputServices_21_F8000 == "" && outputServices_S23_F8000 == "" && fransatMux_F8000 == "" && fransatLnb_F8000 == "") return "";
            else
            {
                string xml = "<m>\r";
                xml += rfOutput_F8000;
                xml += dvbTOutput_F8000;
                xml += satInput_F8000;
                xml += outputServices_21_F8000;
                xml += outputServices_S23_F8000;
                xml += fransatMux_F8000;
                xml += fransatLnb_F8000;
                xml += "</m>\r";
                return xml;
            }
        }

        // 20230208.
        // VALORES ESPECÍFICOS F8000SDR/CPL/Troy.
        public string ToXMLTodasLasSeccionesCompletas()
        {
            // The wrapper is always written. cfg, modStatus and modSettings come first without
            // null tests, then uiStatus when present, which the other string form omits.
            string xml = "<m>\r";
            xml += cfg.ToXml();
            xml += modStatus.ToXmlComplete(ModuleType);
            xml += modSettings.ToXmlComplete(ModuleType);
            if (uiStatus != null) xml += uiStatus.ToXmlComplete(ModuleType);
            // rfOutput is written unconditionally. cam and extended do not appear in this output.
            xml += rfOutput.ToXmlComplete(ModuleType);
            if (dvbTOutput != null) xml += dvbTOutput.ToXmlComplete();
            if (satInput != null) xml += satInput.ToXmlComplete(ModuleType);
            if (outputServices_21 != null) xml += outputServices_21.ToXmlComplete(ModuleType);
            if (outputServices_s23 != null) xml += outputServices_s23.ToXmlComplete(ModuleType);
            if (fransatMux != null) xml += fransatMux.ToXmlComplete(ModuleType);
            if (lnb != null) xml += lnb.ToXmlComplete(ModuleType);
            xml += "</m>\r";
            return xml;
        }

        /// <summary>
        /// Writes only the fixed head (cfg, modStatus, modSettings and rfOutput) in full inside the
        /// wrapper, with none of the optional sections.
        /// </summary>
        public string ToXMLSeccionesBasicas()
        {
            string xml = "<m>\r";
            xml += cfg.ToXml();
            xml += modStatus.ToXmlComplete(ModuleType);
            xml += modSettings.ToXmlComplete(ModuleType);
            xml += rfOutput.ToXmlComplete(ModuleType);
            xml += "</m>\r";
            return xml;
        }

        private string commonInterfaceToXml()
        {
            return "";
        }

        // 20230503.
        public byte[] ToXmlBytes()
        {
            // 20230225.
            // VALORES ESPECÍFICOS F8000SDR/CPL/Troy.
            byte[] rfOutput_F8000 = rfOutput.ToXmlBytes(ModuleType);
            // Absent sections become zero-length arrays, so the tests below treat them like
            // missing results.
            byte[] dvbTOutput_F8000 = new byte[0];
            if (dvbTOutput != null) dvbTOutput_F8000 = dvbTOutput.ToXmlBytes();
            byte[] satInput_F8000 = new byte[0];
            if (satInput != null) satInput_F8000 = satInput.ToXmlBytes(ModuleType);
            byte[] outputServices_21_F8000 = new byte[0];
            if (outputServices_21 != null) outputServices_21_F8000 = outputServices_21.ToXmlBytes(ModuleType);
            byte[] outputServices_S23_F8000 = new byte[0];
            if (outputServices_s23 != null) outputServices_S23_F8000 = outputServices_s23.ToXmlBytes(ModuleType);
            // cam is written here between outputServices_s23 and fransatMux. Because the string
            // ToXml omits it, the byte and string forms differ by cam's content.
            byte[] cam_F8000 = new byte[0];
            if (cam != null) cam_F8000 = cam.ToXmlBytes(ModuleType);
            byte[] fransatMux_F8000 = new byte[0];
            if (fransatMux != null) fransatMux_F8000 = fransatMux.ToXmlBytes(ModuleType);
            byte[] fransatLnb_F8000 = new byte[0];
            if (lnb != null) fransatLnb_F8000 = lnb.ToXmlBytes(ModuleType);
            // The buffer starts empty. When no section yields bytes, the method returns the Bytes
            // of this untouched buffer rather than a wrapper.
            ByteBuffer xml = new ByteBuffer();
            // A result counts only when it is non-null and non-empty, so a section writer that
            // returns null adds nothing.
            if (rfOutput_F8000 != null && rfOutput_F8000.Length > 0 ||
                dvbTOutput_F8000 != null && dvbTOutput_F8000.Length > 0 ||
                satInput_F8000 != null && satInput_F8000.Length > 0 ||
                outputServices_21_F8000 != null && outputServices_21_F8000.Length > 0 ||
                outputServices_S23_F8000 != null && outputServices_S23_F8000.Length > 0 ||
                cam_F8000 != null && cam_F8000.Length > 0 ||
                fransatMux_F8000 != null && fransatMux_F8000.Length > 0 ||
                fransatLnb_F8000 != null && fransatLnb_F8000.Length > 0)
            {
                // Tag strings and section byte arrays are appended to the same buffer, in the
                // order the variables were filled.
                xml.Append("<m>\r");
                if (rfOutput_F8000 != null && rfOutput_F8000.Length > 0) xml.Append(rfOutput_F8000);
                if (dvbTOutput_F8000 != null && dvbTOutput_F8000.Length > 0) xml.Append(dvbTOutput_F8000);
                if (satInput_F8000 != null && satInput_F8000.Length > 0) xml.Append(satInput_F8000);
                if (outputServices_21_F8000 != null && outputServices_21_F8000.Length > 0) xml.Append(outputServices_21_F8000);
                if (outputServices_S23_F8000 != null && outputServices_S23_F8000.Length > 0) xml.Append(outputServices_S23_F8000);
                if (cam_F8000 != null && cam_F8000.Length > 0) xml.Append(cam_F8000);
                if (fransatMux_F8000 != null && fransatMux_F8000.Length > 0) xml.Append(fransatMux_F8000);
                if (fransatLnb_F8000 != null && fransatLnb_F8000.Length > 0) xml.Append(fransatLnb_F8000);
                xml.Append("</m>\r");
            }
            return xml.Bytes;
        }

        // 20230503.
        // VALORES ESPECÍFICOS F8000SDR/CPL/Troy.
        public byte[] ToXmlAllCurrentValuesBytes()
        {
            // Same structure and empty rule as ToXmlBytes, with cam in the same place, using the
            // current-values writers for the other sections.
            byte[] rfOutput_F8000 = rfOutput.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] dvbTOutput_F8000 = new byte[0];
            if (dvbTOutput != null) dvbTOutput_F8000 = dvbTOutput.ToXmlAllCurrentValuesBytes();
            byte[] satInput_F8000 = new byte[0];
            if (satInput != null) satInput_F8000 = satInput.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] outputServices_21_F8000 = new byte[0];
            if (outputServices_21 != null) outputServices_21_F8000 = outputServices_21.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] outputServices_S23_F8000 = new byte[0];
            if (outputServices_s23 != null) outputServices_S23_F8000 = outputServices_s23.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] cam_F8000 = new byte[0];
            if (cam != null) cam_F8000 = cam.ToXmlBytes(ModuleType);
            byte[] fransatMux_F8000 = new byte[0];
            if (fransatMux != null) fransatMux_F8000 = fransatMux.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] fransatLnb_F8000 = new byte[0];
            if (lnb != null) fransatLnb_F8000 = lnb.ToXmlAllCurrentValuesBytes(ModuleType);
            ByteBuffer xml = new ByteBuffer();
            // The wrapper is written only when at least one of the eight pieces has bytes.
            if (rfOutput_F8000 != null && rfOutput_F8000.Length > 0 ||
                dvbTOutput_F8000 != null && dvbTOutput_F8000.Length > 0 ||
                satInput_F8000 != null && satInput_F8000.Length > 0 ||
                outputServices_21_F8000 != null && outputServices_21_F8000.Length > 0 ||
                outputServices_S23_F8000 != null && outputServices_S23_F8000.Length > 0 ||
                cam_F8000 != null && cam_F8000.Length > 0 ||
                fransatMux_F8000 != null && fransatMux_F8000.Length > 0 ||
                fransatLnb_F8000 != null && fransatLnb_F8000.Length > 0)
            {
                xml.Append("<m>\r");
                if (rfOutput_F8000 != null && rfOutput_F8000.Length > 0) xml.Append(rfOutput_F8000);
                if (dvbTOutput_F8000 != null && dvbTOutput_F8000.Length > 0) xml.Append(dvbTOutput_F8000);
                if (satInput_F8000 != null && satInput_F8000.Length > 0) xml.Append(satInput_F8000);
                if (outputServices_21_F8000 != null && outputServices_21_F8000.Length > 0) xml.Append(outputServices_21_F8000);
                if (outputServices_S23_F8000 != null && outputServices_S23_F8000.Length > 0) xml.Append(outputServices_S23_F8000);
                if (cam_F8000 != null && cam_F8000.Length > 0) xml.Append(cam_F8000);
                if (fransatMux_F8000 != null && fransatMux_F8000.Length > 0) xml.Append(fransatMux_F8000);
                if (fransatLnb_F8000 != null && fransatLnb_F8000.Length > 0) xml.Append(fransatLnb_F8000);
                xml.Append("</m>\r");
            }
            return xml.Bytes;
        }

        // 20230503.
        // VALORES ESPECÍFICOS F8000SDR/CPL/Troy.
        public byte[] ToXmlAllSectionsBytes()
        {
            // Byte form of ToXMLTodasLasSeccionesCompletas, with the same order and the wrapper
            // always present; cam and extended are not written.
            ByteBuffer xml = new ByteBuffer();
            xml.Append("<m>\r");
            xml.Append(cfg.ToXmlBytes());
            xml.Append(modStatus.ToXmlCompleteBytes(ModuleType));
            xml.Append(modSettings.ToXmlCompleteBytes(ModuleType));
            if (uiStatus != null) xml.Append(uiStatus.ToXmlCompleteBytes(ModuleType));
            xml.Append(rfOutput.ToXmlCompleteBytes(ModuleType));
            if (dvbTOutput != null) xml.Append(dvbTOutput.ToXmlCompleteBytes());
            if (satInput != null) xml.Append(satInput.ToXmlCompleteBytes(ModuleType));
            if (outputServices_21 != null) xml.Append(outputServices_21.ToXmlCompleteBytes(ModuleType));
            if (outputServices_s23 != null) xml.Append(outputServices_s23.ToXmlCompleteBytes(ModuleType));
            if (fransatMux != null) xml.Append(fransatMux.ToXmlCompleteBytes(ModuleType));
            if (lnb != null) xml.Append(lnb.ToXmlCompleteBytes(ModuleType));
            xml.Append("</m>\r");
            return xml.Bytes;
        }

        // 20230503.
        // VALORES ESPECÍFICOS F8000SDR/CPL/Troy.
        public byte[] ToXmlBasicSectionsBytes()
        {
            // Byte form of ToXMLSeccionesBasicas, writing cfg, modStatus, modSettings and rfOutput
            // in full.
            ByteBuffer xml = new ByteBuffer();
            xml.Append("<m>\r");
            xml.Append(cfg.ToXmlBytes());
            xml.Append(modStatus.ToXmlCompleteBytes(ModuleType));
            xml.Append(modSettings.ToXmlCompleteBytes(ModuleType));
            xml.Append(rfOutput.ToXmlCompleteBytes(ModuleType));
            xml.Append("</m>\r");
            return xml.Bytes;
        }

        // FACTORY: Interfaz IS11.
        public S11RfOutput GetRfOutput()
        {
            // Returns the field's own reference, so edits through it show up in later
            // serialization.
            return rfOutput;
        }

        // FACTORY: Interfaz IS21.
        public S21OutputServices GetOutputServices()
        {
            // Non-null after ParseEquipo because of the empty substitute made there.
            return outputServices_21;
        }

        // FACTORY: Interfaz IS23.
        public S23PsiEdit GetPsiEdit()
        {
            // Null when S23PsiEdit.Parse found no section, so callers must test the result.
            return outputServices_s23;
        }

    }
}
