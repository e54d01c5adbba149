/*
 * Wraps a module of unknown type. ParseEquipo sorts the module's sections by number, keeps them in
 * a list and in a 1-based tab-order map, and reads the module settings. The three string builders
 * walk those sections and emit a line-oriented markup in which each tag and value ends with a
 * carriage return, choosing sections and parameters by their numbers. The Bytes methods return
 * those strings encoded as UTF-8. Parameter groups are written by two helpers, one with values
 * only and one that also carries type, options and ranges.
 */
using System;
using System.Text;
using System.Collections.Generic;
using QuanoLix;
using QuanoLix.Sections;
using QuanoLix.Classes;
using System.Linq;

namespace CabeceraClases
{
    public class Equipo_Desconocido : EquipoVirtual, IToXmlBytes, IS11
    {
        private readonly ModuleTypes ModuleType   = ModuleTypes.Unknown;
        private List<SectionBase> secciones       = new List<SectionBase>();
        /// <summary>
        /// Maps 1-based tab position to section, in the same ascending-number order as secciones;
        /// keys are positions, not section numbers, so duplicate section numbers do not collide.
        /// </summary>
        private Dictionary<int, SectionBase> ordenVisualizacionPestañas = new Dictionary<int, SectionBase>();
        public List<SectionBase> Secciones { get { return secciones; } }
        public Dictionary<int, SectionBase> OrdenVisualizacionPestañas { get { return ordenVisualizacionPestañas; } }
        /// <summary>
        /// Kept so GetRfOutput can parse section 11 from the whole module.
        /// </summary>
        private ModuleBase moduleBase = null;
        /// <summary>
        /// Private, so instances come only from ParseEquipo, which assigns modSettings before the
        /// full and basic exports read it.
        /// </summary>
        private Equipo_Desconocido(ModuleBase equipo)
            : base(equipo)
        {
            moduleBase = equipo;
        }

        public static Equipo_Desconocido ParseEquipo(ModuleBase equipo)
        {
            // Sorts the caller's own Sections list in place, so the module passed in is reordered
            // too; List.Sort is not stable, so sections sharing a number may swap.
            equipo.Sections.Sort(ordenarSeccionPorNumeroSeccion);
            Equipo_Desconocido EquipoParseado = new Equipo_Desconocido(equipo);

            EquipoParseado.modSettings = S03ModSettings.Parse(equipo);
            foreach (var s in equipo.Sections)
                EquipoParseado.secciones.Add(s);
            // Example: sections numbered 4, 9 and 11 after sorting give keys 1→4, 2→9, 3→11.
            for (int i = 1; i <= EquipoParseado.secciones.Count; i++)
                EquipoParseado.ordenVisualizacionPestañas.Add(i, EquipoParseado.secciones[i-1]);

            return EquipoParseado;
        }

        /// <summary>
        /// Orders sections by ascending Number.
        /// </summary>
        private static int ordenarSeccionPorNumeroSeccion(SectionBase s1, SectionBase s2)
        {
            return s1.Number.CompareTo(s2.Number);
        }

