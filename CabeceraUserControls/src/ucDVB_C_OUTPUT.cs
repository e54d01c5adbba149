/*
 * Holds the DVB-C output settings in a Windows Forms control and tracks whether the user has
 * edited them since they were last loaded or saved. InitializeValues fills each combo box's
 * options before its value and then sets the baud rate limits, and UpdateValues later refreshes
 * only the values. Each editor event goes through ChangeMade, which compares all four editable
 * values with their baselines and raises ChangesHappened with the result. ChangeParameters commits
 * the edits as the new baselines, RestoreParameters puts the baselines back into the editors, and
 * GetProgramValues builds a new section from what the editors show.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

using CabeceraUserControls.Utils;
using QuanoLix;
using QuanoLix.Sections;

namespace CabeceraUserControls
{
    /// <summary>
    /// Tab of section 15 (DVB-C output). Each property getter reads the editor, while the matching
    /// lowercase field holds the last loaded or saved value; any difference counts as a change.
    /// </summary>
    public partial class ucDVB_C_OUTPUT : UserControl, IChangesInParameters, IInitializeLanguage
    {
        private ModuleTypes moduleType;

        /// <summary>
        /// The baselines start as the empty editors read, so a new control reports no changes.
        /// </summary>
        private string qamMode = String.Empty;
        private string iqMode = String.Empty;
        private string rollOff = String.Empty;
        private int baudRateKb = 0;

        public String QamMode
        {
            get { return qamModeComboBox.Text; }
            set
            {
                // The baseline is stored before the selection moves, so the SelectedIndexChanged
                // raised here reports no change.
                qamMode = value;
                // IndexOf returns -1 when the value is null or not among the loaded items, so the
                // selection is cleared rather than left on the old entry; the options must
                // therefore be loaded first.
                qamModeComboBox.SelectedIndex = qamModeComboBox.Items.IndexOf(value);
            }
        }

        private List<String> qamModeOptions;
        public List<String> QamModeOptions
        {
            // Returns the control's own list, so GetProgramValues hands that same instance to the
            // section it builds.
            get { return qamModeOptions; }
            set
            {
                // The incoming items are copied into a fresh list, so later edits to the caller's
                // list don't reach the combo box; a null value leaves both the list and the combo
                // box empty.
                qamModeOptions = new List<string>();
                qamModeComboBox.Items.Clear();

                if (value != null) value.ForEach(qamModeOptions.Add);
                for (int i = 0; i < qamModeOptions.Count; i++) qamModeComboBox.Items.Add(qamModeOptions[i]);
            }
        }

        public String IqMode
        {
            get { return iqModeComboBox.Text; }
            set
            {
                iqMode = value;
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

        public String RollOff
        {
            get { return rollOffComboBox.Text; }
            set
            {
                rollOff = value;
                rollOffComboBox.SelectedIndex = rollOffComboBox.Items.IndexOf(value);
            }
        }

        private List<String> rollOffOptions;
        public List<String> RollOffOptions
        {
            get { return rollOffOptions; }
            set
            {
                rollOffOptions = new List<string>();
                rollOffComboBox.Items.Clear();

                if (value != null) value.ForEach(rollOffOptions.Add);
                for (int i = 0; i < rollOffOptions.Count; i++) rollOffComboBox.Items.Add(rollOffOptions[i]);
            }
        }

        /// <summary>
        /// Read-only: the module reports it, ToXml never sends it.
        /// </summary>
        public String BaudRateMin
        {
            // No baseline is kept for this box, so a different value never counts as a change.
            get { return baudRateMinTextBox.Text; }
            set { baudRateMinTextBox.Text = value; }
        }

        public int BaudRateKb
        {
            // The decimal editor value is cast to int, dropping any fraction, so 6900.7 reads as
            // 6900.
            get { return (int)baudRateKbNumericUpDown.Value; }
            set
            {
                baudRateKb = value;
                EditorHelper.SetValue(baudRateKbNumericUpDown, value);
            }
        }

        /// <summary>
        /// These three only carry the section's limits; InitializeValues applies them to the editor
        /// after setting the value.
        /// </summary>
        public int BaudRateKbMin { get; set; }
        public int BaudRateKbMax { get; set; }
        public int BaudRateKbInc { get; set; }

        /// <summary>
        /// Only InitializeValues reads this, so it must be set before that call to have any effect.
        /// </summary>
        public bool WorkingWithoutConnection { get; set; }

        public event ChangesHappenedDelegate ChangesHappened;

        public ucDVB_C_OUTPUT(ModuleTypes moduleType)
        {
            InitializeComponent();
            this.moduleType = moduleType;
            InitializeLanguage();
        }

        public void InitializeLanguage()
        {
            var culture = Application.CurrentCulture;
            var resources = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetEntryAssembly());

            qamModeLabel.Text = resources.GetString("ucDVBCOutput_QAMMode", culture);
            iqModeLabel.Text = resources.GetString("ucDVBCOutput_IQMode", culture);
            rollOffLabel.Text = resources.GetString("ucDVBCOutput_RollOff", culture);
            baudRateMinLabel.Text = resources.GetString("ucDVBCOutput_BaudRateMin", culture);
            baudRateKbLabel.Text = resources.GetString("ucDVBCOutput_BaudRateKB", culture);
        }

        /// <summary>
        /// A null section changes nothing. Each option list goes in before its value, and the baud
        /// rate limits after it. When offline the values are shown but the control is disabled.
        /// </summary>
        public void InitializeValues(S15DvbcOutput dvbcOutput)
        {
            if (dvbcOutput == null) return;

            QamModeOptions = dvbcOutput.QamModeOptions;
            QamMode = dvbcOutput.QamMode;
            IqModeOptions = dvbcOutput.IqModeOptions;
            IqMode = dvbcOutput.IqMode;
            RollOffOptions = dvbcOutput.RollOffOptions;
            RollOff = dvbcOutput.RollOff;
            BaudRateMin = dvbcOutput.BaudRateMin;
            BaudRateKb = dvbcOutput.BaudRateKb;
            BaudRateKbMin = dvbcOutput.BaudRateKbMin;
            BaudRateKbMax = dvbcOutput.BaudRateKbMax;
            BaudRateKbInc = dvbcOutput.BaudRateKbInc;
            EditorHelper.SetLimits(baudRateKbNumericUpDown, BaudRateKbMin, BaudRateKbMax, BaudRateKbInc);

            if (WorkingWithoutConnection) Enabled = false;
        }

        /// <summary>
        /// Only the values are refreshed; each also becomes the new baseline.
        /// </summary>
        public void UpdateValues(S15DvbcOutput newDvbcOutput)
        {
            // Unlike InitializeValues there is no null guard, so a null section throws on this
            // first line. The option lists are kept, so a value outside the current list clears
            // that selection.
            QamMode = newDvbcOutput.QamMode;
            IqMode = newDvbcOutput.IqMode;
            RollOff = newDvbcOutput.RollOff;
            BaudRateMin = newDvbcOutput.BaudRateMin;
            BaudRateKb = newDvbcOutput.BaudRateKb;
        }

        public S15DvbcOutput GetProgramValues()
        {
            // The values come from the editors rather than the baselines, so unsaved edits are
            // included.
            S15DvbcOutput programValues = new S15DvbcOutput();

            programValues.QamModeOptions = QamModeOptions;
            programValues.QamMode = QamMode;
            programValues.IqModeOptions = IqModeOptions;
            programValues.IqMode = IqMode;
            programValues.RollOffOptions = RollOffOptions;
            programValues.RollOff = RollOff;
            programValues.BaudRateMin = BaudRateMin;
            programValues.BaudRateKb = BaudRateKb;
            programValues.BaudRateKbMin = BaudRateKbMin;
            programValues.BaudRateKbMax = BaudRateKbMax;
            programValues.BaudRateKbInc = BaudRateKbInc;

            return programValues;
        }

        /// <summary>
        /// The whole comparison is repeated on every event, so an edit that is put back reports
        /// false again.
        /// </summary>
        private void ChangeMade()
        {
            bool changesMade = ThereAreChangesInParameters();
            if (ChangesHappened != null) ChangesHappened(changesMade);
        }

        public bool ThereAreChangesInParameters()
        {
            // Strings are compared ordinally and case-sensitively. For example, a baseline of 6900
            // against an editor showing 6875 returns true even when the three modes match.
            return ((qamMode != QamMode) ||
                    (iqMode != IqMode) ||
                    (rollOff != RollOff) ||
                    (baudRateKb != BaudRateKb));
        }

        public void ChangeParameters()
        {
            // Only the four tracked values become baselines. No editor moves, so no event fires,
            // and callers that need listeners to see false must report it themselves.
            qamMode = QamMode;
            iqMode = IqMode;
            rollOff = RollOff;
            baudRateKb = BaudRateKb;
        }

        public void RestoreParameters()
        {
            // Each setter writes the baseline back to itself and moves its editor. Events raised
            // part-way through may report true until the later fields are restored.
            QamMode = qamMode;
            IqMode = iqMode;
            RollOff = rollOff;
            BaudRateKb = baudRateKb;
        }

        private void ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // Every combo box selection change, including one made by a setter in code, leads to a
            // fresh comparison.
            ChangeMade();
        }

        private void NumericUpDownValueChanged(object sender, EventArgs e)
        {
            // Baud rate edits follow the same path as the combo boxes.
            ChangeMade();
        }
    }
}
