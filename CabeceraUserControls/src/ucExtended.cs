using System;
using System.Globalization;
using System.Net;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using CabeceraUserControls.Utils;
using QuanoLix;
using QuanoLix.Sections;

namespace CabeceraUserControls
{
    /// <summary>
    /// Section 8 (EXTENDED). The Eth modules edit their MAC and server IP; the others get the
    /// init buttons, each of which sends its command at once through its event, as the XML of a
    /// pressed button of section 8.
    /// </summary>
    public partial class ucExtended : UserControl, IChangesInParameters, IInitializeLanguage
    {
        #region Private Attributes
        private ModuleTypes moduleType;
        private bool enabled = true;
        private bool workingWithoutConnection;
        /// <summary>
        /// Baselines: the values last committed.
        /// </summary>
        private string mac = String.Empty;
        private string serverIp = String.Empty;
        #endregion

        #region Properties

        /// <summary>
        /// Setting it also sets the baseline, so the TextChanged it raises reports no change.
        /// </summary>
        public string Mac
        {
            get { return macTextBox.Text; }
            set
            {
                mac = value;
                macTextBox.Text = value;
            }
        }

        public string ServerIp
        {
            get { return serverIpTextBox.Text; }
            set
            {
                serverIp = value;
                serverIpTextBox.Text = value;
            }
        }

        /// <summary>
        /// There are no values to load, so working without connection turns editing off as soon
        /// as it is set.
        /// </summary>
        public bool WorkingWithoutConnection
        {
            get { return workingWithoutConnection; }
            set
            {
                workingWithoutConnection = value;
                if (value) Enabled = false;
            }
        }

        /// <summary>
        /// Hides Control.Enabled: the buttons are disabled and the text boxes become read-only.
        /// </summary>
        public new bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                initFpgaButton.Enabled = value;
                initCiButton.Enabled = value;
                initTunerButton.Enabled = value;
                resetDeviceButton.Enabled = value;
                macTextBox.ReadOnly = !value;
                serverIpTextBox.ReadOnly = !value;
            }
        }

        #endregion

        #region Events
        public event ChangesHappenedDelegate ChangesHappened;

        public event ProgramCommandedDelegate InitFpgaCommanded;
        public event ProgramCommandedDelegate InitCiCommanded;
        public event ProgramCommandedDelegate InitTunerCommanded;
        public event ProgramCommandedDelegate ResetDeviceCommanded;
        #endregion

        public ucExtended(ModuleTypes moduleType)
        {
            InitializeComponent();
            this.moduleType = moduleType;
            InitializeLanguage();
            InitializeLayout();
        }

        /// <summary>
        /// 001 holds no keys for the buttons and the server IP of this tab, so they keep the names
        /// of their section 8 parameters.
        /// </summary>
        public void InitializeLanguage()
        {
            CultureInfo culture = Application.CurrentCulture;
            ResourceManager resources = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetEntryAssembly());

            macLabel.Text = resources.GetString("ucLan_Mac", culture);
        }

        /// <summary>
        /// The same split as S08Extended: network parameters for the Eth modules, init buttons for
        /// the others, and Init Tuner and Reset Device only for the twin modules with tuner input.
        /// </summary>
        private void InitializeLayout()
        {
            bool ethModule = (moduleType == ModuleTypes.LpuEth8000 || moduleType == ModuleTypes.McuEth8000);
            bool tunerModule = !ethModule && ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType);

            macLabel.Visible = ethModule;
            macTextBox.Visible = ethModule;
            serverIpLabel.Visible = ethModule;
            serverIpTextBox.Visible = ethModule;

            initFpgaButton.Visible = !ethModule;
            initCiButton.Visible = !ethModule;
            initTunerButton.Visible = tunerModule;
            resetDeviceButton.Visible = tunerModule;
        }

        /// <summary>
        /// Only the network values are edited here; the buttons send their commands directly.
        /// </summary>
        public S08Extended GetProgramValues()
        {
            S08Extended programValues = new S08Extended();
            programValues.Mac = Mac;
            programValues.ServerIp = ServerIp;
            return programValues;
        }

        private void ChangeMade()
        {
            bool changesMade = ThereAreChangesInParameters();
            if (ChangesHappened != null) ChangesHappened(changesMade);
        }

        public bool ThereAreChangesInParameters()
        {
            return (mac != Mac) || (serverIp != ServerIp);
        }

        public void ChangeParameters()
        {
            mac = Mac;
            serverIp = ServerIp;
        }

        public void RestoreParameters()
        {
            Mac = mac;
            ServerIp = serverIp;
        }

        /// <summary>
        /// The command as a module message: "m", section 8 EXTENDED, and the button pressed.
        /// </summary>
        private string GetCommandXml(int number, string name)
        {
            string program = "<m>\r";
            program += "<s>\r";
            program += "8\r";
            program += "EXTENDED\r";
            program += Parameter.ParameterBeginToXml(number, name);
            program += Parameter.ButtonToXml(true);
            program += Parameter.ParameterEndToXml();
            program += "</s>\r";
            program += "</m>\r";
            return program;
        }

        /// <summary>
        /// Six pairs of hexadecimal digits separated by colons or hyphens.
        /// </summary>
        private bool CheckMac(string mac)
        {
            bool result = Regex.IsMatch(mac, "^([0-9A-Fa-f]{2}[:-]){5}[0-9A-Fa-f]{2}$");
            if (!result)
            {
                MessageBoxHelper.Show(this, "ucExtended_InvalidMacAddress", "General_Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Mac = this.mac;
            }
            return result;
        }

        private bool CheckServerIp(string serverIp)
        {
            IPAddress checkServerIp;
            bool result = IPAddress.TryParse(serverIp, out checkServerIp) && serverIp.Split('.').Length == 4;
            if (!result)
            {
                MessageBoxHelper.Show(this, "ucExtended_InvalidServerIp", "General_Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ServerIp = this.serverIp;
            }
            return result;
        }

        #region Control events

        private void InitFpgaButtonClick(object sender, EventArgs e)
        {
            if (InitFpgaCommanded != null)
                InitFpgaCommanded(GetCommandXml(1, "Init FPGA"));
        }

        private void InitCiButtonClick(object sender, EventArgs e)
        {
            if (InitCiCommanded != null)
                InitCiCommanded(GetCommandXml(4, "Init CI"));
        }

        private void InitTunerButtonClick(object sender, EventArgs e)
        {
            if (InitTunerCommanded != null)
                InitTunerCommanded(GetCommandXml(7, "Init Tuner"));
        }

        private void ResetDeviceButtonClick(object sender, EventArgs e)
        {
            if (ResetDeviceCommanded != null)
                ResetDeviceCommanded(GetCommandXml(8, "Reset Device"));
        }

        private void TextBoxTextChanged(object sender, EventArgs e)
        {
            ChangeMade();
        }

        /// <summary>
        /// An unchanged value is not checked, so leaving an empty box shows nothing.
        /// </summary>
        private void MacTextBoxLeave(object sender, EventArgs e)
        {
            if (mac != Mac) CheckMac(Mac);
        }

        private void ServerIpTextBoxLeave(object sender, EventArgs e)
        {
            if (serverIp != ServerIp) CheckServerIp(ServerIp);
        }

        #endregion
    }
}
