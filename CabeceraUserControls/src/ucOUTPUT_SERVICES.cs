using QuanoLix;

namespace CabeceraUserControls
{
    /// <summary>
    /// Services tab of a single-output module. It is the same control as ucOutputServices under its
    /// own type, so that ucEquipo can look it up apart from the twin tab and pick the overloads
    /// written for it.
    /// </summary>
    public partial class ucOUTPUT_SERVICES : ucOutputServices
    {
        public ucOUTPUT_SERVICES(ModuleTypes moduleType)
            : base(moduleType)
        {
            InitializeComponent();
        }
    }
}
