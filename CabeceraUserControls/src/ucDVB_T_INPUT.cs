using System;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

using CabeceraUserControls.Utils;
using QuanoLix;
using QuanoLix.Sections;

namespace CabeceraUserControls
{
    /// <summary>
    /// Tab of section 18 (DVB-T input). Each property getter reads the editor, while the matching
    /// lowercase field holds the last loaded or saved value; any difference counts as a change.
    /// Single-tuner modules edit the frequency and show what the tuner found; twin modules with
    /// S18 and S21 edit both tuners (frequency, bandwidth, PLP) and the auxiliary voltage, as in
    /// S18DvbtInput.SetProgramValues. The buttons only raise their events; ucEquipo sets the
    /// matching flag of the section and programs it.
    /// </summary>
    public partial class ucDVB_T_INPUT : UserControl, IChangesInParameters, IInitializeLanguage
    {
        private ModuleTypes moduleType;

        /// <summary>
        /// The section last loaded. Its limits, option lists and the input selection of tuner 2,
        /// which this tab does not show, go back unchanged in GetProgramValues.
        /// </summary>
        private S18DvbtInput dvbtInput;

        private float inFreqMhz = 0;
        private string bw1Mhz = String.Empty;
        private string plpId1 = null;
        private string voltageAux1 = String.Empty;
        private float inFreq2Mhz = 0;
        private string bw2Mhz = String.Empty;
        private string plpId2 = null;

        // Every setter stores the baseline before the editor moves, so the change event raised by
        // the editor reports no change.
        public float InFreqMhz
        {
            get { return (float)inFreqMhzNumericUpDown.Value; }
            set { inFreqMhz = (float)(decimal)value; EditorHelper.SetValue(inFreqMhzNumericUpDown, (decimal)value); }
        }

        public string Bw1Mhz
        {
            get { return bw1MhzComboBox.Text; }
            set { bw1Mhz = value; bw1MhzComboBox.SelectedIndex = bw1MhzComboBox.Items.IndexOf(value); }
        }

        /// <summary>
        /// Null when the module sent no PLP, and then ToXml leaves it out, so the getter keeps the
        /// null instead of the empty text of the combo box.
        /// </summary>
        public string PlpId1
        {
            get { return plpId1 == null ? null : plpId1ComboBox.Text; }
            set { plpId1 = value; plpId1ComboBox.SelectedIndex = (value == null) ? -1 : plpId1ComboBox.Items.IndexOf(value); }
        }

        public string VoltageAux1
        {
            get { return voltageAux1ComboBox.Text; }
            set { voltageAux1 = value; voltageAux1ComboBox.SelectedIndex = voltageAux1ComboBox.Items.IndexOf(value); }
        }

        public float InFreq2Mhz
        {
            get { return (float)inFreq2MhzNumericUpDown.Value; }
            set { inFreq2Mhz = (float)(decimal)value; EditorHelper.SetValue(inFreq2MhzNumericUpDown, (decimal)value); }
        }

        public string Bw2Mhz
        {
            get { return bw2MhzComboBox.Text; }
            set { bw2Mhz = value; bw2MhzComboBox.SelectedIndex = bw2MhzComboBox.Items.IndexOf(value); }
        }

        public string PlpId2
        {
            get { return plpId2 == null ? null : plpId2ComboBox.Text; }
            set { plpId2 = value; plpId2ComboBox.SelectedIndex = (value == null) ? -1 : plpId2ComboBox.Items.IndexOf(value); }
        }

        public bool WorkingWithoutConnection { get; set; }

        public event ChangesHappenedDelegate ChangesHappened;
        public event Action AutoModeCommanded;
        public event Action InitTuner1Commanded;
        public event Action InitTuner2Commanded;

        public ucDVB_T_INPUT(ModuleTypes moduleType)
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
            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
            {
                inFreqMhzLabel.Text = resources.GetString("ucDVBTInput_InFreq1", culture);
                berLabel.Text = resources.GetString("ucDVBTInput_BER1", culture);
                snrLabel.Text = resources.GetString("ucDVBTInput_SNR1", culture);
            }
            else
            {
                inFreqMhzLabel.Text = resources.GetString("ucDVBTInput_InFreq", culture);
                berLabel.Text = resources.GetString("ucDVBTInput_BER", culture);
                snrLabel.Text = resources.GetString("ucDVBTInput_SNR", culture);
            }
            bw1MhzLabel.Text = resources.GetString("ucDVBTInput_BW1", culture);
            plpId1Label.Text = resources.GetString("ucDVBTInput_PlpId1", culture);
            plpInfo1Label.Text = resources.GetString("ucDVBTInput_PlpInfo1", culture);
            dvbMode1Label.Text = resources.GetString("ucDVBTInput_DVBMode1", culture);
            modulation1Label.Text = resources.GetString("ucDVBTInput_Modulation1", culture);
            voltageAux1Label.Text = resources.GetString("ucDVBTInput_VoltageAux", culture);
            initTuner1Button.Text = resources.GetString("ucDVBTInput_InitTuner1", culture);

