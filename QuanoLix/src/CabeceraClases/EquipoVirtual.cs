/*
 * Turns a ModuleBase into an object that holds its parsed sections and writes them out as a text
 * frame wrapped in "<m>\r" … "</m>\r". ObtenerEquipoVirtual reads the module type from equipo.Cfg
 * and passes the module to the ParseEquipo of the class for that type. Those classes, such as
 * Equipo_TTT_8000, run the base constructor, which fills the sections every module shares, and
 * then set their own. Any type without a case gets a plain EquipoVirtual holding only the shared
 * sections. The serialisers read these fields directly, so parsing must come first.
 */
using QuanoLix;

namespace CabeceraClases
{
    public class EquipoVirtual
    {
        #region Definicion
        /// <summary>
        /// The section fields start as null and are public, so subclasses and callers read and
        /// replace them directly. The base constructor fills cfg, comstat and modStatus from the
        /// same module.
        /// </summary>
        public QuanoLix.Sections.S00Cfg cfg = null;
        public QuanoLix.Sections.S01ComStat comstat = null;
        public QuanoLix.Sections.S02ModStatus modStatus = null;
        /// <summary>
        /// The base constructor never sets modSettings, so it stays null unless a subclass parser
        /// assigns it. ToXMLSeccionesCompletas checks for null because of this.
        /// </summary>
        public QuanoLix.Sections.S03ModSettings modSettings = null;
        #endregion