        /// <summary>
        /// Values-only export: includes just sections numbered above 9, and within them parameters
        /// below 90 whose type is not O; no parameter types, options or ranges are written.
        /// </summary>
        public string ToXmlAllCurrentValues()
        {
            // Tags and values each end with a carriage return rather than a newline.
            string xml = "<m>" + "\r";
            foreach (var s in secciones)
                if (s.Number > 9)
                {
                    xml += "<s>" + "\r";
                    xml += s.Number.ToString() + "\r"; xml += s.Name + "\r";
                    foreach (var p in s.Parameters)
                        if (p.ParameterType != ParameterTypes.O && p.Number < 90)
                        {
                            xml += Parameter.ParameterBeginToXml(p.Number, p.Name);
                            switch (p.ValueType)
                            {
                                case ValueTypes.Boolean: xml += Parameter.BooleanToXml(p.BooleanValue); break;
                                case ValueTypes.Button: xml += Parameter.ButtonToXml(p.BooleanValue); break;
                                case ValueTypes.Text: xml += Parameter.TextToXml(p.TextValue); break;
                                case ValueTypes.List: xml += Parameter.TextListToXml(p.TextValue); break;
                                case ValueTypes.Integer: xml += Parameter.IntegerToXml(p.IntegerValue); break;
                                case ValueTypes.Decimal: xml += Parameter.DecimalToXml(p.DecimalValue); break;
                                // The values-only group helper writes its own leading 0 line
                                // before the groups.
                                case ValueTypes.ParameterGroup: xml += grupoTodosLosValoresActualesToXml(p.ParameterGroupOptions); break;
                            }
                            xml += Parameter.ParameterEndToXml();
                        }
                    xml += "</s>" + "\r";
                }
            xml += "</m>" + "\r";
            return xml;
        }
        /// <summary>
        /// Full export: after config, status and settings, includes sections 4 to 7 and every
        /// section above 8, so 1 to 3 and 8 are left out; since &amp;&amp; binds tighter than ||,
        /// section 9 passes and 8 does not. Parameters numbered 90 and above are skipped; the rest
        /// carry their type and, for lists and numbers, their options or min, max and step.
        /// </summary>
        public string ToXMLTodasLasSeccionesCompletas()
        {
            string xml = "<m>" + "\r";
            xml += cfg.ToXml();
            xml += modStatus.ToXmlComplete(ModuleType);
            xml += modSettings.ToXmlComplete(ModuleType);
            foreach (var s in secciones)
                if (3 < s.Number && s.Number < 8 || s.Number > 8)
                {
                    xml += "<s>" + "\r";
                    xml += s.Number.ToString() + "\r";
                    xml += s.Name + "\r";
                    foreach (var p in s.Parameters)
                        if (p.Number < 90)
                        {
                            xml += Parameter.ParameterBeginToXml(p.Number, p.Name, p.ParameterType);
                            switch (p.ValueType)
                            {
                                case ValueTypes.Boolean: xml += Parameter.BooleanToXml(p.BooleanValue); break;
                                case ValueTypes.Button: xml += Parameter.ButtonToXml(p.BooleanValue); break;
                                case ValueTypes.Text: xml += Parameter.TextToXml(p.TextValue); break;
                                case ValueTypes.List: xml += Parameter.TextListToXml(p.TextValue,p.TextOptions); break;
                                case ValueTypes.Integer: xml += Parameter.IntegerToXml(p.IntegerValue,p.IntegerValueMin,p.IntegerValueMax,p.IntegerValueInc); break;
                                case ValueTypes.Decimal: xml += Parameter.DecimalToXml(p.DecimalValue,p.DecimalValueMin,p.DecimalValueMax,p.DecimalValueInc); break;
                                // Here the caller writes the 0 line, because the complete group
                                // helper does not.
                                case ValueTypes.ParameterGroup: xml += "0" + "\r"; xml += grupoTodosLosValoresCompletosToXml(p.ParameterGroupOptions); break;
                            }
                            xml += Parameter.ParameterEndToXml();
                        }
                    xml += "</s>" + "\r";
                }
            xml += "</m>" + "\r";
            return xml;
        }
        /// <summary>
        /// Same layout as the full export but limited to sections 4 to 7 and section 11; for
        /// example, section 9 or 12 appears in the full export and is dropped here.
        /// </summary>
        public string ToXMLSeccionesBasicas()
        {
            string xml = "<m>" + "\r";
            xml += cfg.ToXml();
            xml += modStatus.ToXmlComplete(ModuleType);
            xml += modSettings.ToXmlComplete(ModuleType);
            foreach (var s in secciones)
                if (3 < s.Number && s.Number < 8 || s.Number == 11)
                {
                    xml += "<s>" + "\r";
                    xml += s.Number.ToString() + "\r";
                    xml += s.Name + "\r";
                    foreach (var p in s.Parameters)
                        if ( p.Number < 90)
                        {
                            xml += Parameter.ParameterBeginToXml(p.Number, p.Name, p.ParameterType);
                            switch (p.ValueType)
                            {
                                case ValueTypes.Boolean: xml += Parameter.BooleanToXml(p.BooleanValue); break;
                                case ValueTypes.Button: xml += Parameter.ButtonToXml(p.BooleanValue); break;
                                case ValueTypes.Text: xml += Parameter.TextToXml(p.TextValue); break;
                                case ValueTypes.List: xml += Parameter.TextListToXml(p.TextValue, p.TextOptions); break;
                                case ValueTypes.Integer: xml += Parameter.IntegerToXml(p.IntegerValue, p.IntegerValueMin, p.IntegerValueMax, p.IntegerValueInc); break;
                                case ValueTypes.Decimal: xml += Parameter.DecimalToXml(p.DecimalValue, p.DecimalValueMin, p.DecimalValueMax, p.DecimalValueInc); break;
                                case ValueTypes.ParameterGroup: xml += "0" + "\r"; xml += grupoTodosLosValoresCompletosToXml(p.ParameterGroupOptions); break;
                            }
                            xml += Parameter.ParameterEndToXml();
                        }
                    xml += "</s>" + "\r";
                }
            xml += "</m>" + "\r";
            return xml;
        }
        public Byte[] ToXmlBytes() 
        {
            return null;
        }
        public Byte[] ToXmlAllCurrentValuesBytes()
        {
            // UTF-8 bytes of ToXmlAllCurrentValues; the next two methods do the same for the full
            // and basic exports.
            byte[] xml = Encoding.UTF8.GetBytes( ToXmlAllCurrentValues() );
            return xml;
        }
        public Byte[] ToXmlAllSectionsBytes()
        {
            return Encoding.UTF8.GetBytes(ToXMLTodasLasSeccionesCompletas());
        }
        public Byte[] ToXmlBasicSectionsBytes()
        {
            return Encoding.UTF8.GetBytes(ToXMLSeccionesBasicas());
        }

