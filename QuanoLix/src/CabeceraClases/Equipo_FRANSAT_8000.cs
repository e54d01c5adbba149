/*
 * Builds an in-memory model of one module from a QuanoLix.ModuleBase and writes it back out as
 * XML, either as strings or as byte arrays. ParseEquipo runs each section's static Parse on the
 * same module and keeps whatever comes back. It gives each kept section an
 * OrdenVisualizacionPestaña number that sets its tab order. The serializers then read the section
 * fields in a fixed order, pass ModuleType to most section writers, and wrap the pieces in "<m>\r"
 * ... "</m>\r". rfOutput, modSettings, cfg and modStatus are dereferenced without null tests.
 */
using QuanoLix.Classes;
using QuanoLix.Sections;
using System.Linq;
using static QuanoLix.Sections.S23PsiEdit;

namespace CabeceraClases
{
    /// <summary>
    /// IToXmlBytes is met by the byte-array serializers, and IS11, IS21 and IS23 by the three
    /// getters at the end. The section fields are public, so callers can read or replace them after
    /// parsing.
    /// </summary>
    public class Equipo_FRANSAT_8000 : EquipoVirtual, IToXmlBytes, IS11, IS21, IS23
    {
        public S08Extended extended;
        public S09UiStatus uiStatus;
        public S11RfOutput rfOutput;
        public S16DvbtOutput dvbTOutput;
        public S19SatInput satInput;
        /// <summary>
        /// Never null straight after ParseEquipo, because a missing section is replaced by an empty
        /// S21OutputServices.
        /// </summary>
        public S21OutputServices outputServices_21;
        public S23PsiEdit outputServices_s23;  // Compatible entre F8000, IRIS y FDI.
        public S25Cam cam;
        public S26FransatMux fransatMux;
        public S27Lnb lnb;
        /// <summary>
        /// Handed to almost every section writer so each section renders for this module type; the
        /// dvbTOutput writers take no type argument.
        /// </summary>
        readonly QuanoLix.ModuleTypes ModuleType = QuanoLix.ModuleTypes.Fransat8000;


        /// <summary>
        /// Having no access modifier, the constructor is private, so instances come only from the
        /// two ParseEquipo overloads; base(equipo) passes the module to EquipoVirtual.
        /// </summary>
        Equipo_FRANSAT_8000(QuanoLix.ModuleBase equipo) : base(equipo)
        {
        }

        /// <summary>
        /// Each Parse call reads the same module and may return null when that section is absent.
        /// Absent sections stay null, except outputServices_21, and only present sections are
        /// numbered. fransatMux, rfOutput and dvbTOutput get the fixed tabs 1, 2 and 3, and later
        /// sections are numbered from contadorPestaña.
        /// </summary>
        public static Equipo_FRANSAT_8000 ParseEquipo(QuanoLix.ModuleBase equipo)
        {
            Equipo_FRANSAT_8000 eqv = new Equipo_FRANSAT_8000(equipo);
            eqv.modSettings = S03ModSettings.Parse(equipo);                //En todos los equipos.
            eqv.fransatMux = S26FransatMux.Parse(equipo);             // En F405+F406+FDI+F8000+Troya y compatibles.
            if (eqv.fransatMux != null) eqv.fransatMux.OrdenVisualizacionPestaña = 1;
            eqv.rfOutput = S11RfOutput.Parse(equipo);              // En F8000+Troya y compatibles.
            if (eqv.rfOutput != null) eqv.rfOutput.OrdenVisualizacionPestaña = 2;
            eqv.dvbTOutput = S16DvbtOutput.Parse(equipo);           // En F8000+Troya y compatibles.
            if (eqv.dvbTOutput != null) eqv.dvbTOutput.OrdenVisualizacionPestaña = 3;
            // The counter starts at 4 and rises only if lnb parsed. With lnb: lnb 4, satInput 5,
            // outputServices_21 6, outputServices_s23 7, cam 8, uiStatus 9. Without lnb, each of
            // those after lnb is one lower, so uiStatus becomes 8.
            int contadorPestaña = 4;
            eqv.lnb = S27Lnb.Parse(equipo);
            if (eqv.lnb != null)
            {
                eqv.lnb.OrdenVisualizacionPestaña = contadorPestaña;
                contadorPestaña++;
            }
            eqv.satInput = S19SatInput.Parse(equipo);                // En F8000+Troya y compatibles.
            // satInput takes the counter itself without bumping it. The later sections add fixed
            // offsets of +1 to +4, so their numbers are the same whether or not satInput parsed.
            if (eqv.satInput != null) eqv.satInput.OrdenVisualizacionPestaña = contadorPestaña;
            eqv.outputServices_21 = S21OutputServices.Parse(equipo); // En F405+F406+FDI+F8000+Troya y compatibles.
            // Substituting an empty section means this field always gets a tab number, and
            // GetOutputServices returns a non-null value for a freshly parsed module.
            if (eqv.outputServices_21 == null) eqv.outputServices_21 = new S21OutputServices();
            eqv.outputServices_21.OrdenVisualizacionPestaña = contadorPestaña + 1;
            eqv.outputServices_s23 = S23PsiEdit.Parse(equipo);           // En F405+F406+FDI+F8000+Troya y compatibles.
            if (eqv.outputServices_s23 != null) eqv.outputServices_s23.OrdenVisualizacionPestaña = contadorPestaña + 2;
            eqv.cam = S25Cam.Parse(equipo);                       // En FDI, F8000+Troya y compatibles.
            if (eqv.cam != null) eqv.cam.OrdenVisualizacionPestaña = contadorPestaña + 3;
            // extended is parsed but gets no tab number; uiStatus is numbered last, at
            // contadorPestaña + 4.
            eqv.extended = S08Extended.Parse(equipo);               // En todos los equipos.
            eqv.uiStatus = S09UiStatus.Parse(equipo);
            if (eqv.uiStatus != null) eqv.uiStatus.OrdenVisualizacionPestaña = contadorPestaña + 4;
            return eqv;
        }

