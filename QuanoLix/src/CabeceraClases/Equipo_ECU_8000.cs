/*
 * Wraps an ECU-8000 module, keeping only its UI status section, shown as tab 1, and hands the
 * all-sections and basic exports to an overload that takes the module type, while the other
 * exports return null.
 */
using System;
using QuanoLix;
using QuanoLix.Sections;
using QuanoLix.Classes;

namespace CabeceraClases
{
    public class Equipo_ECU_8000 : EquipoVirtual, IToXmlBytes
    {
        public S09UiStatus uiStatus;
        readonly ModuleTypes ModuleType = ModuleTypes.Ecu8000;
        private Equipo_ECU_8000(ModuleBase equipo)
            : base(equipo)
        {
        }
        public static Equipo_ECU_8000 ParseEquipo(ModuleBase equipo)
        {
            Equipo_ECU_8000 EquipoParseado = new Equipo_ECU_8000(equipo);
            // The tab order is set only when parsing found a status section.
            EquipoParseado.uiStatus = S09UiStatus.Parse(equipo); if (EquipoParseado.uiStatus != null) EquipoParseado.uiStatus.OrdenVisualizacionPestaña = 1;
            return EquipoParseado;
        }

        public Byte[] ToXmlBytes()
        {
            return null;
        }
        public Byte[] ToXmlAllCurrentValuesBytes()
        {
            return null;
        }
        public Byte[] ToXmlAllSectionsBytes()
        {
            return this.ToXmlAllSectionsBytes(ModuleType);
        }
        /// <summary>
        /// Returns the same bytes as the all-sections export.
        /// </summary>
        public Byte[] ToXmlBasicSectionsBytes()
        {
            return this.ToXmlAllSectionsBytes(ModuleType);
        }
    }
}
