using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using QuanoLix;

namespace CabeceraUserControls
{
    /// <summary>
    /// A parameter group of an unknown module. Controls[0] is the header with the group name and
    /// the selector of the option shown; Controls[j + 1] is the panel of option j, holding one
    /// editor per parameter of Options[j], in the same order. Only the selected panel is visible,
    /// and the height grows with the longest option.
    /// </summary>
    public partial class ucpgGrupoDeParametros : UserControl
    {
        /// <summary>
        /// Vertical step between editors, the same as between the rows of the section.
        /// </summary>
        private const int RowDistance = 30;
        private const int HeaderHeight = 27;

        /// <summary>
        /// The lists given are kept as they are: they are the baseline the editors are compared
        /// against, and the editors never write into them.
        /// </summary>
        private List<List<Parameter>> options = new List<List<Parameter>>();

        public string ParameterName
        {
            set { label.Text = value; }
        }

        /// <summary>
        /// Setting the options rebuilds every option panel with the new values. The option shown
        /// stays the same when it still exists.
        /// </summary>
        public List<List<Parameter>> Options
        {
            get { return options; }
            set
            {
                options = value ?? new List<List<Parameter>>();
                LoadOptions();
            }
        }

        public event Action ChangesHappened;

        public ucpgGrupoDeParametros()
        {
            InitializeComponent();
        }

        private void LoadOptions()
        {
            int selectedOption = alternativeComboBox.SelectedIndex;

            // Everything but the header goes.
            while (this.Controls.Count > 1)
            {
                Control oldPanel = this.Controls[1];
                this.Controls.RemoveAt(1);
                oldPanel.Dispose();
            }
            alternativeComboBox.Items.Clear();

            int maximumHeight = 0;
            for (int j = 0; j < options.Count; j++)
            {
                Panel optionPanel = new Panel();
                optionPanel.Location = new Point(0, HeaderHeight);
                optionPanel.Visible = false;

                int yAxisLocation = 0;
                foreach (Parameter parameter in options[j])
                {
                    Control editor = GetEditor(parameter);
                    editor.Location = new Point(0, yAxisLocation);
                    optionPanel.Controls.Add(editor);
                    yAxisLocation += RowDistance;
                }
                optionPanel.Size = new Size(this.Width, yAxisLocation);
                if (yAxisLocation > maximumHeight) maximumHeight = yAxisLocation;

                this.Controls.Add(optionPanel);
                alternativeComboBox.Items.Add((j + 1).ToString());
            }
            this.Size = new Size(this.Width, HeaderHeight + maximumHeight);

            if (selectedOption < 0 || selectedOption >= options.Count)
                selectedOption = (options.Count > 0) ? 0 : -1;
            alternativeComboBox.SelectedIndex = selectedOption;
            ShowSelectedOption();
        }

        /// <summary>
        /// One editor per parameter, filled before its event is wired, so loading reports nothing.
        /// A value type with no editor gets a locked text box with its text, so that editor k
        /// still pairs with parameter k.
        /// </summary>
        private Control GetEditor(Parameter parameter)
        {
            switch (parameter.ValueType)
            {
                case ValueTypes.Boolean:
                    ucpgBooleano booleanControl = new ucpgBooleano();
                    booleanControl.LabelText = parameter.Name + ":";
                    booleanControl.Value = parameter.BooleanValue;
                    booleanControl.ParameterType = parameter.ParameterType;
                    booleanControl.ValueChanged += new Action(EditorValueChanged);
                    return booleanControl;
                case ValueTypes.Button:
                    ucpgBoton buttonControl = new ucpgBoton();
                    buttonControl.LabelText = parameter.Name + ":";
                    buttonControl.Value = parameter.BooleanValue;
                    buttonControl.ParameterType = parameter.ParameterType;
                    buttonControl.ValueChanged += new Action(EditorValueChanged);
                    return buttonControl;
                case ValueTypes.List:
                    ucpgListaTexto textListControl = new ucpgListaTexto();
                    textListControl.LabelText = parameter.Name + ":";
                    textListControl.Options = parameter.TextOptions;
                    textListControl.SelectedOption = parameter.TextValue;
                    textListControl.ParameterType = parameter.ParameterType;
                    textListControl.ValueChanged += new Action(EditorValueChanged);
                    return textListControl;
                case ValueTypes.Integer:
                    ucpgEnteroAcotado integerControl = new ucpgEnteroAcotado();
                    integerControl.LabelText = parameter.Name + ":";
                    integerControl.Value = parameter.IntegerValue;
                    integerControl.Minimum = parameter.IntegerValueMin;
                    integerControl.Maximum = parameter.IntegerValueMax;
                    integerControl.Increment = parameter.IntegerValueInc;
                    integerControl.ParameterType = parameter.ParameterType;
                    integerControl.ValueChanged += new Action(EditorValueChanged);
                    return integerControl;
                case ValueTypes.Decimal:
                    ucpgDecimalAcotado decimalControl = new ucpgDecimalAcotado();
                    decimalControl.LabelText = parameter.Name + ":";
                    decimalControl.Value = parameter.DecimalValue;
                    decimalControl.Minimum = parameter.DecimalValueMin;
                    decimalControl.Maximum = parameter.DecimalValueMax;
                    decimalControl.Increment = parameter.DecimalValueInc;
                    decimalControl.NumberOfDecimals = 3;
                    decimalControl.ParameterType = parameter.ParameterType;
                    decimalControl.ValueChanged += new Action(EditorValueChanged);
                    return decimalControl;
                case ValueTypes.Text:
                    ucpgTexto textControl = new ucpgTexto();
                    textControl.LabelText = parameter.Name + ":";
                    textControl.Value = parameter.TextValue;
                    textControl.ParameterType = parameter.ParameterType;
                    textControl.ValueChanged += new Action(EditorValueChanged);
                    return textControl;
                default:
                    ucpgTexto lockedControl = new ucpgTexto();
                    lockedControl.LabelText = parameter.Name + ":";
                    lockedControl.Value = parameter.TextValue;
                    lockedControl.ParameterType = ParameterTypes.O;
                    return lockedControl;
            }
        }