            dvbtModeLabel.Text = resources.GetString("ucDVBTInput_DVBTMode", culture);
            qamModeLabel.Text = resources.GetString("ucDVBTInput_QAMMode", culture);
            codeRateLabel.Text = resources.GetString("ucDVBTInput_CodeRate", culture);
            guardIntervalLabel.Text = resources.GetString("ucDVBTInput_GuardInterval", culture);
            bandwidthMhzLabel.Text = resources.GetString("ucDVBTInput_Bandwidth", culture);

            inFreq2MhzLabel.Text = resources.GetString("ucDVBTInput_InFreq2", culture);
            ber2Label.Text = resources.GetString("ucDVBTInput_BER2", culture);
            snr2Label.Text = resources.GetString("ucDVBTInput_SNR2", culture);
            bw2MhzLabel.Text = resources.GetString("ucDVBTInput_BW2", culture);
            plpId2Label.Text = resources.GetString("ucDVBTInput_PlpId2", culture);
            plpInfo2Label.Text = resources.GetString("ucDVBTInput_PlpInfo2", culture);
            dvbMode2Label.Text = resources.GetString("ucDVBTInput_DVBMode2", culture);
            modulation2Label.Text = resources.GetString("ucDVBTInput_Modulation2", culture);
            autoModeButton.Text = resources.GetString("ucDVBTInput_AutoMode", culture);
            initTuner2Button.Text = resources.GetString("ucDVBTInput_InitTuner2", culture);
        }

        /// <summary>
        /// The single-tuner fields and the second tuner's share the right column; only one set
        /// shows.
        /// </summary>
        private void InitializeLayout()
        {
            bool twin = ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType);

            foreach (Control control in new Control[] { dvbtModeLabel, dvbtModeTextBox, qamModeLabel, qamModeTextBox,
                                                        codeRateLabel, codeRateTextBox, guardIntervalLabel, guardIntervalTextBox,
                                                        bandwidthMhzLabel, bandwidthMhzTextBox })
                control.Visible = !twin;

