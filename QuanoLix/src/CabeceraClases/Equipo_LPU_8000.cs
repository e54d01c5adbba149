/*
 * Wraps a parsed Lpu8000 module as a virtual device with module settings and a UI status section,
 * which takes the first tab. ToXmlBytes and ToXmlAllCurrentValuesBytes return null rather than an
 * empty array. Both section exports delegate to the inherited ToXmlAllSectionsBytes overload with
 * this module type.
 */
using QuanoLix;
using QuanoLix.Sections;

namespace CabeceraClases
{
    public class Equipo_LPU_8000 : EquipoVirtual, IToXmlBytes
    {
        private readonly ModuleTypes ModuleType = ModuleTypes.Lpu8000;

        public S09UiStatus uiStatus;

        private Equipo_LPU_8000(ModuleBase equipo) : base(equipo) { ;}
        static public Equipo_LPU_8000 ParseEquipo(ModuleBase equipo)
        {
            Equipo_LPU_8000 equip = new Equipo_LPU_8000(equipo);

            equip.modSettings = S03ModSettings.Parse(equipo);
            equip.uiStatus = S09UiStatus.Parse(equipo);
            if (equip.uiStatus != null) equip.uiStatus.OrdenVisualizacionPestaña = 1;

            return equip;
        }

        public byte[] ToXmlBytes() { return null; }
        public byte[] ToXmlAllCurrentValuesBytes() { return null; }
        public byte[] ToXmlAllSectionsBytes()
        { return ToXmlAllSectionsBytes(ModuleType); }
        public byte[] ToXmlBasicSectionsBytes()
        { return ToXmlAllSectionsBytes(ModuleType); }
    }
}
