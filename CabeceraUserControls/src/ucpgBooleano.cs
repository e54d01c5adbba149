using System;
using System.Windows.Forms;
using QuanoLix;

namespace CabeceraUserControls
{
    /// <summary>
    /// A labelled boolean parameter shown as a check box, locked for output-only parameters.
    /// </summary>
    public partial class ucpgBooleano : UserControl
    {
        public bool Value
        {
            get { return checkBox.Checked; }
            set { checkBox.Checked = value; }
        }

        private ParameterTypes parameterType = ParameterTypes.IO;
        public ParameterTypes ParameterType
        {
            get { return parameterType; }
            set
            {
                parameterType = value;
                // Only O (read by the user, set by the module) locks the box. AutoCheck off keeps
                // it showing the value while clicks no longer toggle it.
                bool readOnly = (parameterType == ParameterTypes.O);
                checkBox.AutoCheck = !readOnly;
                checkBox.TabStop = !readOnly;
            }
        }

        public string LabelText
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        public event Action ValueChanged;

        public ucpgBooleano()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fires on every change, including changes made through Value.
        /// </summary>
        private void CheckBoxCheckedChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged();
        }
    }
}