        /// <summary>
        /// Follows the same steps and tab numbering as the one-argument overload. The one
        /// difference is that rfOutput is parsed with equipoCabecera as a second argument.
        /// </summary>
        public static Equipo_FRANSAT_8000 ParseEquipo(QuanoLix.ModuleBase equipo, QuanoLix.ModuleBase equipoCabecera)
        {
            Equipo_FRANSAT_8000 eqv = new Equipo_FRANSAT_8000(equipo);
            eqv.modSettings = S03ModSettings.Parse(equipo);                //En todos los equipos.
            eqv.fransatMux = S26FransatMux.Parse(equipo);             // En F405+F406+FDI+F8000+Troya y compatibles.
            if (eqv.fransatMux != null) eqv.fransatMux.OrdenVisualizacionPestaña = 1;
            eqv.rfOutput = S11RfOutput.Parse(equipo, equipoCabecera);              // En F8000+Troya y compatibles.
            if (eqv.rfOutput != null) eqv.rfOutput.OrdenVisualizacionPestaña = 2;
            eqv.dvbTOutput = S16DvbtOutput.Parse(equipo);           // En F8000+Troya y compatibles.
            if (eqv.dvbTOutput != null) eqv.dvbTOutput.OrdenVisualizacionPestaña = 3;
            int contadorPestaña = 4;
            eqv.lnb = S27Lnb.Parse(equipo);
            if (eqv.lnb != null)
            {
                eqv.lnb.OrdenVisualizacionPestaña = contadorPestaña;
                contadorPestaña++;
            }
            eqv.satInput = S19SatInput.Parse(equipo);                // En F8000+Troya y compatibles.
            if (eqv.satInput != null) eqv.satInput.OrdenVisualizacionPestaña = contadorPestaña;
            eqv.outputServices_21 = S21OutputServices.Parse(equipo); // En F405+F406+FDI+F8000+Troya y compatibles.
            if (eqv.outputServices_21 == null) eqv.outputServices_21 = new S21OutputServices();
            eqv.outputServices_21.OrdenVisualizacionPestaña = contadorPestaña + 1;
            eqv.outputServices_s23 = S23PsiEdit.Parse(equipo);           // En F405+F406+FDI+F8000+Troya y compatibles.
            if (eqv.outputServices_s23 != null) eqv.outputServices_s23.OrdenVisualizacionPestaña = contadorPestaña + 2;
            eqv.cam = S25Cam.Parse(equipo);                       // En FDI, F8000+Troya y compatibles.
            if (eqv.cam != null) eqv.cam.OrdenVisualizacionPestaña = contadorPestaña + 3;
            eqv.extended = S08Extended.Parse(equipo);               // En todos los equipos.
            eqv.uiStatus = S09UiStatus.Parse(equipo);
            if (eqv.uiStatus != null) eqv.uiStatus.OrdenVisualizacionPestaña = contadorPestaña + 4;
            return eqv;
        }

