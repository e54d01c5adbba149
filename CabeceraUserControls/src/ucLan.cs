/*
 * A WinForms panel that shows and edits an S29Lan's MAC, IP address, netmask, gateway and
 * remote-enable flag. Loading values through the property setters also stores them in private
 * baseline fields, while the getters read the live controls. Every text or check change raises
 * ChangesHappened with the result of comparing the shown values to that baseline. ChangeParameters
 * makes the shown values the new baseline, and RestoreParameters writes the baseline back into the
 * controls. The three address boxes accept only digits, dots and backspace, and are validated on
 * Return or on leaving the box, reverting to the baseline when the text is invalid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Globalization;
using System.Reflection;
using System.Resources;
using QuanoLix.Sections;
using CabeceraUserControls.Utils;

namespace CabeceraUserControls
{
    /// <summary>
    /// Implements the change-tracking and language interfaces; GetProgramValues reads the controls,
    /// and the private fields hold the last committed values.
    /// </summary>
    public class ucLan : UserControl, IChangesInParameters, IInitializeLanguage
    {
        public event ChangesHappenedDelegate ChangesHappened;

        /// <summary>
        /// Baseline values compared by ThereAreChangesInParameters; only the property setters and
        /// ChangeParameters assign them.
        /// </summary>
        private string mac = string.Empty;
        private string ipAddress = string.Empty;
        private string netmask = string.Empty;
        private string gateway = string.Empty;
        private bool remoteEnable = false;
        /// <summary>
        /// Backing field of the hidden Enabled; starts false even though InitializeComponent leaves
        /// the three address boxes editable.
        /// </summary>
        private bool enabled = false;

        private System.ComponentModel.IContainer components = null;
        private Label macLabel;
        private TextBox macTextBox;
        private TextBox ipAddressTextBox;
        private Label ipAddressLabel;
        private TextBox netmaskTextBox;
        private Label netmaskLabel;
        private TextBox gatewayTextBox;
        private Label gatewayLabel;
        private CheckBox remoteEnableCheckBox;

        #region Properties

        /// <summary>
        /// The getter returns what is on screen, while the setter also overwrites the baseline, so
        /// a programmatic set never counts as a pending change.
        /// </summary>
        public string Mac
        { 
            get { return macTextBox.Text; }
            set 
            { 
                mac = value;
                macTextBox.Text = value;
                // Forces an immediate repaint of the box.
                macTextBox.Refresh();
            }
        }

        public string IpAddress
        {
            get { return ipAddressTextBox.Text; }
            set
            {
                // The baseline is assigned before the text, so the TextChanged raised by the next
                // line already compares equal values for this field.
                ipAddress = value;
                ipAddressTextBox.Text = value;
                ipAddressTextBox.Refresh();
            }
        }

        public string Netmask
        {
            get { return netmaskTextBox.Text; }
            set
            {
                netmask = value;
                netmaskTextBox.Text = value;
                netmaskTextBox.Refresh();
            }
        }

        public string Gateway
        {
            get { return gatewayTextBox.Text; }
            set
            {
                gateway = value;
                gatewayTextBox.Text = value;
                gatewayTextBox.Refresh();
            }
        }

        public bool RemoteEnable
        {
            get { return remoteEnableCheckBox.Checked; }
            set
            {
                remoteEnable = value;
                remoteEnableCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Read only by InitializeValues, so it must be set before values are loaded to make the
        /// fields read-only.
        /// </summary>
        public bool WorkingWithoutConnection { get; set; }

        /// <summary>
        /// Hides Control.Enabled: the boxes become read-only and the checkbox stops toggling on
        /// click, but the controls are not disabled. The MAC box stays read-only in every case.
        /// </summary>
        public new bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                ipAddressTextBox.ReadOnly = !value;
                netmaskTextBox.ReadOnly = !value;
                gatewayTextBox.ReadOnly = !value;
                remoteEnableCheckBox.AutoCheck = value;
            }
        }

        #endregion

        public ucLan()
        {
            InitializeComponent();
            // Must follow InitializeComponent because it writes into the labels that method
            // creates.
            InitializeLanguage();
        }

        #region Parameters methods

        public void InitializeLanguage()
        {
            CultureInfo currentCulture = Application.CurrentCulture;
            // Resources are looked up in the entry assembly under this base name, so the hosting
            // application must supply the ucLan_* keys; the Spanish designer texts are replaced
            // here.
            ResourceManager rm = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetEntryAssembly());
            macLabel.Text = rm.GetString("ucLan_Mac", currentCulture);
            ipAddressLabel.Text = rm.GetString("ucLan_IpAddress", currentCulture);
            netmaskLabel.Text = rm.GetString("ucLan_Netmask", currentCulture);
            gatewayLabel.Text = rm.GetString("ucLan_Gateway", currentCulture);
            remoteEnableCheckBox.Text = rm.GetString("ucLan_RemoteEnable", currentCulture);
        }

        public void InitializeValues(S29Lan lan)
        {
            // A null section leaves the current values and baseline untouched.
            if (lan == null) return;
            
            Mac = lan.Mac;
            IpAddress = lan.IpAddress;
            Netmask = lan.Netmask;
            Gateway = lan.Gateway;
            RemoteEnable = lan.RemoteEnable;
            // Si no hay conexión con el PC en el que se está ejecutando el programa, dejamos todos los campos en read-only
            if (WorkingWithoutConnection) Enabled = false;
        }


        public void UpdateValues(S29Lan newLan)
        {
            // Same as InitializeValues, so new values also become the baseline.
            InitializeValues(newLan);
        }

        /// <summary>
        /// Built from the controls, so it includes edits not yet committed with ChangeParameters.
        /// </summary>
        public S29Lan GetProgramValues()
        {
            S29Lan lan = new S29Lan();
            
            lan.Mac = Mac;
            lan.IpAddress = IpAddress;
            lan.Netmask = Netmask;
            lan.Gateway = Gateway;
            lan.RemoteEnable = RemoteEnable;

            return lan;
        }


        /// <summary>
        /// Reports the current comparison, which can go from true back to false when an edit is
        /// undone; with no subscribers nothing is raised.
        /// </summary>
        private void ChangeMade()
        {
            bool changesInParameters = ThereAreChangesInParameters();
            if (ChangesHappened != null) ChangesHappened(changesInParameters);
        }

        public bool ThereAreChangesInParameters()
        {
            return !(mac == Mac && ipAddress == IpAddress && netmask == Netmask && gateway == Gateway) || remoteEnable != RemoteEnable;
        }

        /// <summary>
        /// Commits the shown values as the new baseline without raising ChangesHappened.
        /// </summary>
        public void ChangeParameters()
        {
            mac = Mac;
            ipAddress = IpAddress;
            netmask = Netmask;
            gateway = Gateway;
            remoteEnable = RemoteEnable;
        }


        /// <summary>
        /// Each setter fires TextChanged or CheckedChanged, so subscribers receive a final false
        /// once every field is back to its baseline.
        /// </summary>
        public void RestoreParameters()
        {
            Mac = mac;
            IpAddress = ipAddress;
            Netmask = netmask;
            Gateway = gateway;
            RemoteEnable = remoteEnable;
        }
        
        #endregion
        
        /// <summary>
        /// Shared by the three address boxes' TextChanged and the checkbox's CheckedChanged; the
        /// MAC box is not wired to it.
        /// </summary>
        private void UserControlValueChanged(object sender, EventArgs e)
        {
            ChangeMade();
        }

        /// <summary>
        /// Return validates and is swallowed; digits, dot and backspace pass through; every other
        /// character is discarded.
        /// </summary>
        private void IpAddressTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch(e.KeyChar)
            {
                case (char)Keys.Return:
                    CheckIpAddress(ipAddressTextBox.Text);
                    // Puts the caret at the end, including after a revert.
                    ipAddressTextBox.SelectionStart = ipAddressTextBox.Text.Length;
                    e.Handled = true;
                    break;
                case '\b':
                case '.':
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
        /// Validates again when focus leaves, so Return followed by a focus change checks the text
        /// twice.
        /// </summary>
        private void IpAddressTextBox_Leave(object sender, EventArgs e)
        {
            CheckIpAddress(ipAddressTextBox.Text);
        }

        /// <summary>
        /// Same key filter as the IP box, validating with CheckNetmask.
        /// </summary>
        private void NetmaskTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch(e.KeyChar)
            {
                case (char)Keys.Return:
                    CheckNetmask(netmaskTextBox.Text);
                    netmaskTextBox.SelectionStart = netmaskTextBox.Text.Length;
                    e.Handled = true;
                    break;
                case '\b':
                case '.':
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
        
        private void NetmaskTextBox_Leave(object sender, EventArgs e)
        {
            CheckNetmask(netmaskTextBox.Text);
        }

        /// <summary>
        /// Same key filter as the IP box, validating with CheckGateway.
        /// </summary>
        private void GatewayTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)Keys.Return:
                    CheckGateway(gatewayTextBox.Text);
                    gatewayTextBox.SelectionStart = gatewayTextBox.Text.Length;
                    e.Handled = true;
                    break;
                case '\b':
                case '.':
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
        
        private void GatewayTextBox_Leave(object sender, EventArgs e)
        {
            CheckGateway(gatewayTextBox.Text);
        }

        /// <summary>
        /// The parameter shadows the field, so this.ipAddress below is the baseline.
        /// </summary>
        private bool CheckIpAddress(string ipAddress)
        {
            IPAddress checkIpAddress;
            // Four dot-separated parts are required, so shortened forms such as "10.1" fail. An
            // empty field fails.
            bool result = IPAddress.TryParse(ipAddress, out checkIpAddress) && ipAddress.Split('.').Length == 4;
            if (!result)
            {
                MessageBoxHelper.Show(this, "ucLan_InvalidIpAddress", "General_Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                IpAddress = this.ipAddress;
            }
            return result;
        }

        private bool CheckNetmask(string netmask)
        {
            IPAddress checkNetmask;
            bool result = IPAddress.TryParse(netmask, out checkNetmask) && netmask.Split('.').Length == 4;
            if (!result)
            {
                MessageBoxHelper.Show(this, "ucLan_InvalidNetMask", "General_Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Netmask = this.netmask;
            }
            return result;
        }

        private bool CheckGateway(string gateway)
        {
            IPAddress checkGateway;
            // Checked the same way, independently of the IP address and netmask.
            bool result = IPAddress.TryParse(gateway, out checkGateway) && gateway.Split('.').Length == 4;
            if (!result)
            {
                MessageBoxHelper.Show(this, "ucLan_InvalidGateway", "General_Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Gateway = this.gateway;
            }
            return result;
        }

        /// <summary>
        /// Releases the container when it exists, then the base control disposes itself and its
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Address boxes are limited to 16 characters and the MAC box is created read-only; label
        /// texts set here are replaced by InitializeLanguage.
        /// </summary>
        private void InitializeComponent()
        {
            this.macLabel = new Label();
            this.macTextBox = new TextBox();
            this.ipAddressTextBox = new TextBox();
            this.ipAddressLabel = new Label();
            this.netmaskTextBox = new TextBox();
            this.netmaskLabel = new Label();
            this.gatewayTextBox = new TextBox();
            this.gatewayLabel = new Label();
            this.remoteEnableCheckBox = new CheckBox();
            this.SuspendLayout();
            // 
            // macLabel
            // 
            this.macLabel.AutoSize = true;
            this.macLabel.Location = new Point(40, 37);
            this.macLabel.Margin = new Padding(4, 0, 4, 0);
            this.macLabel.Name = "macLabel";
            this.macLabel.Size = new Size(41, 17);
            this.macLabel.TabIndex = 0;
            this.macLabel.Text = "MAC:";
            // 
            // macTextBox
            // 
            this.macTextBox.Location = new Point(189, 33);
            this.macTextBox.Margin = new Padding(4, 4, 4, 4);
            this.macTextBox.Name = "macTextBox";
            this.macTextBox.ReadOnly = true;
            this.macTextBox.Size = new Size(132, 22);
            this.macTextBox.TabIndex = 2;
            // 
            // ipAddressTextBox
            // 
            this.ipAddressTextBox.Location = new Point(189, 70);
            this.ipAddressTextBox.Margin = new Padding(4, 4, 4, 4);
            this.ipAddressTextBox.MaxLength = 16;
            this.ipAddressTextBox.Name = "ipAddressTextBox";
            this.ipAddressTextBox.Size = new Size(132, 22);
            this.ipAddressTextBox.TabIndex = 4;
            this.ipAddressTextBox.TextChanged += new EventHandler(this.UserControlValueChanged);
            this.ipAddressTextBox.KeyPress += new KeyPressEventHandler(this.IpAddressTextBox_KeyPress);
            this.ipAddressTextBox.Leave += new EventHandler(this.IpAddressTextBox_Leave);
            // 
            // ipAddressLabel
            // 
            this.ipAddressLabel.AutoSize = true;
            this.ipAddressLabel.Location = new Point(40, 74);
            this.ipAddressLabel.Margin = new Padding(4, 0, 4, 0);
            this.ipAddressLabel.Name = "ipAddressLabel";
            this.ipAddressLabel.Size = new Size(87, 17);
            this.ipAddressLabel.TabIndex = 3;
            this.ipAddressLabel.Text = "Dirección IP:";
            // 
            // netmaskTextBox
            // 
            this.netmaskTextBox.Location = new Point(189, 107);
            this.netmaskTextBox.Margin = new Padding(4, 4, 4, 4);
            this.netmaskTextBox.MaxLength = 16;
            this.netmaskTextBox.Name = "netmaskTextBox";
            this.netmaskTextBox.Size = new Size(132, 22);
            this.netmaskTextBox.TabIndex = 6;
            this.netmaskTextBox.TextChanged += new EventHandler(this.UserControlValueChanged);
            this.netmaskTextBox.KeyPress += new KeyPressEventHandler(this.NetmaskTextBox_KeyPress);
            this.netmaskTextBox.Leave += new EventHandler(this.NetmaskTextBox_Leave);
            // 
            // netmaskLabel
            // 
            this.netmaskLabel.AutoSize = true;
            this.netmaskLabel.Location = new Point(40, 111);
            this.netmaskLabel.Margin = new Padding(4, 0, 4, 0);
            this.netmaskLabel.Name = "netmaskLabel";
            this.netmaskLabel.Size = new Size(111, 17);
            this.netmaskLabel.TabIndex = 5;
            this.netmaskLabel.Text = "Máscara de red:";
            // 
            // gatewayTextBox
            // 
            this.gatewayTextBox.Location = new Point(189, 144);
            this.gatewayTextBox.Margin = new Padding(4, 4, 4, 4);
            this.gatewayTextBox.MaxLength = 16;
            this.gatewayTextBox.Name = "gatewayTextBox";
            this.gatewayTextBox.Size = new Size(132, 22);
            this.gatewayTextBox.TabIndex = 8;
            this.gatewayTextBox.TextChanged += new EventHandler(this.UserControlValueChanged);
            this.gatewayTextBox.KeyPress += new KeyPressEventHandler(this.GatewayTextBox_KeyPress);
            this.gatewayTextBox.Leave += new EventHandler(this.GatewayTextBox_Leave);
            // 
            // gatewayLabel
            // 
            this.gatewayLabel.AutoSize = true;
            this.gatewayLabel.Location = new Point(40, 148);
            this.gatewayLabel.Margin = new Padding(4, 0, 4, 0);
            this.gatewayLabel.Name = "gatewayLabel";
            this.gatewayLabel.Size = new Size(120, 17);
            this.gatewayLabel.TabIndex = 7;
            this.gatewayLabel.Text = "Puerta de enlace:";
            // 
            // remoteEnableCheckBox
            // 
            this.remoteEnableCheckBox.AutoSize = true;
            this.remoteEnableCheckBox.Location = new Point(44, 185);
            this.remoteEnableCheckBox.Margin = new Padding(4, 4, 4, 4);
            this.remoteEnableCheckBox.Name = "remoteEnableCheckBox";
            this.remoteEnableCheckBox.Size = new Size(151, 21);
            this.remoteEnableCheckBox.TabIndex = 9;
            this.remoteEnableCheckBox.Text = "Habilitación remota";
            this.remoteEnableCheckBox.UseVisualStyleBackColor = true;
            this.remoteEnableCheckBox.CheckedChanged += new EventHandler(this.UserControlValueChanged);
            // 
            // ucLan
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.remoteEnableCheckBox);
            this.Controls.Add(this.gatewayTextBox);
            this.Controls.Add(this.gatewayLabel);
            this.Controls.Add(this.netmaskTextBox);
            this.Controls.Add(this.netmaskLabel);
            this.Controls.Add(this.ipAddressTextBox);
            this.Controls.Add(this.ipAddressLabel);
            this.Controls.Add(this.macTextBox);
            this.Controls.Add(this.macLabel);
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "ucLan";
            this.Size = new Size(409, 245);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
