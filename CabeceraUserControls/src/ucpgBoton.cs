using System;
using System.Windows.Forms;
using QuanoLix;

namespace CabeceraUserControls
{
    /// <summary>
    /// A labelled button parameter. Pressing the button sets Value to true; the module clears it
    /// again once the action is done, and the next read brings the false back.
    /// </summary>
    public partial class ucpgBoton : UserControl
    {
        private bool value;
        public bool Value
        {
            get { return this.value; }
            set
            {
                // Like a text box, only a real change is reported.
                if (this.value == value) return;
                this.value = value;
                if (ValueChanged != null)
                    ValueChanged();
            }
        }

        private ParameterTypes parameterType = ParameterTypes.IO;
        public ParameterTypes ParameterType
        {
            get { return parameterType; }
            set
            {
                parameterType = value;
                // Only O (set by the module) disables the button.
                button.Enabled = (parameterType != ParameterTypes.O);
            }
        }

        public string LabelText
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        public event Action ValueChanged;

        public ucpgBoton()
        {
            InitializeComponent();
        }

        private void ButtonClick(object sender, EventArgs e)
        {
            Value = true;
        }
    }
}