        /// <summary>
        /// Writes a 0 line, then each inner list as a g block of parameters with values only; a
        /// nested parameter of type ParameterGroup matches no case, so only its begin and end are
        /// written.
        /// </summary>
        private string grupoTodosLosValoresActualesToXml(List<List<Parameter>> grupos)
        {
            string xml = "0" + "\r";
            foreach (var g in grupos)
            {
                xml += "<g>" + "\r";
                foreach (var p in g)
                {
                    xml += Parameter.ParameterBeginToXml(p.Number, p.Name);
                    switch (p.ValueType)
                    {
                        case ValueTypes.Boolean: xml += Parameter.BooleanToXml(p.BooleanValue); break;
                        case ValueTypes.Button: xml += Parameter.ButtonToXml(p.BooleanValue); break;
                        case ValueTypes.Text: xml += Parameter.TextToXml(p.TextValue); break;
                        case ValueTypes.List: xml += Parameter.TextListToXml(p.TextValue); break;
                        case ValueTypes.Integer: xml += Parameter.IntegerToXml(p.IntegerValue); break;
                        case ValueTypes.Decimal: xml += Parameter.DecimalToXml(p.DecimalValue); break;
                    }
                    xml += Parameter.ParameterEndToXml();
                }
                xml += "</g>" + "\r";
            }
            return xml;
        }
        /// <summary>
        /// Like the values-only helper but includes parameter type, options and ranges, and writes
        /// no leading 0 line; an empty group list yields an empty string.
        /// </summary>
        private string grupoTodosLosValoresCompletosToXml(List<List<Parameter>> grupos)
        {
            string xml = "";
            foreach (var g in grupos)
            {
                xml += "<g>" + "\r";
                foreach (var p in g)
                {
                    xml += Parameter.ParameterBeginToXml(p.Number, p.Name, p.ParameterType);
                    switch (p.ValueType)
                    {
                        case ValueTypes.Boolean: xml += Parameter.BooleanToXml(p.BooleanValue); break;
                        case ValueTypes.Button: xml += Parameter.ButtonToXml(p.BooleanValue); break;
                        case ValueTypes.Text: xml += Parameter.TextToXml(p.TextValue); break;
                        case ValueTypes.List: xml += Parameter.TextListToXml(p.TextValue, p.TextOptions); break;
                        case ValueTypes.Integer: xml += Parameter.IntegerToXml(p.IntegerValue, p.IntegerValueMin, p.IntegerValueMax, p.IntegerValueInc); break;
                        case ValueTypes.Decimal: xml += Parameter.DecimalToXml(p.DecimalValue, p.DecimalValueMin, p.DecimalValueMax, p.DecimalValueInc); break;
                    }
                    xml += Parameter.ParameterEndToXml();
                }
                xml += "</g>" + "\r";
            }
            return xml;
        }
        private Byte[] grupoTodosLosValoresActualesToXmlBytes(List<List<Parameter>> grupos)
        {
            return Encoding.UTF8.GetBytes(grupoTodosLosValoresActualesToXml(grupos));
        }
        private Byte[] grupoTodosLosValoresCompletosToXmlBytes(List<List<Parameter>> grupos)
        {
            return Encoding.UTF8.GetBytes(grupoTodosLosValoresCompletosToXml(grupos));
        }

        /// <summary>
        /// Devuelve la Sección 11 del módulo.
        /// </summary>
        /// <returns>S11RfOutput del módulo</returns>
        public S11RfOutput GetRfOutput()
        {
            S11RfOutput s11RfOutput = null;
            // Only tests whether a section numbered 11 exists; the result is parsed from the whole
            // stored module, not from the found section, and stays null when none exists.
            SectionBase sectionBase = this.Secciones.Where(sb => sb.Number == 11).FirstOrDefault();

            if (sectionBase != null)
                s11RfOutput = S11RfOutput.Parse(this.moduleBase);

            return s11RfOutput;
        }
    }
}
