/*
 * Edits the six settings of a DVB-T output as drop-down lists, with read-only text boxes at the
 * same spots to show the same values when editing is off. Each value setter writes the value to
 * its text box, to its combo box, and to a private baseline string. ThereAreChangesInParameters
 * compares the combos against those baselines, and every combo's SelectedIndexChanged reports the
 * result through ChangesHappened. ChangeParameters accepts the current selection as the new
 * baseline, and RestoreParameters puts the baseline back. InitializeValues must load each option
 * list before its value, because a value is only selected if it is already among the combo's
 * items.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

using CabeceraUserControls.Utils;
using QuanoLix.Sections;

namespace CabeceraUserControls
{
    public partial class ucDVB_T_OUTPUT : UserControl, IChangesInParameters, IInitializeLanguage
    {
        public String DvbtMode
        {
            get { return dvbtModeComboBox.Text; }
            // The baseline is assigned before SelectedIndex, because changing the index raises
            // SelectedIndexChanged and then ChangeMade. That check must already see the new
            // baseline. If the value is not among the items, IndexOf gives -1 and the selection is
            // cleared. The getter then returns "" while the baseline keeps the value, so the
            // control reports a change.
            set
            {
                dvbtMode = value;
                dvbtModeTextBox.Text = value;
                dvbtModeComboBox.SelectedIndex = dvbtModeComboBox.Items.IndexOf(value);
            }
        }

        private List<String> dvbtModeOptions;
        public List<String> DvbtModeOptions
        {
            // Returns the control's own copy, not the list that was passed in. GetProgramValues
            // hands this same instance on.
            get { return dvbtModeOptions; }
            set
            {
                // Copies the incoming items into a fresh list, so later edits to the caller's list
                // do not reach the combo. A null value leaves both the list and the combo empty.
                // Clearing the items also clears any selection, so the current value has to be set
                // again afterwards.
                dvbtModeOptions = new List<string>();
                dvbtModeComboBox.Items.Clear();

                if (value != null) value.ForEach(dvbtModeOptions.Add);
                for (int i = 0; i < dvbtModeOptions.Count; i++) dvbtModeComboBox.Items.Add(dvbtModeOptions[i]);
            }
        }

        public String QamMode
        {
            get { return qamModeComboBox.Text; }
            set
            {
                qamMode = value;
                qamModeTextBox.Text = value;
                qamModeComboBox.SelectedIndex = qamModeComboBox.Items.IndexOf(value);
            }
        }

        private List<String> qamModeOptions;
        public List<String> QamModeOptions
        {
            get { return qamModeOptions; }
            set
            {
                qamModeOptions = new List<string>();
                qamModeComboBox.Items.Clear();

                if (value != null) value.ForEach(qamModeOptions.Add);
                for (int i = 0; i < qamModeOptions.Count; i++) qamModeComboBox.Items.Add(qamModeOptions[i]);
            }
        }

        public String CodeRate
        {
            get { return codeRateComboBox.Text; }
            set
            {
                codeRate = value;
                codeRateTextBox.Text = value;
                codeRateComboBox.SelectedIndex = codeRateComboBox.Items.IndexOf(value);
            }
        }

        private List<String> codeRateOptions;
        public List<String> CodeRateOptions
        {
            get { return codeRateOptions; }
            set
            {
                codeRateOptions = new List<string>();
                codeRateComboBox.Items.Clear();

                if (value != null) value.ForEach(codeRateOptions.Add);
                for (int i = 0; i < codeRateOptions.Count; i++) codeRateComboBox.Items.Add(codeRateOptions[i]);
            }
        }

        public String GuardInterval
        {
            get { return guardIntervalComboBox.Text; }
            set
            {
                guardInterval = value;
                guardIntervalTextBox.Text = value;
                guardIntervalComboBox.SelectedIndex = guardIntervalComboBox.Items.IndexOf(value);
            }
        }

        private List<String> guardIntervalOptions;
        public List<String> GuardIntervalOptions
        {
            get { return guardIntervalOptions; }
            set
            {
                guardIntervalOptions = new List<string>();
                guardIntervalComboBox.Items.Clear();

                if (value != null) value.ForEach(guardIntervalOptions.Add);
                for (int i = 0; i < guardIntervalOptions.Count; i++) guardIntervalComboBox.Items.Add(guardIntervalOptions[i]);
            }
        }

        public String BandwithMhz
        {
            get { return bandwithMhzComboBox.Text; }
            set
            {
                bandwithMhz = value;
                bandwithMhzTextBox.Text = value;
                bandwithMhzComboBox.SelectedIndex = bandwithMhzComboBox.Items.IndexOf(value);
            }
        }

        private List<String> bandwithMhzOptions;
        public List<String> BandwithMhzOptions
        {
            get { return bandwithMhzOptions; }
            set
            {
                bandwithMhzOptions = new List<string>();
                bandwithMhzComboBox.Items.Clear();

                if (value != null) value.ForEach(bandwithMhzOptions.Add);
                for (int i = 0; i < bandwithMhzOptions.Count; i++) bandwithMhzComboBox.Items.Add(bandwithMhzOptions[i]);
            }
        }

        public String IqMode
        {
            get { return iqModeComboBox.Text; }
            set
            {
                iqMode = value;
                iqModeTextBox.Text = value;
                iqModeComboBox.SelectedIndex = iqModeComboBox.Items.IndexOf(value);
            }
        }

        private List<String> iqModeOptions;
        public List<String> IqModeOptions
        {
            get { return iqModeOptions; }
            set
            {
                iqModeOptions = new List<string>();
                iqModeComboBox.Items.Clear();

                if (value != null) value.ForEach(iqModeOptions.Add);
                for (int i = 0; i < iqModeOptions.Count; i++) iqModeComboBox.Items.Add(iqModeOptions[i]);
            }
        }

        /// <summary>
        /// When true, InitializeValues ends by switching the control to the read-only text boxes.
        /// </summary>
        public bool WorkingWithoutConnection { get; set; }

        private bool enabled = false;
        /// <summary>
        /// Hides the inherited Enabled and does not change it. Instead it swaps each combo box for
        /// the read-only text box laid out at the same position: true shows the combos and false
        /// shows the text boxes.
        /// </summary>
        public new bool Enabled
        {
            get { return enabled; }
            set
            {
                this.enabled = value;
                dvbtModeComboBox.Visible = value;
                dvbtModeTextBox.Visible = !value;
                qamModeComboBox.Visible = value;
                qamModeTextBox.Visible = !value;
                codeRateComboBox.Visible = value;
                codeRateTextBox.Visible = !value;
                guardIntervalComboBox.Visible = value;
                guardIntervalTextBox.Visible = !value;
                bandwithMhzComboBox.Visible = value;
                bandwithMhzTextBox.Visible = !value;
                iqModeComboBox.Visible = value;
                iqModeTextBox.Visible = !value;
            }
        }


        public event ChangesHappenedDelegate ChangesHappened;

        public ucDVB_T_OUTPUT()
        {
            InitializeComponent();
            InitializeLanguage();
        }

        /// <summary>
        /// Replaces the designer's label texts with strings from the entry assembly's resources,
        /// using the current culture.
        /// </summary>
        public void InitializeLanguage()
        {
            var culture = Application.CurrentCulture;
            var resources = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetEntryAssembly());

            dvbtModeLabel.Text = resources.GetString("ucDVBTOutput_DVBTMode", culture);
            qamModeLabel.Text = resources.GetString("ucDVBTOutput_QAMMode", culture);
            codeRateLabel.Text = resources.GetString("ucDVBTOutput_CodeRate", culture);
            guardIntervalLabel.Text = resources.GetString("ucDVBTOutput_GuardInterval", culture);
            bandwithMhzLabel.Text = resources.GetString("ucDVBTOutput_BandWidthMHz", culture);
            iqModeLabel.Text = resources.GetString("ucDVBTOutput_IQMode", culture);
        }


        /// <summary>
        /// A null argument leaves the control unchanged. Each option list is set before its value
        /// so that IndexOf can find the value among the items. The value setters also store the
        /// baselines, so right after this call no changes are reported as long as each value was
        /// found.
        /// </summary>
        public void InitializeValues(S16DvbtOutput dvbtOutput)
        {
            if (dvbtOutput == null) return;

            this.DvbtModeOptions = dvbtOutput.DvbtModeOptions;
            this.DvbtMode = dvbtOutput.DvbtMode;
            this.QamModeOptions = dvbtOutput.QamModeOptions;
            this.QamMode = dvbtOutput.QamMode;
            this.CodeRateOptions = dvbtOutput.CodeRateOptions;
            this.CodeRate = dvbtOutput.CodeRate;
            this.GuardIntervalOptions = dvbtOutput.GuardIntervalOptions;
            this.GuardInterval = dvbtOutput.GuardInterval;
            this.BandwithMhzOptions = dvbtOutput.BandwithMhzOptions;
            this.BandwithMhz = dvbtOutput.BandwithMhz;
            this.IqModeOptions = dvbtOutput.IqModeOptions;
            this.IqMode = dvbtOutput.IqMode;

            // Only turns editing off; it never turns editing on.
            if(WorkingWithoutConnection) this.Enabled = false;
        }


        /// <summary>
        /// Sets only the selected values and keeps the existing option lists. Because the setters
        /// also overwrite the baselines, the control reports no changes afterwards for values that
        /// are present in the lists.
        /// </summary>
        public void UpdateValues(S16DvbtOutput newDvbtOutput)
        {
            this.DvbtMode = newDvbtOutput.DvbtMode;
            this.QamMode = newDvbtOutput.QamMode;
            this.CodeRate = newDvbtOutput.CodeRate;
            this.GuardInterval = newDvbtOutput.GuardInterval;
            this.BandwithMhz = newDvbtOutput.BandwithMhz;
            this.IqMode = newDvbtOutput.IqMode;
        }


        /// <summary>
        /// Builds a new S16DvbtOutput from the current combo texts. An unselected combo contributes
        /// "". The option lists are the control's own instances, not copies.
        /// </summary>
        public S16DvbtOutput GetProgramValues()
        {
            S16DvbtOutput programValues = new S16DvbtOutput();

            programValues.DvbtModeOptions = this.DvbtModeOptions;
            programValues.DvbtMode = this.DvbtMode;
            programValues.QamModeOptions = this.QamModeOptions;
            programValues.QamMode = this.QamMode;
            programValues.CodeRateOptions = this.CodeRateOptions;
            programValues.CodeRate = this.CodeRate;
            programValues.GuardIntervalOptions = this.GuardIntervalOptions;
            programValues.GuardInterval = this.GuardInterval;
            programValues.BandwithMhzOptions = this.BandwithMhzOptions;
            programValues.BandwithMhz = this.BandwithMhz;
            programValues.IqModeOptions = this.IqModeOptions;
            programValues.IqMode = this.IqMode;

            return programValues;
        }


        /// <summary>
        /// Raises ChangesHappened with whether any of the six values now differs from its baseline.
        /// Nothing is raised if nobody has subscribed.
        /// </summary>
        private void ChangeMade()
        {
            bool changesMade = ThereAreChangesInParameters();
            if (ChangesHappened != null) ChangesHappened(changesMade);
        }


        /// <summary>
        /// Baselines: the last values given through the setters or accepted by ChangeParameters.
        /// They start empty, so a control that has never been initialized reports no change while
        /// all combos are unselected.
        /// </summary>
        private string dvbtMode = String.Empty;
        private string qamMode = String.Empty;
        private string codeRate = String.Empty;
        private string guardInterval = String.Empty;
        private string bandwithMhz = String.Empty;
        private string iqMode = String.Empty;
        /// <summary>
        /// Uses ordinal string comparison. For example, with a baseline of "2/3" and "3/4" selected
        /// in the code-rate combo, the result is true.
        /// </summary>
        public bool ThereAreChangesInParameters()
        {
            return (
                (
                    (dvbtMode != this.DvbtMode) ||
                    (qamMode != this.QamMode) ||
                    (codeRate != this.CodeRate) ||
                    (guardInterval != this.GuardInterval) ||
                    (bandwithMhz != this.BandwithMhz) ||
                    (iqMode != this.IqMode)
                )
            );
        }


        /// <summary>
        /// Accepts the current selections as the new baselines. After this,
        /// ThereAreChangesInParameters returns false until the user picks something else.
        /// </summary>
        public void ChangeParameters()
        {
            dvbtMode = this.DvbtMode;
            qamMode = this.QamMode;
            codeRate = this.CodeRate;
            guardInterval = this.GuardInterval;
            bandwithMhz = this.BandwithMhz;
            iqMode = this.IqMode;
        }


        /// <summary>
        /// Sends each baseline back through its setter, which reselects it in the combo and
        /// rewrites the text box. A baseline that is not among the items leaves that combo
        /// unselected.
        /// </summary>
        public void RestoreParameters()
        {
            this.DvbtMode = dvbtMode;
            this.QamMode = qamMode;
            this.CodeRate = codeRate;
            this.GuardInterval = guardInterval;
            this.BandwithMhz = bandwithMhz;
            this.IqMode = iqMode;
        }


        /// <summary>
        /// Shared by all six combo boxes, so any selection change triggers a new check against the
        /// baselines.
        /// </summary>
        private void ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeMade();
        }
    }
}
