using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

using CabeceraUserControls.Utils;
using QuanoLix;
using QuanoLix.Sections;

namespace CabeceraUserControls
{
    /// <summary>
    /// Section 26 (FRANSAT MUX). The Fransat8000 edits the multiplex as a bounded integer
    /// (parameter 1); every other type picks it from a text list (parameter 2), as S26FransatMux
    /// writes them.
    /// </summary>
    public partial class ucFransatMux : UserControl, IChangesInParameters, IInitializeLanguage
    {
        #region Private Attributes
        private ModuleTypes moduleType;
        private bool enabled = true;
        /// <summary>
        /// Baselines: the values last loaded or committed.
        /// </summary>
        private int multiplex;
        private string multiplexString = String.Empty;
        private List<string> multiplexOptions;
        #endregion

        #region Properties

        /// <summary>
        /// Reads the text box; text that is not a number gives -1. Setting it also sets the
        /// baseline, so the TextChanged it raises reports no change.
        /// </summary>
        public int Multiplex
        {
            get
            {
                int result;
                if (!int.TryParse(multiplexTextBox.Text, out result)) result = -1;
                return result;
            }
            set
            {
                multiplex = value;
                multiplexTextBox.Text = value.ToString();
            }
        }

        public int MultiplexMin { get; set; }
        public int MultiplexMax { get; set; }
        public int MultiplexInc { get; set; }

        /// <summary>
        /// A value missing from the options clears the selection, and the getter then reads an
        /// empty string.
        /// </summary>
        public string MultiplexString
        {
            get { return multiplexComboBox.Text; }
            set
            {
                multiplexString = value;
                multiplexComboBox.SelectedIndex = multiplexComboBox.Items.IndexOf(value);
            }
        }

        /// <summary>
        /// The options are copied; they must be set before the value.
        /// </summary>
        public List<string> MultiplexOptions
        {
            get { return multiplexOptions; }
            set
            {
                multiplexOptions = new List<string>();
                multiplexComboBox.Items.Clear();

                if (value != null) value.ForEach(multiplexOptions.Add);
                for (int i = 0; i < multiplexOptions.Count; i++) multiplexComboBox.Items.Add(multiplexOptions[i]);
            }
        }

        public bool WorkingWithoutConnection { get; set; }

        /// <summary>
        /// Hides Control.Enabled: the editors stay visible and only become read-only.
        /// </summary>
        public new bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                multiplexTextBox.ReadOnly = !value;
                multiplexComboBox.Enabled = value;
            }
        }

        #endregion

        public event ChangesHappenedDelegate ChangesHappened;

        public ucFransatMux(ModuleTypes moduleType)
        {
            InitializeComponent();
            this.moduleType = moduleType;
            InitializeLanguage();
            InitializeLayout();
        }

        public void InitializeLanguage()
        {
            CultureInfo culture = Application.CurrentCulture;
            ResourceManager resources = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetEntryAssembly());

            multiplexLabel.Text = resources.GetString("ucFransatMux_Multiplex", culture);
        }

        /// <summary>
        /// Both editors sit in the same place; the module type decides which one shows.
        /// </summary>
        private void InitializeLayout()
        {
            bool integerMultiplex = (moduleType == ModuleTypes.Fransat8000);
            multiplexTextBox.Visible = integerMultiplex;
            multiplexComboBox.Visible = !integerMultiplex;
        }

        /// <summary>
        /// A null section changes nothing. Only the form of the module type is loaded; the other
        /// one is absent from its section. WorkingWithoutConnection must be set before, and only
        /// ever turns editing off.
        /// </summary>
        public void InitializeValues(S26FransatMux fransatMux)
        {
            if (fransatMux == null) return;

            if (moduleType == ModuleTypes.Fransat8000)
            {
                MultiplexMin = fransatMux.MultiplexMin;
                MultiplexMax = fransatMux.MultiplexMax;
                MultiplexInc = fransatMux.MultiplexInc;
                Multiplex = fransatMux.Multiplex;
            }
            else
            {
                MultiplexOptions = fransatMux.MultiplexOptions;
                MultiplexString = fransatMux.MultiplexString;
            }

            if (WorkingWithoutConnection) Enabled = false;
        }

        /// <summary>
        /// Only the value of the module type's form is refreshed, and it becomes the new baseline.
        /// </summary>
        public void UpdateValues(S26FransatMux newFransatMux)
        {
            if (moduleType == ModuleTypes.Fransat8000)
                Multiplex = newFransatMux.Multiplex;
            else
                MultiplexString = newFransatMux.MultiplexString;
        }

        /// <summary>
        /// Both forms are returned; S26FransatMux.SetProgramValues takes the one of the module type.
        /// </summary>
        public S26FransatMux GetProgramValues()
        {
            S26FransatMux programValues = new S26FransatMux();

            programValues.Multiplex = Multiplex;
            programValues.MultiplexMin = MultiplexMin;
            programValues.MultiplexMax = MultiplexMax;
            programValues.MultiplexInc = MultiplexInc;
            programValues.MultiplexOptions = MultiplexOptions;
            programValues.MultiplexString = MultiplexString;

            return programValues;
        }

        private void ChangeMade()
        {
            bool changesMade = ThereAreChangesInParameters();
            if (ChangesHappened != null) ChangesHappened(changesMade);
        }

        public bool ThereAreChangesInParameters()
        {
            if (moduleType == ModuleTypes.Fransat8000)
                return multiplex != Multiplex;
            return multiplexString != MultiplexString;
        }

        public void ChangeParameters()
        {
            multiplex = Multiplex;
            multiplexString = MultiplexString;
        }

        public void RestoreParameters()
        {
            Multiplex = multiplex;
            MultiplexString = multiplexString;
        }

        /// <summary>
        /// A value out of the limits or off the step shows them and goes back to the baseline. The
        /// step counts from zero, as in ucpgEnteroAcotado.
        /// </summary>
        private void CheckMultiplexTextBox()
        {
            int value;
            if (!int.TryParse(multiplexTextBox.Text, out value) || value < MultiplexMin || value > MultiplexMax ||
                (MultiplexInc != 0 && value % MultiplexInc != 0))
            {
                MessageBoxHelper.ShowLimits(MultiplexMin, MultiplexMax, MultiplexInc);
                Multiplex = multiplex;
            }
        }

        private void MultiplexTextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)Keys.Return:
                    CheckMultiplexTextBox();
                    multiplexTextBox.SelectionStart = multiplexTextBox.Text.Length;
                    e.Handled = true;
                    break;
                case '\b':
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                    break;
                default:
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// No check while the Cancel button of the hosting ucEquipo takes the focus, so cancelling
        /// shows no limits message.
        /// </summary>
        private void MultiplexTextBoxLeave(object sender, EventArgs e)
        {
            ucEquipo ucParent = (this.Parent != null && this.Parent.Parent != null) ? this.Parent.Parent.Parent as ucEquipo : null;
            if (ucParent == null || !ucParent.CancelButtonIsFocused)
                CheckMultiplexTextBox();
        }

        private void MultiplexTextBoxTextChanged(object sender, EventArgs e)
        {
            ChangeMade();
        }

        private void MultiplexComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeMade();
        }
    }
}
