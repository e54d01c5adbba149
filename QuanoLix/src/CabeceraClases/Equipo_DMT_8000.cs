/*
 * Builds a DMT module model from a parsed module by filling one field per typed section, then
 * writes that model out as text or bytes in several forms. A ParseEquipo overload must run first,
 * because the constructor is private and the typed fields are set only there. Each parse gives a
 * section a fixed tab number. The ToXml and all-current-values forms cover only the four output
 * sections and yield nothing when all four are empty. The complete and basic forms always write
 * the inherited cfg, status and settings blocks inside an m wrapper.
 */
using System;
using QuanoLix;
using QuanoLix.Classes;
using QuanoLix.Sections;

namespace CabeceraClases
{
    /// <summary>
    /// DMT module: instead of a generic section list, it holds typed sections and fixes their tab
    /// order: RF output 1, DVB-T 2, services 3, PSI 4, UI status 5.
    /// </summary>
    public class Equipo_DMT_8000 : EquipoVirtual, IToXmlBytes, IS11, IS21, IS23
    {
        /// <summary>
        /// Passed to most section writers. The DVB-T writers take no module type argument.
        /// </summary>
        private readonly ModuleTypes ModuleType = ModuleTypes.Dmt8000;
        public S08Extended extended;
        /// <summary>
        /// Written only by the complete forms. The current-value and basic forms leave it out.
        /// </summary>
        public S09UiStatus uiStatus;
        /// <summary>
        /// Of the typed sections, this is the only one written by every form here, including the
        /// basic ones.
        /// </summary>
        public S11RfOutput rfOutput;
        public S16DvbtOutput dvbTOutput;
        public S21OutputServices outputServices_21;
        public S23PsiEdit outputServices_s23;
        /// <summary>
        /// Only the ParseEquipo overloads call this, so every instance has gone through their
        /// section parsing.
        /// </summary>
        private Equipo_DMT_8000(ModuleBase equipo)
            : base(equipo)
        {
        }
        /// <summary>
        /// A null result from a section parser leaves that field null and skips its tab number.
        /// </summary>
        public static Equipo_DMT_8000 ParseEquipo(ModuleBase equipo)
        {
            Equipo_DMT_8000 EquipoParseado = new Equipo_DMT_8000(equipo);
            // Settings get no tab number and no null check. The complete and basic forms later
            // write them directly.
            EquipoParseado.modSettings = S03ModSettings.Parse(equipo);
            EquipoParseado.rfOutput = S11RfOutput.Parse(equipo); if (EquipoParseado.rfOutput!=null) EquipoParseado.rfOutput.OrdenVisualizacionPestaña = 1;
            EquipoParseado.dvbTOutput = S16DvbtOutput.Parse(equipo); if (EquipoParseado.dvbTOutput != null) EquipoParseado.dvbTOutput.OrdenVisualizacionPestaña = 2;
            // Section 21 is the only one replaced by an empty instance when it is missing, so
            // outputServices_21 is never null after parsing, even when the module lacks that
            // section.
            EquipoParseado.outputServices_21 = S21OutputServices.Parse(equipo); if (EquipoParseado.outputServices_21 == null) EquipoParseado.outputServices_21 = new S21OutputServices(); EquipoParseado.outputServices_21.OrdenVisualizacionPestaña = 3;
            EquipoParseado.outputServices_s23 = S23PsiEdit.Parse(equipo);     if (EquipoParseado.outputServices_s23 != null) EquipoParseado.outputServices_s23.OrdenVisualizacionPestaña = 4;
            // Extended settings are parsed but given no tab order and never serialized in this
            // class.
            EquipoParseado.extended = S08Extended.Parse(equipo);
            // Tab numbers do not follow parse order. Extended settings are parsed in between and
            // get no number, and UI status is parsed last but still takes 5.
            EquipoParseado.uiStatus = S09UiStatus.Parse(equipo); if (EquipoParseado.uiStatus != null) EquipoParseado.uiStatus.OrdenVisualizacionPestaña = 5;
            
            return EquipoParseado;
        }
        /// <summary>
        /// Same as the single-module overload, except that RF output is parsed with the headend
        /// module as a second source.
        /// </summary>
        public static Equipo_DMT_8000 ParseEquipo(ModuleBase equipo, ModuleBase equipoCabecera)
        {
            // Construction matches the single-module overload, so both overloads leave the same
            // fields null or set.
            Equipo_DMT_8000 EquipoParseado = new Equipo_DMT_8000(equipo);
            EquipoParseado.modSettings = S03ModSettings.Parse(equipo);
            // This is the only step that differs from the single-module overload.
            EquipoParseado.rfOutput = S11RfOutput.Parse(equipo, equipoCabecera); if (EquipoParseado.rfOutput != null) EquipoParseado.rfOutput.OrdenVisualizacionPestaña = 1;
            EquipoParseado.dvbTOutput = S16DvbtOutput.Parse(equipo); if (EquipoParseado.dvbTOutput != null) EquipoParseado.dvbTOutput.OrdenVisualizacionPestaña = 2;
            // As in the other overload, section 21 is replaced by an empty instance when it is
            // missing.
            EquipoParseado.outputServices_21 = S21OutputServices.Parse(equipo); if (EquipoParseado.outputServices_21 == null) EquipoParseado.outputServices_21 = new S21OutputServices(); EquipoParseado.outputServices_21.OrdenVisualizacionPestaña = 3;
            EquipoParseado.outputServices_s23 = S23PsiEdit.Parse(equipo);     if (EquipoParseado.outputServices_s23 != null) EquipoParseado.outputServices_s23.OrdenVisualizacionPestaña = 4;
            EquipoParseado.extended = S08Extended.Parse(equipo);
            EquipoParseado.uiStatus = S09UiStatus.Parse(equipo); if (EquipoParseado.uiStatus != null) EquipoParseado.uiStatus.OrdenVisualizacionPestaña = 5;

            return EquipoParseado;
        }
        /// <summary>
        /// Returns an empty string instead of an empty &lt;m&gt; element when no section has
        /// anything to write, so callers can tell "nothing" apart from an empty module.
        /// </summary>
        private string ToXml()
        {
            // rfOutput is dereferenced without a null check, although parsing may leave it null;
            // only section 21 is guaranteed here.
            string rfOutput_Xml      = rfOutput.ToXml(ModuleType);
            // A missing section becomes an empty string, so the emptiness test below treats it
            // like a section with nothing to write.
            string dvbTOutput_Xml    = dvbTOutput != null ? dvbTOutput.ToXml() : "";
            string outputServices_Xml = "";
            // The field is public, so this check still matters if it is set to null after parsing.
            if (outputServices_21 != null) outputServices_Xml = outputServices_21.ToXml(ModuleType);
            string outputPsi_Xml     = outputServices_s23 != null ? outputServices_s23.ToXml(ModuleType) : "";

            // For example, if rfOutput_Xml is the only non-empty part, the result is the m open
            // line, that text, then the m close line.
            if (rfOutput_Xml=="" && dvbTOutput_Xml=="" && outputServices_Xml=="" && outputPsi_Xml=="") return "";
            else
            {
                // Each wrapper line ends with a carriage return alone, as in every other form in
                // this class.
                string xml = "<m>" + "\r";

                xml += rfOutput_Xml;
                xml += dvbTOutput_Xml;
                xml += outputServices_Xml;
                xml += outputPsi_Xml;
                
                xml += "</m>" + "\r";
                return xml;
            }
        }
        /// <summary>
        /// Same assembly as ToXml, but each section is asked for all its current values. An
        /// all-empty result is still an empty string.
        /// </summary>
        public string ToXmlAllCurrentValues()
        {
            string rfOutput_Xml       = rfOutput.ToXmlAllCurrentValues(ModuleType);
            string dvbTOutput_Xml     = dvbTOutput != null ? dvbTOutput.ToXmlAllCurrentValues() : "";
            string outputServices_Xml = "";
            if (outputServices_21 != null) outputServices_Xml = outputServices_21.ToXmlAllCurrentValues(ModuleType);
            string outputPsi_Xml      = outputServices_s23 != null ? outputServices_s23.ToXmlAllCurrentValues(ModuleType) : "";

            if (rfOutput_Xml == "" && dvbTOutput_Xml == "" && outputServices_Xml == "" && outputPsi_Xml == "") return "";
            else
            {
                string xml = "<m>" + "\r";

                xml += rfOutput_Xml;
                xml += dvbTOutput_Xml;
                xml += outputServices_Xml;
                xml += outputPsi_Xml;
                
                xml += "</m>" + "\r";
                return xml;
            }
        }
        /// <summary>
        /// The m wrapper is always written. The order here is cfg, status, settings, UI status, RF,
        /// DVB-T, 21, 23, which differs from the tab order, where UI status is 5.
        /// </summary>
        public string ToXMLTodasLasSeccionesCompletas()
        {
            string xml = "<m>" + "\r";
            // cfg and modStatus are inherited and written without a null check.
            xml += cfg.ToXml();
            xml += modStatus.ToXmlComplete(ModuleType);
            xml += modSettings.ToXmlComplete(ModuleType);
            if(uiStatus!=null) xml += uiStatus.ToXmlComplete(ModuleType);
            // Unlike the sections around it, RF output is appended without a null check.
            xml += rfOutput.ToXmlComplete(ModuleType);
            if(dvbTOutput!=null) xml += dvbTOutput.ToXmlComplete();
            if(outputServices_21!=null) xml += outputServices_21.ToXmlComplete(ModuleType);
            if(outputServices_s23!=null) xml += outputServices_s23.ToXmlComplete(ModuleType);		
            xml += "</m>" + "\r";
            return xml;
        }
        /// <summary>
        /// The basic form carries only cfg, status, settings and RF output.
        /// </summary>
        public string ToXMLSeccionesBasicas()
        {
            // UI status and the other output sections are left out even when present.
            string xml = "<m>" + "\r";
            xml += cfg.ToXml();
            xml += modStatus.ToXmlComplete(ModuleType);
            xml += modSettings.ToXmlComplete(ModuleType);
            xml += rfOutput.ToXmlComplete(ModuleType);
            xml += "</m>" + "\r";
            return xml;
        }
        /// <summary>
        /// Byte counterpart of ToXml: null or zero-length parts are skipped, and if every part is
        /// empty the result is the bytes of an empty buffer with no &lt;m&gt; wrapper at all.
        /// </summary>
        public Byte[] ToXmlBytes()
        {
            // Part order must match ToXml so that the text and byte forms list sections alike.
            byte[] rfOutput_Xml      = rfOutput.ToXmlBytes(ModuleType);
            // A missing section becomes a zero-length array, so the Length tests below treat it
            // like an empty one. The null tests also cover section writers that return null.
            byte[] dvbTOutput_Xml    = dvbTOutput != null ? dvbTOutput.ToXmlBytes() : new byte[0];
            byte[] outputServices_Xml = new byte[0];
            if (outputServices_21 != null) outputServices_Xml = outputServices_21.ToXmlBytes(ModuleType);
            byte[] outputPsi_Xml     = outputServices_s23 != null ? outputServices_s23.ToXmlBytes(ModuleType) : new byte[0];

            // The buffer collects every part, and its Bytes are read once at the end.
            ByteBuffer xml = new ByteBuffer();
            // For example, if RF output is empty and DVB-T yields 40 bytes, the wrapper holds only
            // those 40 bytes.
            if ((rfOutput_Xml != null && rfOutput_Xml.Length > 0) ||
                (dvbTOutput_Xml != null && dvbTOutput_Xml.Length > 0) ||
                (outputServices_Xml != null && outputServices_Xml.Length > 0) ||
                (outputPsi_Xml != null && outputPsi_Xml.Length > 0))
            {
                xml.Append("<m>" + "\r");

                if (rfOutput_Xml != null && rfOutput_Xml.Length > 0)
                    xml.Append(rfOutput_Xml);
                if (dvbTOutput_Xml != null && dvbTOutput_Xml.Length >0)
                    xml.Append(dvbTOutput_Xml);
                if (outputServices_Xml != null && outputServices_Xml.Length > 0)
                    xml.Append(outputServices_Xml);
                if (outputPsi_Xml != null && outputPsi_Xml.Length > 0)
                    xml.Append(outputPsi_Xml);
                xml.Append("</m>" + "\r");
            }
            return xml.Bytes;
        }
        /// <summary>
        /// Byte counterpart of ToXmlAllCurrentValues, with the same skip rules as ToXmlBytes.
        /// </summary>
        public Byte[] ToXmlAllCurrentValuesBytes()
        {
            byte[] rfOutput_Xml      = rfOutput.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] dvbTOutput_Xml    = dvbTOutput != null ? dvbTOutput.ToXmlAllCurrentValuesBytes() : new byte[0];
            byte[] outputServices_Xml = new byte[0];
            if (outputServices_21 != null) outputServices_Xml = outputServices_21.ToXmlAllCurrentValuesBytes(ModuleType);
            byte[] outputPsi_Xml     = outputServices_s23 != null ? outputServices_s23.ToXmlAllCurrentValuesBytes(ModuleType) : new byte[0];