        #region Constructores y conversores
        /// <summary>
        /// Each Parse gets the same module, and its result is stored as returned, with no null
        /// check here. Both the default branch of the factory and every subclass constructor that
        /// chains to base(equipo) run this code.
        /// </summary>
        public EquipoVirtual(ModuleBase equipo)
        {
            cfg = QuanoLix.Sections.S00Cfg.Parse(equipo);
            comstat = QuanoLix.Sections.S01ComStat.Parse(equipo);
            modStatus = QuanoLix.Sections.S02ModStatus.Parse(equipo);
        }
        /// <summary>
        /// Dispatch depends only on equipo.Cfg.ModuleType, so a null equipo or a null Cfg throws
        /// before any parsing. For example, ModuleTypes.Ttt8000 goes to
        /// Equipo_TTT_8000.ParseEquipo. That builds the object through this base constructor and
        /// then parses S03, S08, S09, S11, S16, S18, S21 and S23 from the same module. Each case
        /// returns its own class, typed here as EquipoVirtual.
        /// </summary>
        public static EquipoVirtual ObtenerEquipoVirtual(ModuleBase equipo)
        {
            switch (equipo.Cfg.ModuleType)
            {
                    case ModuleTypes.Acm8000:
                    return Equipo_ACM_8000.ParseEquipo(equipo);
                    case ModuleTypes.Cif8000:
                    return Equipo_CIF_8000.ParseEquipo(equipo);
                    case ModuleTypes.CifTwin8000:
                    return Equipo_CIF_TWIN_8000.ParseEquipo(equipo);
                    case ModuleTypes.Dmt8000:
                    return Equipo_DMT_8000.ParseEquipo(equipo);
                    case ModuleTypes.Ecu8000:
                    return Equipo_ECU_8000.ParseEquipo(equipo);
                    case ModuleTypes.Fransat8000:
                    return Equipo_FRANSAT_8000.ParseEquipo(equipo);
                    case ModuleTypes.FransatD8000:
                    return Equipo_FRANSAT_D_8000.ParseEquipo(equipo);
                    case ModuleTypes.IsoTwin8000:
                    return Equipo_ISO_TWIN_8000.ParseEquipo(equipo);
                    case ModuleTypes.Lpu8000:
                    return Equipo_LPU_8000.ParseEquipo(equipo);
                    case ModuleTypes.LpuEth8000:
                    return Equipo_LPU_ETH_8000.ParseEquipo(equipo);
                    case ModuleTypes.Mcu8000:
                    return Equipo_MCU_8000.ParseEquipo(equipo);
                    case ModuleTypes.McuEth8000:
                    return Equipo_MCU_ETH_8000.ParseEquipo(equipo);
                    case ModuleTypes.SacEqOl8000:
                    return Equipo_SAC_EqOL_8000.ParseEquipo(equipo);
                    case ModuleTypes.Sct8000:
                    return Equipo_SCT_8000.ParseEquipo(equipo);
                    case ModuleTypes.SctCi8000:
                    return Equipo_SCT_CI_8000.ParseEquipo(equipo);
                    case ModuleTypes.SctNit8000:
                    return Equipo_SCT_NIT_8000.ParseEquipo(equipo);
                    case ModuleTypes.SctTwin8000:
                    return Equipo_SCT_TWIN_8000.ParseEquipo(equipo);
                    case ModuleTypes.SctTwinCi8000:
                    return Equipo_SCT_TWIN_CI_8000.ParseEquipo(equipo);
                    case ModuleTypes.Sdm8000:
                    return Equipo_SDM_8000.ParseEquipo(equipo);
                    case ModuleTypes.SdmCi8000:
                    return Equipo_SDM_CI_8000.ParseEquipo(equipo);
                    case ModuleTypes.SdmMg8000:
                    return Equipo_SDM_MG_8000.ParseEquipo(equipo);
                    case ModuleTypes.ShaEqOl8000:
                    return Equipo_SHA_EqOL_8000.ParseEquipo(equipo);
                    case ModuleTypes.Sm8000:
                    return Equipo_SM_8000.ParseEquipo(equipo);
                    case ModuleTypes.SmSg8000:
                    return Equipo_SM_SG_8000.ParseEquipo(equipo);
                    case ModuleTypes.SmSgSt8000:
                    return Equipo_SM_SG_ST_8000.ParseEquipo(equipo);
                    case ModuleTypes.SmSgW8000:
                    return Equipo_SM_SG_W_8000.ParseEquipo(equipo);
                    case ModuleTypes.SmSt8000:
                    return Equipo_SM_ST_8000.ParseEquipo(equipo);
                    case ModuleTypes.SmTwin8000:
                    return Equipo_SM_TWIN_8000.ParseEquipo(equipo);
                    case ModuleTypes.SmTwinSt8000:
                    return Equipo_SM_TWIN_ST_8000.ParseEquipo(equipo);
                    case ModuleTypes.SmTwinW8000:
                    return Equipo_SM_TWIN_W_8000.ParseEquipo(equipo);
                    case ModuleTypes.Stt8000:
                    return Equipo_STT_8000.ParseEquipo(equipo);
                    case ModuleTypes.SttCi8000:
                    return Equipo_STT_CI_8000.ParseEquipo(equipo);
                    case ModuleTypes.SttTwin8000:
                    return Equipo_STT_TWIN_8000.ParseEquipo(equipo);
                    case ModuleTypes.SttTwinCi8000:
                    return Equipo_STT_TWIN_CI_8000.ParseEquipo(equipo);
                    case ModuleTypes.SttTwinMs8000:
                    return Equipo_STT_TWIN_MS_8000.ParseEquipo(equipo);
                    case ModuleTypes.Tct8000:
                    return Equipo_TCT_8000.ParseEquipo(equipo);
                    case ModuleTypes.TctCi8000:
                    return Equipo_TCT_CI_8000.ParseEquipo(equipo);
                    case ModuleTypes.Tdm8000:
                    return Equipo_TDM_8000.ParseEquipo(equipo);
                    case ModuleTypes.TdmCi8000:
                    return Equipo_TDM_CI_8000.ParseEquipo(equipo);
                    case ModuleTypes.Ttt8000:
                    return Equipo_TTT_8000.ParseEquipo(equipo);
                    case ModuleTypes.TttCi8000:
                    return Equipo_TTT_CI_8000.ParseEquipo(equipo);
                    case ModuleTypes.TttTwin8000:
                    return Equipo_TTT_TWIN_8000.ParseEquipo(equipo);
                    case ModuleTypes.TttTwinCi8000:
                    return Equipo_TTT_TWIN_CI_8000.ParseEquipo(equipo);
                    case ModuleTypes.Unknown:
                    // Unknown has its own case, so it does not reach the default branch.
                    return Equipo_Desconocido.ParseEquipo(equipo);
                    default:
                    // Any other enum value gets only the three sections that the constructor
                    // parses, and modSettings stays null.
                    return new EquipoVirtual(equipo);
            }
        }
        #region ToXml
        /// <summary>
        /// The caller supplies the type for the section serialisers; it is not read from cfg.
        /// comstat is parsed but not written in this frame. The order is cfg, then modStatus, then
        /// modSettings if present.
        /// </summary>
        private string ToXMLSeccionesCompletas(ModuleTypes tipoEquipo)
        {
            // The "<m>\r" opener and "</m>\r" closer match the framing that the subclass
            // serialisers build around their sections.
            string ret = "<m>\r";
            ret += cfg.ToXml();
            ret += modStatus.ToXmlComplete(tipoEquipo);
            if (modSettings != null) ret += modSettings.ToXmlComplete(tipoEquipo);
            ret += "</m>\r";
            return ret;
        }
        #endregion
        #region ToXmlBytes
        /// <summary>
        /// The bytes are the UTF-8 encoding of the full-section string. Equipo_TTT_8000 declares
        /// its own parameterless public overload with a longer section list and does not call this
        /// one.
        /// </summary>
        protected byte[] ToXmlAllSectionsBytes(ModuleTypes tipoEquipo)
        {
            return System.Text.Encoding.UTF8.GetBytes(ToXMLSeccionesCompletas(tipoEquipo));
        }
        #endregion
        #endregion
    }
}
