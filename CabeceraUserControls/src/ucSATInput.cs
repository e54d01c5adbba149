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
    /// Tab of section 19 (satellite input). Each property getter reads the editor, while the
    /// matching lowercase field holds the last loaded or saved value; any difference counts as a
    /// change. Single-tuner modules edit DVB mode, frequency, baud rate and roll off (SDM modules
    /// no DVB mode and roll off); twin modules with S19 and S21 edit input, frequency and baud
    /// rate of both tuners, as in S19SatInput.SetProgramValues. The buttons only raise their
    /// events; ucEquipo sets the matching flag of the section and programs it.
    /// </summary>
    public partial class ucSATInput : UserControl, IChangesInParameters, IInitializeLanguage
    {
        private ModuleTypes moduleType;

        /// <summary>
        /// The section last loaded. Its limits, option lists and what the tuners report go back
        /// unchanged in GetProgramValues.
        /// </summary>
        private S19SatInput satInput;

        private string dvbMode = String.Empty;
        private int inFreqMhz = 0;
        private int baudRateKb = 0;
        private string rollOff = String.Empty;
        private string inputSel = String.Empty;
        private int inFreqMhz2 = 0;
        private int baudRateKb2 = 0;
        private string inputSel2 = String.Empty;

        // Every setter stores the baseline before the editor moves, so the change event raised by
        // the editor reports no change.
        public string DvbMode
        {
            get { return dvbModeComboBox.Text; }
            set { dvbMode = value; dvbModeComboBox.SelectedIndex = dvbModeComboBox.Items.IndexOf(value); }
        }

        public int InFreqMhz
        {
            get { return (int)inFreqMhzNumericUpDown.Value; }
            set { inFreqMhz = value; EditorHelper.SetValue(inFreqMhzNumericUpDown, value); }
        }

        public int BaudRateKb
        {
            get { return (int)baudRateKbNumericUpDown.Value; }
            set { baudRateKb = value; EditorHelper.SetValue(baudRateKbNumericUpDown, value); }
        }

        public string RollOff
        {
            get { return rollOffComboBox.Text; }
            set { rollOff = value; rollOffComboBox.SelectedIndex = rollOffComboBox.Items.IndexOf(value); }
        }

        /// <summary>
        /// ucEquipo sets the options and then the value after each read, because the inputs offered
        /// depend on the LNB input loop.
        /// </summary>
        public string InputSel
        {
            get { return inputSelComboBox.Text; }
            set { inputSel = value; inputSelComboBox.SelectedIndex = inputSelComboBox.Items.IndexOf(value); }
        }

        private List<string> inputSelOptions;
        /// <summary>
        /// The options are copied, so later edits to the caller's list are not shown. Options must
        /// be set before the value.
        /// </summary>
        public List<string> InputSelOptions
        {
            get { return inputSelOptions; }
            set
            {
                inputSelOptions = new List<string>();
                if (value != null) value.ForEach(inputSelOptions.Add);
                EditorHelper.LoadOptions(inputSelComboBox, inputSelOptions);
            }
        }

        public int InFreqMhz2
        {
            get { return (int)inFreqMhz2NumericUpDown.Value; }
            set { inFreqMhz2 = value; EditorHelper.SetValue(inFreqMhz2NumericUpDown, value); }
        }

        public int BaudRateKb2
        {
            get { return (int)baudRateKb2NumericUpDown.Value; }
            set { baudRateKb2 = value; EditorHelper.SetValue(baudRateKb2NumericUpDown, value); }
        }

        public string InputSel2
        {
            get { return inputSel2ComboBox.Text; }
            set { inputSel2 = value; inputSel2ComboBox.SelectedIndex = inputSel2ComboBox.Items.IndexOf(value); }
        }

        private List<string> inputSel2Options;
        public List<string> InputSel2Options
        {
            get { return inputSel2Options; }
            set
            {
                inputSel2Options = new List<string>();
                if (value != null) value.ForEach(inputSel2Options.Add);
                EditorHelper.LoadOptions(inputSel2ComboBox, inputSel2Options);
            }
        }

        public bool WorkingWithoutConnection { get; set; }

        public event ChangesHappenedDelegate ChangesHappened;
        public event Action AutoModeCommanded;
        public event Action InitTunerCommanded;
        public event Action InitTuner2Commanded;

        public ucSATInput(ModuleTypes moduleType)
        {
            InitializeComponent();
            // Stored before InitializeLanguage and InitializeLayout, which both branch on it.
            this.moduleType = moduleType;
            InitializeLanguage();
            InitializeLayout();
        }

        public void InitializeLanguage()
        {
            var culture = Application.CurrentCulture;
            var resources = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetEntryAssembly());

            // Twin modules number the first tuner.
            string tuner = ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType) ? "1" : "";

            dvbModeLabel.Text = resources.GetString("ucSATInput_DVBMode" + tuner, culture);
            inFreqMhzLabel.Text = resources.GetString("ucSATInput_InFreqMhz" + tuner, culture);
            baudRateKbLabel.Text = resources.GetString("ucSATInput_BaudRateKB" + tuner, culture);
            rollOffLabel.Text = resources.GetString("ucSATInput_RollOff" + tuner, culture);
            berLabel.Text = resources.GetString("ucSATInput_BER" + tuner, culture);
            snDbLabel.Text = resources.GetString("ucSATInput_SNdB" + tuner, culture);
            modulationLabel.Text = resources.GetString("ucSATInput_Modulation" + tuner, culture);
            initTunerButton.Text = resources.GetString("ucSATInput_InitTuner" + tuner, culture);

            dvbMode2Label.Text = resources.GetString("ucSATInput_DVBMode2", culture);
            inFreqMhz2Label.Text = resources.GetString("ucSATInput_InFreqMhz2", culture);
            baudRateKb2Label.Text = resources.GetString("ucSATInput_BaudRateKB2", culture);
            rollOff2Label.Text = resources.GetString("ucSATInput_RollOff2", culture);
            ber2Label.Text = resources.GetString("ucSATInput_BER2", culture);
            snDb2Label.Text = resources.GetString("ucSATInput_SNdB2", culture);
            modulation2Label.Text = resources.GetString("ucSATInput_Modulation2", culture);
            initTuner2Button.Text = resources.GetString("ucSATInput_InitTuner2", culture);

            // 001 holds no satellite key for this button; the DVB-T input one has the same text.
            autoModeButton.Text = resources.GetString("ucDVBTInput_AutoMode", culture);
        }

        private void InitializeLayout()
        {
            bool twin = ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType);
            bool sdm = (moduleType == ModuleTypes.Sdm8000 || moduleType == ModuleTypes.SdmCi8000 || moduleType == ModuleTypes.SdmMg8000);

            // SDM modules have no DVB mode or roll off to send.
            dvbModeLabel.Visible = !sdm; dvbModeComboBox.Visible = !sdm;
            rollOffLabel.Visible = !sdm; rollOffComboBox.Visible = !sdm;
            // Twin modules show them but do not program them (SetProgramValues leaves them).
            dvbModeComboBox.Enabled = !twin;
            rollOffComboBox.Enabled = !twin;

            foreach (Control control in new Control[] { inputSelLabel, inputSelComboBox, dvbMode2Label, dvbMode2TextBox,
                                                        inFreqMhz2Label, inFreqMhz2NumericUpDown, baudRateKb2Label, baudRateKb2NumericUpDown,
                                                        rollOff2Label, rollOff2TextBox, ber2Label, ber2TextBox, snDb2Label, snDb2TextBox,
                                                        modulation2Label, modulation2TextBox, inputSel2Label, inputSel2ComboBox, initTuner2Button })
                control.Visible = twin;

            // Only these types handle the auto mode command in ucEquipo.
            autoModeButton.Visible = (moduleType == ModuleTypes.Sct8000 || moduleType == ModuleTypes.SctCi8000);
        }

        public void InitializeValues(S19SatInput satInput)
        {
            InitializeValues(satInput, false);
        }

        /// <summary>
        /// A null section changes nothing. With the LNB input loop on, input B is not offered to
        /// either tuner, as ucEquipo does after each read. Option lists go in before their values,
        /// and the limits after them. When offline the values are shown but the control is
        /// disabled.
        /// </summary>
        public void InitializeValues(S19SatInput satInput, bool inputLoop)
        {
            if (satInput == null) return;

            EditorHelper.LoadOptions(dvbModeComboBox, satInput.DvbModeOptions);
            EditorHelper.LoadOptions(rollOffComboBox, satInput.RollOffOptions);

            InputSelOptions = satInput.InputSelOptions;
            InputSel2Options = satInput.InputSel2Options;
            if (inputLoop)
            {
                inputSelOptions.Remove("INPUT B");
                inputSel2Options.Remove("INPUT B");
                EditorHelper.LoadOptions(inputSelComboBox, inputSelOptions);
                EditorHelper.LoadOptions(inputSel2ComboBox, inputSel2Options);
            }

            UpdateValues(satInput);
            EditorHelper.SetLimits(inFreqMhzNumericUpDown, satInput.InFreqMhzMin, satInput.InFreqMhzMax, satInput.InFreqMhzInc);
            EditorHelper.SetLimits(baudRateKbNumericUpDown, satInput.BaudRateKbMin, satInput.BaudRateKbMax, satInput.BaudRateKbInc);
            EditorHelper.SetLimits(inFreqMhz2NumericUpDown, satInput.InFreqMhz2Min, satInput.InFreqMhz2Max, satInput.InFreqMhz2Inc);
            EditorHelper.SetLimits(baudRateKb2NumericUpDown, satInput.BaudRateKb2Min, satInput.BaudRateKb2Max, satInput.BaudRateKb2Inc);

            if (WorkingWithoutConnection) Enabled = false;
        }

        /// <summary>
        /// Refreshes the values and what the tuners report; each value also becomes the new
        /// baseline. The option lists are not reloaded.
        /// </summary>
        public void UpdateValues(S19SatInput newSatInput)
        {
            satInput = newSatInput;

            DvbMode = newSatInput.DvbMode;
            InFreqMhz = newSatInput.InFreqMhz;
            BaudRateKb = newSatInput.BaudRateKb;
            RollOff = newSatInput.RollOff;
            InputSel = newSatInput.InputSel;
            InFreqMhz2 = newSatInput.InFreqMhz2;
            BaudRateKb2 = newSatInput.BaudRateKb2;
            InputSel2 = newSatInput.InputSel2;

            berTextBox.Text = newSatInput.Ber;
            snDbTextBox.Text = newSatInput.SnDb;
            modulationTextBox.Text = newSatInput.Modulation;
            dvbMode2TextBox.Text = newSatInput.DvbMode2;
            rollOff2TextBox.Text = newSatInput.RollOff2;
            ber2TextBox.Text = newSatInput.Ber2;
            snDb2TextBox.Text = newSatInput.SnDb2;
            modulation2TextBox.Text = newSatInput.Modulation2;
        }

        /// <summary>
        /// S19SatInput.SetProgramValues takes from this only the fields of the module type. What
        /// the tuners report, and the MIS/PLS settings this tab does not show, go back as last read.
        /// </summary>
        public S19SatInput GetProgramValues()
        {
            S19SatInput programValues = new S19SatInput();

            if (satInput != null)
            {
                programValues.DvbModeOptions = satInput.DvbModeOptions;
                programValues.InFreqMhzMin = satInput.InFreqMhzMin;
                programValues.InFreqMhzMax = satInput.InFreqMhzMax;
                programValues.InFreqMhzInc = satInput.InFreqMhzInc;
                programValues.BaudRateKbMin = satInput.BaudRateKbMin;
                programValues.BaudRateKbMax = satInput.BaudRateKbMax;
                programValues.BaudRateKbInc = satInput.BaudRateKbInc;
                programValues.RollOffOptions = satInput.RollOffOptions;
                // Read by SetProgramValues when the DVB mode is DVB-S.
                programValues.RollOffCopy = satInput.RollOffCopy;
                programValues.Ber = satInput.Ber;
                programValues.SnDb = satInput.SnDb;
                programValues.Modulation = satInput.Modulation;
                programValues.InPowerDbuv = satInput.InPowerDbuv;
                programValues.InFreqMhz2Min = satInput.InFreqMhz2Min;
                programValues.InFreqMhz2Max = satInput.InFreqMhz2Max;
                programValues.InFreqMhz2Inc = satInput.InFreqMhz2Inc;
                programValues.BaudRateKb2Min = satInput.BaudRateKb2Min;
                programValues.BaudRateKb2Max = satInput.BaudRateKb2Max;
                programValues.BaudRateKb2Inc = satInput.BaudRateKb2Inc;
                programValues.Ber2 = satInput.Ber2;
                programValues.SnDb2 = satInput.SnDb2;
                programValues.Modulation2 = satInput.Modulation2;
                programValues.InPowerDbuv2 = satInput.InPowerDbuv2;
                programValues.Code1 = satInput.Code1;
                programValues.Code1Min = satInput.Code1Min;
                programValues.Code1Max = satInput.Code1Max;
                programValues.Code1Inc = satInput.Code1Inc;
                programValues.Code2 = satInput.Code2;
                programValues.Code2Min = satInput.Code2Min;
                programValues.Code2Max = satInput.Code2Max;
                programValues.Code2Inc = satInput.Code2Inc;
                programValues.Mis1Options = satInput.Mis1Options;
                programValues.Mis1 = satInput.Mis1;
                programValues.Mis2Options = satInput.Mis2Options;
                programValues.Mis2 = satInput.Mis2;
                programValues.PlsMode1Options = satInput.PlsMode1Options;
                programValues.PlsMode1 = satInput.PlsMode1;
                programValues.PlsMode2Options = satInput.PlsMode2Options;
                programValues.PlsMode2 = satInput.PlsMode2;
            }

            programValues.DvbMode = DvbMode;
            programValues.InFreqMhz = InFreqMhz;
            programValues.BaudRateKb = BaudRateKb;
            programValues.RollOff = RollOff;
            programValues.InputSelOptions = InputSelOptions;
            programValues.InputSel = InputSel;
            programValues.InFreqMhz2 = InFreqMhz2;
            programValues.BaudRateKb2 = BaudRateKb2;
            programValues.InputSel2Options = InputSel2Options;
            programValues.InputSel2 = InputSel2;

            return programValues;
        }

        private void ChangeMade()
        {
            bool changesMade = ThereAreChangesInParameters();
            if (ChangesHappened != null) ChangesHappened(changesMade);
        }

        public bool ThereAreChangesInParameters()
        {
            return ((dvbMode != DvbMode) ||
                    (inFreqMhz != InFreqMhz) ||
                    (baudRateKb != BaudRateKb) ||
                    (rollOff != RollOff) ||
                    (inputSel != InputSel) ||
                    (inFreqMhz2 != InFreqMhz2) ||
                    (baudRateKb2 != BaudRateKb2) ||
                    (inputSel2 != InputSel2));
        }

        public void ChangeParameters()
        {
            dvbMode = DvbMode;
            inFreqMhz = InFreqMhz;
            baudRateKb = BaudRateKb;
            rollOff = RollOff;
            inputSel = InputSel;
            inFreqMhz2 = InFreqMhz2;
            baudRateKb2 = BaudRateKb2;
            inputSel2 = InputSel2;
        }

        public void RestoreParameters()
        {
            DvbMode = dvbMode;
            InFreqMhz = inFreqMhz;
            BaudRateKb = baudRateKb;
            RollOff = rollOff;
            InputSel = inputSel;
            InFreqMhz2 = inFreqMhz2;
            BaudRateKb2 = baudRateKb2;
            InputSel2 = inputSel2;
        }

        private void ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeMade();
        }

        private void NumericUpDownValueChanged(object sender, EventArgs e)
        {
            ChangeMade();
        }

        private void AutoModeButtonClick(object sender, EventArgs e)
        {
            if (AutoModeCommanded != null) AutoModeCommanded();
        }

        private void InitTunerButtonClick(object sender, EventArgs e)
        {
            if (InitTunerCommanded != null) InitTunerCommanded();
        }

        private void InitTuner2ButtonClick(object sender, EventArgs e)
        {
            if (InitTuner2Commanded != null) InitTuner2Commanded();
        }
    }
}