            ByteBuffer xml = new ByteBuffer();
            // Same rule as ToXmlBytes: the m wrapper appears only if at least one part has bytes.
            if ((rfOutput_Xml != null && rfOutput_Xml.Length > 0) ||
                (dvbTOutput_Xml != null && dvbTOutput_Xml.Length > 0) ||
                (outputServices_Xml != null && outputServices_Xml.Length > 0) ||
                (outputPsi_Xml != null && outputPsi_Xml.Length > 0))
            {
                xml.Append("<m>" + "\r");

                if (rfOutput_Xml != null && rfOutput_Xml.Length > 0)
                    xml.Append(rfOutput_Xml);
                if (dvbTOutput_Xml != null && dvbTOutput_Xml.Length > 0)
                    xml.Append(dvbTOutput_Xml);
                if (outputServices_Xml != null && outputServices_Xml.Length > 0)
                    xml.Append(outputServices_Xml);
                if (outputPsi_Xml != null && outputPsi_Xml.Length > 0)
                    xml.Append(outputPsi_Xml);
                xml.Append("</m>" + "\r");
            }
            return xml.Bytes;
        }
        /// <summary>
        /// Byte counterpart of ToXMLTodasLasSeccionesCompletas; the parts must be kept in the same
        /// order so both forms match.
        /// </summary>
        public Byte[] ToXmlAllSectionsBytes()
        {
            // Unlike ToXmlBytes, there is no emptiness test, so the wrapper and the three fixed
            // blocks are always written.
            ByteBuffer xml = new ByteBuffer();
            xml.Append("<m>" + "\r");
            xml.Append(cfg.ToXmlBytes());
            xml.Append(modStatus.ToXmlCompleteBytes(ModuleType));
            xml.Append(modSettings.ToXmlCompleteBytes(ModuleType));
            // UI status is the only part written before RF output that can be absent.
            if (uiStatus != null) xml.Append(uiStatus.ToXmlCompleteBytes(ModuleType));
            xml.Append(rfOutput.ToXmlCompleteBytes(ModuleType));
            if (dvbTOutput != null) xml.Append(dvbTOutput.ToXmlCompleteBytes());
            if (outputServices_21 != null) xml.Append(outputServices_21.ToXmlCompleteBytes(ModuleType));
            if (outputServices_s23 != null) xml.Append(outputServices_s23.ToXmlCompleteBytes(ModuleType));		
            xml.Append("</m>" + "\r");
            return xml.Bytes;
        }
        /// <summary>
        /// Byte counterpart of ToXMLSeccionesBasicas, with the same four parts in the same order.
        /// </summary>
        public Byte[] ToXmlBasicSectionsBytes()
        {
            ByteBuffer xml = new ByteBuffer();
            xml.Append("<m>" + "\r");
            xml.Append(cfg.ToXmlBytes());
            xml.Append(modStatus.ToXmlCompleteBytes(ModuleType));
            xml.Append(modSettings.ToXmlCompleteBytes(ModuleType));
            xml.Append(rfOutput.ToXmlCompleteBytes(ModuleType));
            xml.Append("</m>" + "\r");
            return xml.Bytes;
        }

        /// <summary>
        /// Returns the field itself, so changes the caller makes to it show up in later
        /// serialization of this instance. The result is null if parsing found no RF output.
        /// </summary>
        public S11RfOutput GetRfOutput()
        {
            return rfOutput;
        }

        /// <summary>
        /// Not null after parsing, since a missing section 21 is replaced by an empty instance.
        /// </summary>
        public S21OutputServices GetOutputServices()
        {
            return outputServices_21;
        }

        /// <summary>
        /// May be null when parsing found no section 23.
        /// </summary>
        public S23PsiEdit GetPsiEdit()
        {
            return outputServices_s23;
        }
    }
}