        private void ShowSelectedOption()
        {
            for (int j = 1; j < this.Controls.Count; j++)
                this.Controls[j].Visible = (j - 1 == alternativeComboBox.SelectedIndex);
        }

        /// <summary>
        /// Compares every editor of every option with its parameter, and stops at the first
        /// difference.
        /// </summary>
        public bool ThereAreChangesInParameters()
        {
            for (int j = 0; j < options.Count && j + 1 < this.Controls.Count; j++)
            {
                Control optionPanel = this.Controls[j + 1];
                for (int k = 0; k < options[j].Count && k < optionPanel.Controls.Count; k++)
                {
                    if (EditorChanged(optionPanel.Controls[k], options[j][k]))
                        return true;
                }
            }
            return false;
        }

        private bool EditorChanged(Control editor, Parameter parameter)
        {
            switch (parameter.ValueType)
            {
                case ValueTypes.Boolean:
                    return ((ucpgBooleano)editor).Value != parameter.BooleanValue;
                case ValueTypes.Button:
                    return ((ucpgBoton)editor).Value != parameter.BooleanValue;
                case ValueTypes.List:
                    return ((ucpgListaTexto)editor).Value != parameter.TextValue;
                case ValueTypes.Integer:
                    return ((ucpgEnteroAcotado)editor).Value != parameter.IntegerValue;
                case ValueTypes.Decimal:
                    return ((ucpgDecimalAcotado)editor).Value != parameter.DecimalValue;
                case ValueTypes.Text:
                    return ((ucpgTexto)editor).Value != parameter.TextValue;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The whole group as the module reads it: the header of the group parameter, its selected
        /// alternative, then one "g" block per option with every parameter that has an editor,
        /// holding the values shown. Parameters without an editor are left out.
        /// </summary>
        public byte[] ToXmlBytes(Parameter param)
        {
            StringBuilder xml = new StringBuilder();
            xml.Append(Parameter.ParameterBeginToXml(param.Number, param.Name));
            xml.Append(param.SelectedAlternative.ToString() + "\r");
            for (int j = 0; j < options.Count && j + 1 < this.Controls.Count; j++)
            {
                Control optionPanel = this.Controls[j + 1];
                xml.Append("<g>\r");
                for (int k = 0; k < options[j].Count && k < optionPanel.Controls.Count; k++)
                    xml.Append(EditorToXml(optionPanel.Controls[k], options[j][k]));
                xml.Append("</g>\r");
            }
            xml.Append(Parameter.ParameterEndToXml());
            return Encoding.UTF8.GetBytes(xml.ToString());
        }

        private string EditorToXml(Control editor, Parameter parameter)
        {
            string value;
            switch (parameter.ValueType)
            {
                case ValueTypes.Boolean:
                    value = Parameter.BooleanToXml(((ucpgBooleano)editor).Value);
                    break;
                case ValueTypes.Button:
                    value = Parameter.ButtonToXml(((ucpgBoton)editor).Value);
                    break;
                case ValueTypes.List:
                    value = Parameter.TextListToXml(((ucpgListaTexto)editor).Value);
                    break;
                case ValueTypes.Integer:
                    value = Parameter.IntegerToXml(((ucpgEnteroAcotado)editor).Value);
                    break;
                case ValueTypes.Decimal:
                    value = Parameter.DecimalToXml(((ucpgDecimalAcotado)editor).Value);
                    break;
                case ValueTypes.Text:
                    value = Parameter.TextToXml(((ucpgTexto)editor).Value);
                    break;
                default:
                    return String.Empty;
            }
            return Parameter.ParameterBeginToXml(parameter.Number, parameter.Name) + value + Parameter.ParameterEndToXml();
        }

        private void EditorValueChanged()
        {
            if (ChangesHappened != null)
                ChangesHappened();
        }

        private void AlternativeComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            ShowSelectedOption();
        }
    }
}
