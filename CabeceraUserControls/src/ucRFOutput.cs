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
    /// Tab of section 11 (RF output). Each property getter reads the editor, while the matching
    /// lowercase field holds the last loaded or saved value; any difference counts as a change.
    /// Twin modules also show the second frequency, the second channel (read-only, the module
    /// gives it) and the channel bandwidth; twin modules with S18/S19 and S21 also the second RF
    /// switch, as in S11RfOutput.ToXml.
    /// </summary>
    public partial class ucRFOutput : UserControl, IChangesInParameters, IInitializeLanguage
    {
        private ModuleTypes moduleType;

        /// <summary>
        /// The section last loaded. Its limits and option lists go back unchanged in
        /// GetProgramValues.
        /// </summary>
        private S11RfOutput rfOutput;

        private float outFreqMhz = 0;
        private float outLevelDbuv = 0;
        private bool outputRf = false;
        private string outputChannel = String.Empty;
        private float outFreqMhz2 = 0;
        private bool outputRf2 = false;
        private int channelBw = 0;

        /// <summary>
        /// Set while a value is loaded from code, so the repeated-channel check only runs on the
        /// user's edits.
        /// </summary>
        private bool loading = false;

        private List<ModuleBase> modules;
        private byte frame;
        private byte position;
        private bool channelCheck;

        // Every setter stores the baseline before the editor moves, so the change event raised by
        // the editor reports no change. Floats go through decimal once, so the baseline equals what
        // the getter reads back.
        public float OutFreqMhz
        {
            get { return (float)outFreqMhzNumericUpDown.Value; }
            set { outFreqMhz = (float)(decimal)value; EditorHelper.SetValue(outFreqMhzNumericUpDown, (decimal)value); }
        }

        public float OutLevelDbuv
        {
            get { return (float)outLevelDbuvNumericUpDown.Value; }
            set { outLevelDbuv = (float)(decimal)value; EditorHelper.SetValue(outLevelDbuvNumericUpDown, (decimal)value); }
        }

        public bool OutputRf
        {
            get { return outputRfCheckBox.Checked; }
            set
            {
                outputRf = value;
                loading = true;
                outputRfCheckBox.Checked = value;
                loading = false;
            }
        }

        public string OutputChannel
        {
            get { return outputChannelComboBox.Text; }
            set
            {
                outputChannel = value;
                loading = true;
                outputChannelComboBox.SelectedIndex = outputChannelComboBox.Items.IndexOf(value);
                loading = false;
            }
        }

        public float OutFreqMhz2
        {
            get { return (float)outFreqMhz2NumericUpDown.Value; }
            set { outFreqMhz2 = (float)(decimal)value; EditorHelper.SetValue(outFreqMhz2NumericUpDown, (decimal)value); }
        }

        public bool OutputRf2
        {
            get { return outputRf2CheckBox.Checked; }
            set { outputRf2 = value; outputRf2CheckBox.Checked = value; }
        }

        /// <summary>
        /// Read-only: the module gives it (ToXmlComplete marks it as output only).
        /// </summary>
        public string OutputChannel2
        {
            get { return outputChannel2TextBox.Text; }
            set { outputChannel2TextBox.Text = value; }
        }

        public int ChannelBw
        {
            get { return (int)channelBwNumericUpDown.Value; }
            set { channelBw = value; EditorHelper.SetValue(channelBwNumericUpDown, value); }
        }

        /// <summary>
        /// The modules of the installation, searched by the repeated-channel check. The list is
        /// kept by reference.
        /// </summary>
        public List<ModuleBase> Modules { set { modules = value; } }

        /// <summary>
        /// Frame and position of this module, left out of the repeated-channel check.
        /// </summary>
        public byte Frame { set { frame = value; } }
        public byte Position { set { position = value; } }

        /// <summary>
        /// When set, choosing a channel (or switching RF on) with a channel another module already
        /// sends asks before keeping it.
        /// </summary>
        public bool ChannelCheck { set { channelCheck = value; } }

        public bool WorkingWithoutConnection { get; set; }

        public event ChangesHappenedDelegate ChangesHappened;

        public ucRFOutput(ModuleTypes moduleType)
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

            // Twin modules number the first output.
            if (ModuleBase.IsTwinModule(moduleType))
            {
                outFreqMhzLabel.Text = resources.GetString("ucRFOutput_OutFreq1MHz", culture);
                outputRfCheckBox.Text = resources.GetString("ucRFOutput_OutputRF1", culture);
                outputChannelLabel.Text = resources.GetString("ucRFOutput_OutputChannel1", culture);
            }
            else
            {
                outFreqMhzLabel.Text = resources.GetString("ucRFOutput_OutFreqMHz", culture);
                outputRfCheckBox.Text = resources.GetString("ucRFOutput_OutputRF", culture);
                outputChannelLabel.Text = resources.GetString("ucRFOutput_OutputChannel", culture);
            }
            outLevelDbuvLabel.Text = resources.GetString("ucRFOutput_OutLeveldBuV", culture);
            outFreqMhz2Label.Text = resources.GetString("ucRFOutput_OutFreq2MHz", culture);
            outputRf2CheckBox.Text = resources.GetString("ucRFOutput_OutputRF2", culture);
            outputChannel2Label.Text = resources.GetString("ucRFOutput_OutputChannel2", culture);
            channelBwLabel.Text = resources.GetString("ucRFOutput_BandWidth", culture);
        }

        private void InitializeLayout()
        {
            bool twin = ModuleBase.IsTwinModule(moduleType);

            outFreqMhz2Label.Visible = twin; outFreqMhz2NumericUpDown.Visible = twin;
            outputChannel2Label.Visible = twin; outputChannel2TextBox.Visible = twin;
            channelBwLabel.Visible = twin; channelBwNumericUpDown.Visible = twin;
            outputRf2CheckBox.Visible = ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType);
        }

        /// <summary>
        /// A null section changes nothing. The channel options go in before the channel, and the
        /// limits after their values. When offline the values are shown but the control is
        /// disabled.
        /// </summary>
        public void InitializeValues(S11RfOutput rfOutput)
        {
            if (rfOutput == null) return;

            this.rfOutput = rfOutput;

            EditorHelper.LoadOptions(outputChannelComboBox, rfOutput.OutputChannelOptions);
            UpdateValues(rfOutput);
            EditorHelper.SetLimits(outFreqMhzNumericUpDown, (decimal)rfOutput.OutFreqMhzMin, (decimal)rfOutput.OutFreqMhzMax, (decimal)rfOutput.OutFreqMhzInc);
            EditorHelper.SetLimits(outLevelDbuvNumericUpDown, (decimal)rfOutput.OutLevelDbuvMin, (decimal)rfOutput.OutLevelDbuvMax, (decimal)rfOutput.OutLevelDbuvInc);
            EditorHelper.SetLimits(outFreqMhz2NumericUpDown, (decimal)rfOutput.OutFreqMhz2Min, (decimal)rfOutput.OutFreqMhz2Max, (decimal)rfOutput.OutFreqMhz2Inc);
            EditorHelper.SetLimits(channelBwNumericUpDown, rfOutput.ChannelBwMin, rfOutput.ChannelBwMax, rfOutput.ChannelBwInc);

            if (WorkingWithoutConnection) Enabled = false;
        }

        /// <summary>
        /// Only the values are refreshed, not the option lists; each also becomes the new baseline.
        /// </summary>
        public void UpdateValues(S11RfOutput newRfOutput)
        {
            OutFreqMhz = newRfOutput.OutFreqMhz;
            OutLevelDbuv = newRfOutput.OutLevelDbuv;
            OutputRf = newRfOutput.OutputRf;
            OutputChannel = newRfOutput.OutputChannel;
            OutFreqMhz2 = newRfOutput.OutFreqMhz2;
            OutputRf2 = newRfOutput.OutputRf2;
            OutputChannel2 = newRfOutput.OutputChannel2;
            ChannelBw = newRfOutput.ChannelBw;
        }

        /// <summary>
        /// S11RfOutput.SetProgramValues takes from this only the fields of the module type.
        /// </summary>
        public S11RfOutput GetProgramValues()
        {
            S11RfOutput programValues = new S11RfOutput();

            if (rfOutput != null)
            {
                programValues.OutFreqMhzMin = rfOutput.OutFreqMhzMin;
                programValues.OutFreqMhzMax = rfOutput.OutFreqMhzMax;
                programValues.OutFreqMhzInc = rfOutput.OutFreqMhzInc;
                programValues.OutLevelDbuvMin = rfOutput.OutLevelDbuvMin;
                programValues.OutLevelDbuvMax = rfOutput.OutLevelDbuvMax;
                programValues.OutLevelDbuvInc = rfOutput.OutLevelDbuvInc;
                programValues.OutputChannelOptions = rfOutput.OutputChannelOptions;
                programValues.OutFreqMhz2Min = rfOutput.OutFreqMhz2Min;
                programValues.OutFreqMhz2Max = rfOutput.OutFreqMhz2Max;
                programValues.OutFreqMhz2Inc = rfOutput.OutFreqMhz2Inc;
                programValues.OutputChannel2Options = rfOutput.OutputChannel2Options;
                programValues.ChannelBwMin = rfOutput.ChannelBwMin;
                programValues.ChannelBwMax = rfOutput.ChannelBwMax;
                programValues.ChannelBwInc = rfOutput.ChannelBwInc;
            }

            programValues.OutFreqMhz = OutFreqMhz;
            programValues.OutLevelDbuv = OutLevelDbuv;
            programValues.OutputRf = OutputRf;
            programValues.OutputChannel = OutputChannel;
            programValues.OutFreqMhz2 = OutFreqMhz2;
            programValues.OutputRf2 = OutputRf2;
            programValues.OutputChannel2 = OutputChannel2;
            programValues.ChannelBw = ChannelBw;

            return programValues;
        }

        /// <summary>
        /// True when another module of the list (not this frame and position) has its RF on and
        /// sends the given channel on either output.
        /// </summary>
        private bool ChannelIsRepeated(string channel)
        {
            if (modules == null || String.IsNullOrEmpty(channel)) return false;

            foreach (ModuleBase module in modules)
            {
                if (module.Cfg.FrameNumber == frame && module.Cfg.PositionNumber == position) continue;

                S11RfOutput moduleRfOutput = S11RfOutput.Parse(module);
                if (moduleRfOutput == null || !moduleRfOutput.OutputRf) continue;

                if (moduleRfOutput.OutputChannel == channel || moduleRfOutput.OutputChannel2 == channel) return true;
            }

            return false;
        }

        /// <summary>
        /// With the check on, RF on and the channel in use elsewhere, the user is asked whether to
        /// force the channel. Answering no gives false, and the caller puts back its baseline.
        /// </summary>
        private bool ChannelAccepted()
        {
            if (!channelCheck || !OutputRf || !ChannelIsRepeated(OutputChannel)) return true;

            return MessageBoxHelper.Show("ucRFOutput_CanalRepetidoPregunta", "General_Atencion",
                                         MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
        }

        private void ChangeMade()
        {
            bool changesMade = ThereAreChangesInParameters();
            if (ChangesHappened != null) ChangesHappened(changesMade);
        }

        public bool ThereAreChangesInParameters()
        {
            return ((outFreqMhz != OutFreqMhz) ||
                    (outLevelDbuv != OutLevelDbuv) ||
                    (outputRf != OutputRf) ||
                    (outputChannel != OutputChannel) ||
                    (outFreqMhz2 != OutFreqMhz2) ||
                    (outputRf2 != OutputRf2) ||
                    (channelBw != ChannelBw));
        }

        public void ChangeParameters()
        {
            outFreqMhz = OutFreqMhz;
            outLevelDbuv = OutLevelDbuv;
            outputRf = OutputRf;
            outputChannel = OutputChannel;
            outFreqMhz2 = OutFreqMhz2;
            outputRf2 = OutputRf2;
            channelBw = ChannelBw;
        }

        public void RestoreParameters()
        {
            OutFreqMhz = outFreqMhz;
            OutLevelDbuv = outLevelDbuv;
            OutputRf = outputRf;
            OutputChannel = outputChannel;
            OutFreqMhz2 = outFreqMhz2;
            OutputRf2 = outputRf2;
            ChannelBw = channelBw;
        }

        private void OutputRfCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            if (!loading && !ChannelAccepted()) OutputRf = outputRf;
            ChangeMade();
        }

        private void OutputChannelComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            if (!loading && !ChannelAccepted()) OutputChannel = outputChannel;
            ChangeMade();
        }

        private void CheckBoxCheckedChanged(object sender, EventArgs e)
        {
            ChangeMade();
        }

        private void NumericUpDownValueChanged(object sender, EventArgs e)
        {
            ChangeMade();
        }
    }
}
