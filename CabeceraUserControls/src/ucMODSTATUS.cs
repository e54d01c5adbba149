/*
 * Empty user control; its constructor only runs the designer setup, which adds no child controls.
 */
using System.Windows.Forms;
using QuanoLix;

namespace CabeceraUserControls
{
    public partial class ucMODSTATUS : UserControl
    {
        #region Constructors

        public ucMODSTATUS()
        {
            InitializeComponent();
        }

        #endregion
    }
}
