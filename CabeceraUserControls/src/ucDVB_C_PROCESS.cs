/*
 * User control with no child controls; its constructor only creates a components container and
 * sets font-based scaling.
 */
using System.Windows.Forms;

namespace CabeceraUserControls
{
    public partial class ucDVB_C_PROCESS : UserControl
    {
        public ucDVB_C_PROCESS()
        {
            InitializeComponent();
        }
    }
}
