/*
 * Empty user control that only runs its designer initialization.
 */
using System.Windows.Forms;

namespace CabeceraUserControls
{
    public partial class ucComstat : UserControl
    {
        public ucComstat()
        {
            InitializeComponent();
        }
    }
}
