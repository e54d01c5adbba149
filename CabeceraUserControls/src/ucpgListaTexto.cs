using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuanoLix;

namespace CabeceraUserControls
{
    /// <summary>
    /// A labelled text-list parameter: one option chosen from a drop-down list.
    /// </summary>
    public partial class ucpgListaTexto : UserControl
    {
        private List<string> options = new List<string>();
        /// <summary>
        /// The options are copied, and must be set before the selection, which is looked up among
        /// them. Null leaves the list empty.
        /// </summary>
        public List<string> Options
        {
            get { return options; }
            set
            {
                options = new List<string>();
                comboBox.Items.Clear();

                if (value != null) value.ForEach(options.Add);
                for (int i = 0; i < options.Count; i++) comboBox.Items.Add(options[i]);
            }
        }

        /// <summary>
        /// A value that is not among the options clears the selection, and Value then reads as an
        /// empty string.
        /// </summary>
        public string Value
        {
            get { return comboBox.Text; }
            set { comboBox.SelectedIndex = comboBox.Items.IndexOf(value); }
        }

        public string SelectedOption
        {
            set { Value = value; }
        }

        /// <summary>
        /// The text of the control is the selected option, as the section reads it.
        /// </summary>
        public override string Text
        {
            get { return comboBox == null ? base.Text : comboBox.Text; }
            set { if (comboBox == null) base.Text = value; else Value = value; }
        }

        private ParameterTypes parameterType = ParameterTypes.IO;
        public ParameterTypes ParameterType
        {
            get { return parameterType; }
            set
            {
                parameterType = value;
                // Only O (set by the module) locks the list.
                bool readOnly = (parameterType == ParameterTypes.O);
                comboBox.Enabled = !readOnly;
                comboBox.TabStop = !readOnly;
            }
        }

        public string LabelText
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        public event Action ValueChanged;

        public ucpgListaTexto()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fires on every change of selection, including changes made through Value.
        /// </summary>
        private void ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged();
        }
    }
}