        // VALORES ESPECÍFICOS F8000SDR/CPL/Troy.
        public string ToXml()
        {
            // rfOutput is used without a null test, so it must have parsed.
            string rfOutput_F8000 = rfOutput.ToXml(ModuleType);
            // An absent section becomes "", so the concatenation below needs no further null
            // tests.
            string dvbTOutput_F8000 = dvbTOutput != null ? dvbTOutput.ToXml() : "";
            string SatInput_F8000 = satInput != null ? satInput.ToXml(ModuleType) : "";
            string outputServices_21_F8000 = "";
            if (outputServices_21 != null) outputServices_21_F8000 = outputServices_21.ToXml(ModuleType);
            string outputServices_S23_F8000 = outputServices_s23 != null ? outputServices_s23.ToXml(ModuleType) : "";
            string fransatMux_F8000 = fransatMux != null ? fransatMux.ToXml(ModuleType) : ""; // 20230208. Para Fransat8000 y FransatD8000.
            string fransatLnb_F8000 = "";
            if (lnb != null) fransatLnb_F8000 = lnb.ToXml(ModuleType);
            // Returns "" when all seven pieces are "", rather than an empty "<m>\r</m>\r" pair.
            // cam, uiStatus and extended never appear in this output.
            if (rfOutput_F8000 == "" && dvbTOutput_F8000 == "" && SatInput_F8000 == "" && outputServices_21_F8000 == "" && outputServices_S23_F8000 == "" && fransatMux_F8000 == "" && fransatLnb_F8000 == "") return "";
            else
            {
                // The pieces are written in a fixed order: rfOutput, dvbTOutput, satInput,
                // outputServices_21, outputServices_s23, fransatMux, lnb. This is not the tab
                // order from ParseEquipo; for example, fransatMux is tab 1 but is written sixth.
                string xml = "<m>\r";
                xml += rfOutput_F8000;
                xml += dvbTOutput_F8000;
                xml += SatInput_F8000;
                xml += outputServices_21_F8000;
                xml += outputServices_S23_F8000;
                xml += fransatMux_F8000; // 20230208. Para Fransat8000 y FransatD8000.
                xml += fransatLnb_F8000;
                xml += "</m>\r";
                return xml;
            }
        }

        // 20230208.
        // VALORES ESPECÍFICOS F8000SDR/CPL/Troy.
        public string ToXmlAllCurrentValues()
        {
            // Same gathering, order and all-empty rule as ToXml, but each section is asked for
            // ToXmlAllCurrentValues. rfOutput again has no null test.
            string rfOutput_F8000 = rfOutput.ToXmlAllCurrentValues(ModuleType);
            string dvbTOutput_F8000 = dvbTOutput != null ? dvbTOutput.ToXmlAllCurrentValues() : "";
            string satInput_F8000 = satInput != null ? satInput.ToXmlAllCurrentValues(ModuleType) : "";
            string outputServices_21_F8000 = "";
            if (outputServices_21 != null) outputServices_21_F8000 = outputServices_21.ToXmlAllCurrentValues(ModuleType);
            string outputServices_S23_F8000 = outputServices_s23 != null ? outputServices_s23.ToXmlAllCurrentValues(ModuleType) : "";
            string fransatMux_F8000 = fransatMux != null ? fransatMux.ToXmlAllCurrentValues(ModuleType) : ""; // 20230208. Para Fransat8000 y FransatD8000.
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
                xml += fransatMux_F8000; // 20230208. Para Fransat8000 y FransatD8000.
                xml += fransatLnb_F8000;
                xml += "</m>\r";
                return xml;
            }
        }