            foreach (Control control in new Control[] { bw1MhzLabel, bw1MhzComboBox, plpId1Label, plpId1ComboBox,
                                                        plpInfo1Label, plpInfo1TextBox, dvbMode1Label, dvbMode1TextBox,
                                                        modulation1Label, modulation1TextBox, voltageAux1Label, voltageAux1ComboBox,
                                                        initTuner1Button, inFreq2MhzLabel, inFreq2MhzNumericUpDown,
                                                        ber2Label, ber2TextBox, snr2Label, snr2TextBox, bw2MhzLabel, bw2MhzComboBox,
                                                        plpId2Label, plpId2ComboBox, plpInfo2Label, plpInfo2TextBox,
                                                        dvbMode2Label, dvbMode2TextBox, modulation2Label, modulation2TextBox,
                                                        initTuner2Button })
                control.Visible = twin;
        }

        /// <summary>
        /// A null section changes nothing. Option lists go in before their values, and the
        /// frequency limits after them. When offline the values are shown but the control is
        /// disabled.
        /// </summary>
        public void InitializeValues(S18DvbtInput dvbtInput)
        {
            if (dvbtInput == null) return;

            EditorHelper.LoadOptions(bw1MhzComboBox, dvbtInput.Bw1MhzOptions);
            EditorHelper.LoadOptions(bw2MhzComboBox, dvbtInput.Bw2MhzOptions);
            EditorHelper.LoadOptions(voltageAux1ComboBox, dvbtInput.VoltageAux1Options);

            UpdateValues(dvbtInput);
            EditorHelper.SetLimits(inFreqMhzNumericUpDown, (decimal)dvbtInput.InFreqMhzMin, (decimal)dvbtInput.InFreqMhzMax, (decimal)dvbtInput.InFreqMhzInc);
            EditorHelper.SetLimits(inFreq2MhzNumericUpDown, (decimal)dvbtInput.InFreq2MhzMin, (decimal)dvbtInput.InFreq2MhzMax, (decimal)dvbtInput.InFreq2MhzInc);

            if (WorkingWithoutConnection) Enabled = false;
        }

        /// <summary>
        /// Refreshes the values and what the tuners report; each value also becomes the new
        /// baseline. The PLP lists come with every read, because they depend on the signal found.
        /// </summary>
        public void UpdateValues(S18DvbtInput newDvbtInput)
        {
            dvbtInput = newDvbtInput;

            EditorHelper.LoadOptions(plpId1ComboBox, newDvbtInput.PlpId1Options);
            EditorHelper.LoadOptions(plpId2ComboBox, newDvbtInput.PlpId2Options);

            InFreqMhz = newDvbtInput.InFreqMhz;
            Bw1Mhz = newDvbtInput.Bw1Mhz;
            PlpId1 = newDvbtInput.PlpId1;
            VoltageAux1 = newDvbtInput.VoltageAux1;
            InFreq2Mhz = newDvbtInput.InFreq2Mhz;
            Bw2Mhz = newDvbtInput.Bw2Mhz;
            PlpId2 = newDvbtInput.PlpId2;

            berTextBox.Text = newDvbtInput.Ber;
            snrTextBox.Text = newDvbtInput.Snr;
            dvbtModeTextBox.Text = newDvbtInput.DvbtMode;
            qamModeTextBox.Text = newDvbtInput.QamMode;
            codeRateTextBox.Text = newDvbtInput.CodeRate;
            guardIntervalTextBox.Text = newDvbtInput.GuardInterval;
            bandwidthMhzTextBox.Text = newDvbtInput.BandwidthMhz;
            plpInfo1TextBox.Text = newDvbtInput.PlpInfo1;
            dvbMode1TextBox.Text = newDvbtInput.DvbMode1;
            modulation1TextBox.Text = newDvbtInput.Modulation1;
            ber2TextBox.Text = newDvbtInput.Ber2;
            snr2TextBox.Text = newDvbtInput.Snr2;
            plpInfo2TextBox.Text = newDvbtInput.PlpInfo2;
            dvbMode2TextBox.Text = newDvbtInput.DvbMode2;
            modulation2TextBox.Text = newDvbtInput.Modulation2;
        }

        /// <summary>
        /// S18DvbtInput.SetProgramValues takes from this only the fields of the module type. What
        /// the tuner reports goes back as last read.
        /// </summary>
        public S18DvbtInput GetProgramValues()
        {
            S18DvbtInput programValues = new S18DvbtInput();

            if (dvbtInput != null)
            {
                programValues.InFreqMhzMin = dvbtInput.InFreqMhzMin;
                programValues.InFreqMhzMax = dvbtInput.InFreqMhzMax;
                programValues.InFreqMhzInc = dvbtInput.InFreqMhzInc;
                programValues.InFreq2MhzMin = dvbtInput.InFreq2MhzMin;
                programValues.InFreq2MhzMax = dvbtInput.InFreq2MhzMax;
                programValues.InFreq2MhzInc = dvbtInput.InFreq2MhzInc;
                programValues.Ber = dvbtInput.Ber;
                programValues.Snr = dvbtInput.Snr;
                programValues.DvbtMode = dvbtInput.DvbtMode;
                programValues.QamMode = dvbtInput.QamMode;
                programValues.CodeRate = dvbtInput.CodeRate;
                programValues.GuardInterval = dvbtInput.GuardInterval;
                programValues.BandwidthMhz = dvbtInput.BandwidthMhz;
                programValues.InputSel2 = dvbtInput.InputSel2;
            }

            programValues.InFreqMhz = InFreqMhz;
            programValues.Bw1Mhz = Bw1Mhz;
            programValues.PlpId1 = PlpId1;
            programValues.VoltageAux1 = VoltageAux1;
            programValues.InFreq2Mhz = InFreq2Mhz;
            programValues.Bw2Mhz = Bw2Mhz;
            programValues.PlpId2 = PlpId2;

            return programValues;
        }

        private void ChangeMade()
        {
            bool changesMade = ThereAreChangesInParameters();
            if (ChangesHappened != null) ChangesHappened(changesMade);
        }

        public bool ThereAreChangesInParameters()
        {
            return ((inFreqMhz != InFreqMhz) ||
                    (bw1Mhz != Bw1Mhz) ||
                    (plpId1 != PlpId1) ||
                    (voltageAux1 != VoltageAux1) ||
                    (inFreq2Mhz != InFreq2Mhz) ||
                    (bw2Mhz != Bw2Mhz) ||
                    (plpId2 != PlpId2));
        }

        public void ChangeParameters()
        {
            inFreqMhz = InFreqMhz;
            bw1Mhz = Bw1Mhz;
            plpId1 = PlpId1;
            voltageAux1 = VoltageAux1;
            inFreq2Mhz = InFreq2Mhz;
            bw2Mhz = Bw2Mhz;
            plpId2 = PlpId2;
        }

        public void RestoreParameters()
        {
            InFreqMhz = inFreqMhz;
            Bw1Mhz = bw1Mhz;
            PlpId1 = plpId1;
            VoltageAux1 = voltageAux1;
            InFreq2Mhz = inFreq2Mhz;
            Bw2Mhz = bw2Mhz;
            PlpId2 = plpId2;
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

        private void InitTuner1ButtonClick(object sender, EventArgs e)
        {
            if (InitTuner1Commanded != null) InitTuner1Commanded();
        }

        private void InitTuner2ButtonClick(object sender, EventArgs e)
        {
            if (InitTuner2Commanded != null) InitTuner2Commanded();
        }
    }
}