        // 20230208.
        // VALORES ESPECÍFICOS F8000SDR/CPL/Troy.
        public string ToXMLTodasLasSeccionesCompletas()
        {
            // The wrapper is always written, even when no optional section is present. cfg,
            // modStatus and modSettings come first and are written without null tests. uiStatus
            // follows, and it appears here although ToXml leaves it out.
            string xml = "<m>\r";
            xml += cfg.ToXml();
            xml += modStatus.ToXmlComplete(ModuleType);
            xml += modSettings.ToXmlComplete(ModuleType);
            if (uiStatus != null) xml += uiStatus.ToXmlComplete(ModuleType);
            // rfOutput is written unconditionally and lnb last; cam and extended are not written
            // by this method.
            xml += rfOutput.ToXmlComplete(ModuleType);
            if (dvbTOutput != null) xml += dvbTOutput.ToXmlComplete();
            if (satInput != null) xml += satInput.ToXmlComplete(ModuleType);
            if (outputServices_21 != null) xml += outputServices_21.ToXmlComplete(ModuleType);
            if (outputServices_s23 != null) xml += outputServices_s23.ToXmlComplete(ModuleType);
            if (fransatMux != null) xml += fransatMux.ToXmlComplete(ModuleType);// 20230208. Para Fransat8000 y FransatD8000.
            if (lnb != null) xml += lnb.ToXmlComplete(ModuleType);
            xml += "</m>\r";
            return xml;
        }

        /// <summary>
        /// Writes the same head as ToXMLTodasLasSeccionesCompletas (cfg, modStatus, modSettings,
        /// rfOutput) and none of the optional sections, always inside the wrapper.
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

        // BYTES. AÑADIDO Equipo_FRANSAT_8000 20230503.
        // VALORES ESPECÍFICOS F8000SDR/CPL/Troy.
        public byte[] ToXmlBytes()
        {
            // Byte-array counterpart of ToXml with the same seven sections; an absent section
            // becomes a zero-length array instead of "".
            byte[] rfOutput_F8000 = rfOutput.ToXmlBytes(ModuleType);
            byte[] dvbTOutput_F8000 = dvbTOutput != null ? dvbTOutput.ToXmlBytes() : new byte[0];
            byte[] satInput_F8000 = satInput != null ? satInput.ToXmlBytes(ModuleType) : new byte[0];
            byte[] outputServices_21_F8000 = new byte[0];
            if (outputServices_21 != null) outputServices_21_F8000 = outputServices_21.ToXmlBytes(ModuleType);
            byte[] outputServices_S23_F8000 = outputServices_s23 != null ? outputServices_s23.ToXmlBytes(ModuleType) : new byte[0];
            byte[] fransatMux_F8000 = fransatMux != null ? fransatMux.ToXmlBytes(ModuleType) : new byte[0]; // 20230208. Para Fransat8000 y FransatD8000.
            byte[] fransatLnb_F8000 = new byte[0];
            if (lnb != null) fransatLnb_F8000 = lnb.ToXmlBytes(ModuleType);
            // The buffer starts empty. If the test below fails, nothing is appended and the method
            // returns the Bytes of an untouched buffer, not a wrapper.
            ByteBuffer xml = new ByteBuffer();
            // A null or zero-length result counts as empty, so a section writer that returns null
            // is skipped rather than appended.
            if (rfOutput_F8000 != null && rfOutput_F8000.Length > 0 ||
                dvbTOutput_F8000 != null && dvbTOutput_F8000.Length > 0 ||
                satInput_F8000 != null && satInput_F8000.Length > 0 ||
                outputServices_21_F8000 != null && outputServices_21_F8000.Length > 0 ||
                outputServices_S23_F8000 != null && outputServices_S23_F8000.Length > 0 ||
                fransatMux_F8000 != null && fransatMux_F8000.Length > 0 || // 20230208. Para Fransat8000 y FransatD8000.
                fransatLnb_F8000 != null && fransatLnb_F8000.Length > 0)
            {
                // Append is given both tag strings and section byte arrays, keeping the same order
                // as ToXml.
                xml.Append("<m>\r");
                if (rfOutput_F8000 != null && rfOutput_F8000.Length > 0) xml.Append(rfOutput_F8000);
                if (dvbTOutput_F8000 != null && dvbTOutput_F8000.Length > 0) xml.Append(dvbTOutput_F8000);
                if (satInput_F8000 != null && satInput_F8000.Length > 0) xml.Append(satInput_F8000);
                if (outputServices_21_F8000 != null && outputServices_21_F8000.Length > 0) xml.Append(outputServices_21_F8000);
                if (outputServices_S23_F8000 != null && outputServices_S23_F8000.Length > 0) xml.Append(outputServices_S23_F8000);
                if (fransatMux_F8000 != null && fransatMux_F8000.Length > 0) xml.Append(fransatMux_F8000); // 20230208. Para Fransat8000 y FransatD8000.
                if (fransatLnb_F8000 != null && fransatLnb_F8000.Length > 0) xml.Append(fransatLnb_F8000);
                xml.Append("</m>\r");
            }
            return xml.Bytes;
        }

        // 20230503.
        // VALORES ESPECÍFICOS F8000SDR/CPL/Troy.
        public byte[] ToXmlAllCurrentValuesBytes()
        {
            // Same shape and empty rule as ToXmlBytes, but each section is asked for its
            // ToXmlAllCurrentValuesBytes output.
            byte[] rfOutput_F8000 = rfOutput.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] dvbTOutput_F8000 = dvbTOutput != null ? dvbTOutput.ToXmlAllCurrentValuesBytes() : new byte[0];
            byte[] satInput_F8000 = satInput != null ? satInput.ToXmlAllCurrentValuesBytes(ModuleType) : new byte[0];
            byte[] outputServices_21_F8000 = new byte[0];
            if (outputServices_21 != null) outputServices_21_F8000 = outputServices_21.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] outputServices_S23_F8000 = outputServices_s23 != null ? outputServices_s23.ToXmlAllCurrentValuesBytes(ModuleType) : new byte[0];
            byte[] fransatMux_F8000 = fransatMux != null ? fransatMux.ToXmlAllCurrentValuesBytes(ModuleType) : new byte[0]; // 20230208. Para Fransat8000 y FransatD8000.
            byte[] fransatLnb_F8000 = new byte[0];
            if (lnb != null) fransatLnb_F8000 = lnb.ToXmlAllCurrentValuesBytes(ModuleType);
            ByteBuffer xml = new ByteBuffer();
            if (rfOutput_F8000 != null && rfOutput_F8000.Length > 0 ||
                dvbTOutput_F8000 != null && dvbTOutput_F8000.Length > 0 ||
                satInput_F8000 != null && satInput_F8000.Length > 0 ||
                outputServices_21_F8000 != null && outputServices_21_F8000.Length > 0 ||
                outputServices_S23_F8000 != null && outputServices_S23_F8000.Length > 0 ||
                fransatMux_F8000 != null && fransatMux_F8000.Length > 0 || // 20230208. Para Fransat8000 y FransatD8000.
                fransatLnb_F8000 != null && fransatLnb_F8000.Length > 0)
            {
                xml.Append("<m>\r");
                if (rfOutput_F8000 != null && rfOutput_F8000.Length > 0) xml.Append(rfOutput_F8000);
                if (dvbTOutput_F8000 != null && dvbTOutput_F8000.Length > 0) xml.Append(dvbTOutput_F8000);
                if (satInput_F8000 != null && satInput_F8000.Length > 0) xml.Append(satInput_F8000);
                if (outputServices_21_F8000 != null && outputServices_21_F8000.Length > 0) xml.Append(outputServices_21_F8000);
                if (outputServices_S23_F8000 != null && outputServices_S23_F8000.Length > 0) xml.Append(outputServices_S23_F8000);
                if (fransatMux_F8000 != null && fransatMux_F8000.Length > 0) xml.Append(fransatMux_F8000); // 20230208. Para Fransat8000 y FransatD8000.
                if (fransatLnb_F8000 != null && fransatLnb_F8000.Length > 0) xml.Append(fransatLnb_F8000);
                xml.Append("</m>\r");
            }
            return xml.Bytes;
        }

        // 20230503.
        // VALORES ESPECÍFICOS F8000SDR/CPL/Troy.
        public byte[] ToXmlAllSectionsBytes()
        {
            // Byte form of ToXMLTodasLasSeccionesCompletas: same sections, same order, same
            // unconditional writes, and the wrapper is always present.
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
            if (fransatMux != null) xml.Append(fransatMux.ToXmlCompleteBytes(ModuleType)); // 20230208. Para Fransat8000 y FransatD8000.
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
            // Returns the field's own reference, so changes made through it show up in later
            // serialization.
            return rfOutput;
        }

        // FACTORY: Interfaz IS21.
        public S21OutputServices GetOutputServices()
        {
            // Not null after ParseEquipo, since a missing section is replaced there by an empty
            // S21OutputServices.
            return outputServices_21;
        }

        // FACTORY: Interfaz IS23.
        public S23PsiEdit GetPsiEdit()
        {
            // Can be null when S23PsiEdit.Parse found nothing, so callers must test the result.
            return outputServices_s23;
        }

    }
}
