/*
 * Edits a remote unit's settings (APN, credentials, SIM PIN, update period, LAN addresses and an
 * ID name) and reports each request to its owner through events instead of talking to the unit
 * itself. Each public property setter writes both a private baseline field and its text box, while
 * each getter reads the text box, so typed edits differ from the baseline until CambiarParametros
 * commits them or RestaurarParametros rolls them back. Loading clears everything and raises
 * GetAllParams, and sending raises SetParams with only the changed fields keyed by AtCommands.
 * Both requests start a 5-second timer that ProcesoFinalizado stops; otherwise TimeoutExceeded is
 * raised.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Timers;
using System.Windows.Forms;
using CabeceraUserControls.Utils;
using static QuanoLix.SerialManager;
using Newtonsoft.Json.Linq;
using VisualizadorCabecera.Utils;
using Timer = System.Timers.Timer;

namespace VisualizadorCabecera
{
    /// <summary>
    /// The public properties, CambiarParametros, ProcesoFinalizado and the Restaurar methods are
    /// the entry points for whoever handles the five events declared near the end.
    /// </summary>
    public class FormConfiguracionRemota : Form
    {
        #region Public Properties

        /// <summary>
        /// Like every text-box-backed property here, the setter stores the baseline before changing
        /// the text, so the TextChanged handler triggered by the assignment already sees this field
        /// as unchanged; swapping the two lines could leave the send and restore buttons enabled
        /// after a programmatic set.
        /// </summary>
        public string Apn
        {
            get { return tbApn.Text; }
            set 
            { 
                apn = value;
                tbApn.Text = value;
            }
        }
        public string Username
        {
            get { return tbUsername.Text; }
            set 
            {
                username = value;
                tbUsername.Text = value;   
            }
        }
        public string Password
        {
            get { return tbPassword.Text; }
            set
            {
                password = value;
                tbPassword.Text = value;
            }
        }
        public string SimPin
        {
            get { return tbSimPin.Text; }
            set
            {
                simPin = value;
                tbSimPin.Text = value;
            }
        }
        public string UpdatePeriod
        {
            get { return tbUpdatePeriod.Text; }
            set
            {
                updatePeriod = value;
                tbUpdatePeriod.Text = value;
            }
        }
        public string LanIp
        {
            get { return tbLanIp.Text; }
            set
            {
                lanIp = value;
                tbLanIp.Text = value;
            }
        }
        public string LanMask
        {
            get { return tbLanMask.Text; }
            set
            {
                lanMask = value;
                tbLanMask.Text = value;
            }
        }
        public string LanGateway
        {
            get { return tbLanGateway.Text; }
            set
            {
                lanGateway = value;
                tbLanGateway.Text = value;
            }
        }
        /// <summary>
        /// The getter rebuilds single-quoted JSON text from Mac and the name box: Mac "AA" and name
        /// "Sala" give {'MAC':'AA','P':'Sala'}, and a null Mac gives an empty MAC value. The setter
        /// keeps the raw text in idString for RestaurarIdString and logs a parse failure, leaving
        /// Mac and the name as they were; on success a missing MAC key falls back to IMEI, and a
        /// missing P clears the name.
        /// </summary>
        public string IdString
        {
            get { return "{'MAC':'" + Mac + "','P':'" + IdStringName + "'}"; }
            set
            {
                idString = value;
                
                JToken token = null;
                try
                {
                    token = JToken.Parse(idString);
                }
                catch (Exception exc)
                {
                    TraceLogger.SaveLog("Exception in IdString", exc);
                }
                if (token != null)
                {
                    Mac = token.Value<string>("MAC");
                    if (Mac == null) { Mac = token.Value<string>("IMEI"); }
                    IdStringName = token.Value<string>("P") ?? string.Empty;
                }
            }
        }
        /// <summary>
        /// The getter reads the box, so IdString and btEnviar_Click always use the name currently
        /// typed, not its baseline.
        /// </summary>
        public string IdStringName
        {
            get { return tbIdString.Text; }
            // Only the IdString setter, CleanParams and RestaurarParametros call this setter. It
            // resets the baseline in the same order as the other setters.
            private set
            {
                idStringName = value;
                tbIdString.Text = value;
            }
        }
        /// <summary>
        /// Has no baseline field and takes no part in change detection; the status strip shows it
        /// as "MAC: value", or blank when null or empty.
        /// </summary>
        public string Mac
        {
            get { return mac; }
            private set
            {
                mac = value;
                if (string.IsNullOrEmpty(mac))
                    tsslMac.Text = string.Empty;
                else
                    tsslMac.Text = "MAC: " + mac;
            }
        }
        /// <summary>
        /// Unlike Mac it is publicly settable, but it only feeds the status strip label and is
        /// neither compared nor sent by btEnviar_Click.
        /// </summary>
        public string Imei
        {
            get { return imei; }
            set
            {
                imei = value;
                if (string.IsNullOrEmpty(imei))
                    tsslImei.Text = string.Empty;
                else
                    tsslImei.Text = "IMEI: " + imei;
            }
        }

        #endregion


        #region Private Variables

        /// <summary>
        /// Baselines are the last values set through the properties or committed by
        /// CambiarParametros. CambioEnParametros and btEnviar_Click compare them with the text
        /// boxes, and the Restaurar methods write them back.
        /// </summary>
        private string apn;
        private string username;
        private string password;
        private string simPin;
        private string updatePeriod;
        private string lanIp;
        private string lanMask;
        private string lanGateway;
        /// <summary>
        /// Raw text last handed to the IdString setter; it is never compared, only re-applied by
        /// RestaurarIdString.
        /// </summary>
        private string idString;
        private string idStringName;
        private string mac;
        private string imei;
        private Timer timeoutTimer;

        #endregion


        #region Constructor

        public FormConfiguracionRemota()
        {
            InitializeComponent();
            InicializarIdioma();

            // 5000 ms and not started here; OnGetAllParams and btEnviar_Click start it. AutoReset
            // keeps its default of true, so the Elapsed handler stopping it is what makes it fire
            // once per start.
            timeoutTimer = new Timer(5000.0);
            timeoutTimer.Elapsed += new ElapsedEventHandler(timeoutTimer_Elapsed);
        }

        #endregion


        #region Events

        /// <summary>
        /// Because no SynchronizingObject is set, System.Timers.Timer raises Elapsed on a
        /// thread-pool thread, so TimeoutExceeded handlers run off the UI thread and have to
        /// marshal before touching controls.
        /// </summary>
        private void timeoutTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            timeoutTimer.Stop();
            if (TimeoutExceeded != null)
                TimeoutExceeded.Invoke(this, new EventArgs());
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Replaces the designer captions with current-culture strings from the
        /// VisualizadorCabecera.VisualizadorCabecera resources; it has to run after
        /// InitializeComponent, which creates the labels.
        /// </summary>
        private void InicializarIdioma()
        {
            System.Globalization.CultureInfo cultura = System.Windows.Forms.Application.CurrentCulture;
            System.Resources.ResourceManager recursos = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetExecutingAssembly());

            this.Text = recursos.GetString("ConfiguracionRemota_Titulo", cultura);
            lbApn.Text = recursos.GetString("ConfiguracionRemota_Apn", cultura);
            lbUsername.Text = recursos.GetString("ConfiguracionRemota_NombreUsuario", cultura);
            lbPassword.Text = recursos.GetString("ConfiguracionRemota_Contraseña", cultura);
            lbSimPin.Text = recursos.GetString("ConfiguracionRemota_SimPin", cultura);
            lbUpdatePeriod.Text = recursos.GetString("ConfiguracionRemota_TiempoActualizacion", cultura);
            lbLanIp.Text = recursos.GetString("ConfiguracionRemota_LanIp", cultura);
            lbLanMask.Text = recursos.GetString("ConfiguracionRemota_LanMask", cultura);
            lbLanGateway.Text = recursos.GetString("ConfiguracionRemota_LanGateway", cultura);
            lbIdString.Text = recursos.GetString("ConfiguracionRemota_ID", cultura);

            // The buttons carry only images, so these tooltips, shown after 500 ms and hidden
            // after 5 s, are their only text.
            System.Windows.Forms.ToolTip toolTip1 = new System.Windows.Forms.ToolTip();
            toolTip1.AutoPopDelay = 5000;
            toolTip1.InitialDelay = 500;
            toolTip1.ReshowDelay = 500;
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(this.btReset, recursos.GetString("General_Reiniciar", cultura));
            toolTip1.SetToolTip(this.btRefrescar, recursos.GetString("General_Refrescar", cultura));
            toolTip1.SetToolTip(this.btEnviar, recursos.GetString("General_Enviar", cultura));
            toolTip1.SetToolTip(this.btCancelar, recursos.GetString("General_Restaurar", cultura));
            toolTip1.SetToolTip(this.btCerrar, recursos.GetString("General_Cerrar", cultura));
        }

        /// <summary>
        /// Clearing first leaves fields and baselines empty, so values later assigned through the
        /// properties become the baseline, and the timeout starts counting from here.
        /// </summary>
        private void FormConfiguracionRemota_Load(object sender, EventArgs e)
        {
            CleanParams();
            OnGetAllParams();
        }

        /// <summary>
        /// Hooked to FormClosed rather than a button, so StopATCommands is raised on every way of
        /// closing, including the window's close box.
        /// </summary>
        private void FormConfiguracionRemota_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (StopATCommands != null)
                StopATCommands.Invoke(this, new EventArgs());
        }

        #endregion


        #region Button Events

        /// <summary>
        /// The designer sets this button to Visible = false, so the form is normally closed with
        /// the window's close box.
        /// </summary>
        private void btCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Reverts every box to its baseline; the TextChanged events that follow then disable this
        /// button and btEnviar again.
        /// </summary>
        private void btCancelar_Click(object sender, EventArgs e)
        {
            RestaurarParametros();  
        }

        /// <summary>
        /// Only fields whose box differs from its baseline are sent, each under its own AtCommands
        /// key, so Dictionary.Add never meets a duplicate. Baselines are not updated here; until
        /// CambiarParametros is called, pressing again resends the same changes.
        /// </summary>
        private void btEnviar_Click(object sender, EventArgs e)
        {
            // Primero comprobamos si hay nuevas configuraciones en el 4G
            Dictionary<AtCommands, string> setParams = new Dictionary<AtCommands, string>();

            if (apn != this.Apn)
                setParams.Add(AtCommands.SetWanApn, this.Apn);
            if (username != this.Username)
                setParams.Add(AtCommands.SetWanUsername, this.Username);
            if (password != this.Password)
                setParams.Add(AtCommands.SetWanPassword, this.Password);
            if (simPin != this.SimPin)
                setParams.Add(AtCommands.SetWanSimPin, this.SimPin);
            if (updatePeriod != this.UpdatePeriod)
                setParams.Add(AtCommands.SetDnsPeriod, this.UpdatePeriod);
            if (lanIp != this.LanIp)
                setParams.Add(AtCommands.SetLanBasicIp, this.LanIp);
            if (lanMask != this.LanMask)
                setParams.Add(AtCommands.SetLanBasicMask, this.LanMask);
            if (lanGateway != this.LanGateway)
                setParams.Add(AtCommands.SetLanBasicGateway, this.LanGateway);
            // A changed name sends three entries built from the current Mac: with Mac "AA" and
            // name "Sala", SetCom5TcpClientIdString gets {'MAC':'AA','P':'Sala'},
            // SetTitanlinkKeyId gets {'MAC':'AA'} and SetDnsId gets Sala.
            if (idStringName != this.IdStringName)
            {
                setParams.Add(AtCommands.SetCom5TcpClientIdString, this.IdString);
                setParams.Add(AtCommands.SetTitanlinkKeyId, "{'MAC':'" + Mac + "'}");
                setParams.Add(AtCommands.SetDnsId, this.IdStringName);
            }
                
            // Solo se actualiza si hay algún cambio en los parámetros de 4G
            if (setParams.Count > 0 && SetParams != null)
            {
                // Stop before Start restarts the full 5 s countdown even if an earlier request is
                // pending, and starting before the invoke lets a handler that finishes
                // synchronously call ProcesoFinalizado and stop it.
                timeoutTimer.Stop();
                timeoutTimer.Start();
                SetParams.Invoke(this, setParams);
            }
        }

        private void btRefrescar_Click(object sender, EventArgs e)
        {
            OnGetAllParams();
        }

        /// <summary>
        /// Reboot is raised only after the user confirms the warning with OK; Cancel does nothing.
        /// </summary>
        private void btReset_Click(object sender, EventArgs e)
        {
            DialogResult result = CabeceraUserControls.Utils.MessageBoxHelper.Show(this, "ConfiguracionRemota_AvisoReboot", "General_Atencion",
                                                                                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (result == DialogResult.OK)
            {
                if (Reboot != null)
                    Reboot.Invoke(this, new EventArgs());
            }
        }

        #endregion


        #region Private Methods

        /// <summary>
        /// Every setter also resets its baseline to empty. IdString is given an empty string, so
        /// the parse fails and Mac keeps its value. The name is cleared through its own setter.
        /// </summary>
        private void CleanParams()
        {
            Apn = string.Empty;
            Username = string.Empty;
            Password = string.Empty;
            SimPin = string.Empty;
            UpdatePeriod = string.Empty;
            LanIp = string.Empty;
            LanMask = string.Empty;
            LanGateway = string.Empty;
            IdString = string.Empty;
            IdStringName = string.Empty;
        }

        /// <summary>
        /// The timer is restarted even when nobody handles GetAllParams, so TimeoutExceeded still
        /// fires after 5 s unless ProcesoFinalizado is called.
        /// </summary>
        private void OnGetAllParams()
        {
            timeoutTimer.Stop();
            timeoutTimer.Start();
            if (GetAllParams != null)
                GetAllParams.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// True when any of the nine editable boxes differs from its baseline by ordinal string
        /// comparison; Mac, Imei and idString are not compared. Example: apn "internet" with tbApn
        /// showing "internet2" gives true.
        /// </summary>
        public bool CambioEnParametros()
        {
            return !(apn == this.Apn && username == this.Username && password == this.Password && simPin == this.SimPin && updatePeriod == this.UpdatePeriod
                && lanIp == this.LanIp && lanMask == this.LanMask && lanGateway == this.LanGateway && idStringName == this.IdStringName);
        }

        /// <summary>
        /// Commits the boxes as new baselines and disables send and restore directly, because no
        /// text changes here and so no TextChanged event would do it.
        /// </summary>
        public void CambiarParametros()
        {
            apn = this.Apn;
            username = this.Username;
            password = this.Password;
            simPin = this.SimPin;
            updatePeriod = this.UpdatePeriod;
            lanIp = this.LanIp;
            lanMask = this.LanMask;
            lanGateway = this.LanGateway;
            idStringName = this.IdStringName;
            btEnviar.Enabled = false;
            btCancelar.Enabled = false;
        }

        /// <summary>
        /// Each setter writes the baseline back onto itself and the text, so only the boxes change;
        /// the name is restored through IdStringName, leaving Mac and idString as they are.
        /// </summary>
        public void RestaurarParametros()
        {
            this.Apn = apn;
            this.Username = username;
            this.Password = password;
            this.SimPin = simPin;
            this.UpdatePeriod = updatePeriod;
            this.LanIp = lanIp;
            this.LanMask = lanMask;
            this.LanGateway = lanGateway;
            IdStringName = idStringName;
        }

        /// <summary>
        /// The LAN restores are what the Chequear methods call to undo an invalid entry; each of
        /// these public restores touches only its own field and baseline.
        /// </summary>
        public void RestaurarApn()
        {
            this.Apn = apn;
        }

        public void RestaurarUsername()
        {
            this.Username = username;
        }

        public void RestaurarPassword()
        {
            this.Password = password;
        }

        public void RestaurarSimPin()
        {
            this.SimPin = simPin;
        }

        public void RestaurarUpdatePeriod()
        {
            this.UpdatePeriod = updatePeriod;
        }

        public void RestaurarLanIp()
        {
            this.LanIp = lanIp;
        }

        public void RestaurarLanMask()
        {
            this.LanMask = lanMask;
        }

        public void RestaurarLanGateway()
        {
            this.LanGateway = lanGateway;
        }

        /// <summary>
        /// Re-runs the IdString setter on the last raw text, so Mac and the name are parsed again;
        /// after CleanParams that text is empty and nothing but the log changes.
        /// </summary>
        public void RestaurarIdString()
        {
            this.IdString = idString;
        }

        /// <summary>
        /// Stops the timeout so TimeoutExceeded is not raised for the request in progress; with the
        /// timer already stopped the call has no effect.
        /// </summary>
        public void ProcesoFinalizado()
        {
            timeoutTimer.Stop();
        }

        /// <summary>
        /// Shared by all nine text boxes, so the buttons follow the whole form's change state
        /// rather than the box that fired: after one box is reverted they stay enabled while any
        /// other box still differs.
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            if (CambioEnParametros())
            {
                btEnviar.Enabled = true;
                btCancelar.Enabled = true;
            }
            else
            {
                btEnviar.Enabled = false;
                btCancelar.Enabled = false;
            }
        }

        /// <summary>
        /// Used by tbUpdatePeriod and tbSimPin: digits and backspace pass, and every other typed
        /// character is swallowed by setting Handled.
        /// </summary>
        private void numberTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                // Enter only moves the caret to the end and is consumed, so the box does not
                // process the key.
                case (char)13:
                    (sender as TextBox).SelectionStart = (sender as TextBox).Text.Length;
                    e.Handled = true;
                    break;
                case (char)8: // BackSpace
                    break;
                case '0':
                    break;
                case '1':
                    break;
                case '2':
                    break;
                case '3':
                    break;
                case '4':
                    break;
                case '5':
                    break;
                case '6':
                    break;
                case '7':
                    break;
                case '8':
                    break;
                case '9':
                    break;
                default:
                    e.Handled = true;   // Eliminar caracter
                    break;
            }
        }

        /// <summary>
        /// Same filter plus '.', for dotted addresses; Enter validates the box at once instead of
        /// waiting for focus to leave.
        /// </summary>
        private void tbLanIp_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)13:
                    ChequearIP(tbLanIp.Text);
                    // The caret is placed after validation, so it uses the length of the restored
                    // text when ChequearIP reverted an invalid entry.
                    tbLanIp.SelectionStart = tbLanIp.Text.Length;
                    e.Handled = true;
                    break;
                case (char)8: // BackSpace
                    break;
                case '.':
                    break;
                case '0':
                    break;
                case '1':
                    break;
                case '2':
                    break;
                case '3':
                    break;
                case '4':
                    break;
                case '5':
                    break;
                case '6':
                    break;
                case '7':
                    break;
                case '8':
                    break;
                case '9':
                    break;
                default:
                    e.Handled = true;   // Eliminar caracter
                    break;
            }
        }

        /// <summary>
        /// Validating on Leave as well means an address typed without pressing Enter is still
        /// checked when focus moves on.
        /// </summary>
        private void tbLanIp_Leave(object sender, EventArgs e)
        {
            ChequearIP(tbLanIp.Text);
        }

        /// <summary>
        /// Same Enter and Leave pattern as the IP box, checked by ChequearMask.
        /// </summary>
        private void tbLanMask_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)13:
                    ChequearMask(tbLanMask.Text);
                    tbLanMask.SelectionStart = tbLanMask.Text.Length;
                    e.Handled = true;
                    break;
                case (char)8: // BackSpace
                    break;
                case '.':
                    break;
                case '0':
                    break;
                case '1':
                    break;
                case '2':
                    break;
                case '3':
                    break;
                case '4':
                    break;
                case '5':
                    break;
                case '6':
                    break;
                case '7':
                    break;
                case '8':
                    break;
                case '9':
                    break;
                default:
                    e.Handled = true;   // Eliminar caracter
                    break;
            }
        }

        private void tbLanMask_Leave(object sender, EventArgs e)
        {
            ChequearMask(tbLanMask.Text);
        }

        /// <summary>
        /// Same Enter and Leave pattern for the gateway, checked by ChequearGateway.
        /// </summary>
        private void tbLanGateway_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)13:
                    ChequearGateway(tbLanGateway.Text);
                    tbLanGateway.SelectionStart = tbLanGateway.Text.Length;
                    e.Handled = true;
                    break;
                case (char)8: // BackSpace
                    break;
                case '.':
                    break;
                case '0':
                    break;
                case '1':
                    break;
                case '2':
                    break;
                case '3':
                    break;
                case '4':
                    break;
                case '5':
                    break;
                case '6':
                    break;
                case '7':
                    break;
                case '8':
                    break;
                case '9':
                    break;
                default:
                    e.Handled = true;   // Eliminar caracter
                    break;
            }
        }

        private void tbLanGateway_Leave(object sender, EventArgs e)
        {
            ChequearGateway(tbLanGateway.Text);
        }

        // Si la dirección no es válida muestra un diálogo de error y restaura el valor anterior
        private bool ChequearIP(string ip)
        {
            // Four dot-separated parts are required, so shorthand forms such as "10" fail. An
            // empty box fails, so clearing it restores the last stored value.
            IPAddress _testValid;
            bool _isValid = IPAddress.TryParse(ip, out _testValid) && ip.Split('.').Length == 4;

            if (!_isValid)
            {
                MessageBoxHelper.Show(this, "ConfiguracionRemota_IPNoValida", "General_Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                RestaurarLanIp();
            }

            return _isValid;
        }

        /// <summary>
        /// Passes the same check as the IP field.
        /// </summary>
        private bool ChequearMask(string mask)
        {
            IPAddress _testValid;
            bool _isValid = IPAddress.TryParse(mask, out _testValid) && mask.Split('.').Length == 4;

            if (!_isValid)
            {
                MessageBoxHelper.Show(this, "ConfiguracionRemota_IPNoValida", "General_Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                RestaurarLanMask();
            }

            return _isValid;
        }

        /// <summary>
        /// On failure the box reverts to the gateway baseline after the same IP error message the
        /// other two checks show.
        /// </summary>
        private bool ChequearGateway(string gateway)
        {
            IPAddress _testValid;
            bool _isValid = IPAddress.TryParse(gateway, out _testValid) && gateway.Split('.').Length == 4;

            if (!_isValid)
            {
                DialogResult result = CabeceraUserControls.Utils.MessageBoxHelper.Show(this, "ConfiguracionRemota_IPNoValida", "General_Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                RestaurarLanGateway();
            }

            return _isValid;
        }

        #endregion


        #region Internal Events Declarations

        /// <summary>
        /// GetAllParams is raised on load and refresh, SetParams carries the changed AtCommands
        /// values, Reboot follows a confirmed reset, StopATCommands fires on close and
        /// TimeoutExceeded after 5 s without ProcesoFinalizado; each is raised only when it has
        /// subscribers.
        /// </summary>
        public event EventHandler GetAllParams;
        public event EventHandler<Dictionary<AtCommands, string>> SetParams;
        public event EventHandler Reboot;
        public event EventHandler StopATCommands;
        public event EventHandler TimeoutExceeded;

        #endregion


        #region Automatic Generated Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfiguracionRemota));
            this.lbApn = new System.Windows.Forms.Label();
            this.lbUsername = new System.Windows.Forms.Label();
            this.lbPassword = new System.Windows.Forms.Label();
            this.lbSimPin = new System.Windows.Forms.Label();
            this.lbUpdatePeriod = new System.Windows.Forms.Label();
            this.lbLanIp = new System.Windows.Forms.Label();
            this.tbUpdatePeriod = new System.Windows.Forms.TextBox();
            this.tbApn = new System.Windows.Forms.TextBox();
            this.tbUsername = new System.Windows.Forms.TextBox();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.tbSimPin = new System.Windows.Forms.TextBox();
            this.tbLanIp = new System.Windows.Forms.TextBox();
            this.btEnviar = new System.Windows.Forms.Button();
            this.btCerrar = new System.Windows.Forms.Button();
            this.btCancelar = new System.Windows.Forms.Button();
            this.btReset = new System.Windows.Forms.Button();
            this.btRefrescar = new System.Windows.Forms.Button();
            this.tbLanGateway = new System.Windows.Forms.TextBox();
            this.lbLanGateway = new System.Windows.Forms.Label();
            this.tbIdString = new System.Windows.Forms.TextBox();
            this.lbIdString = new System.Windows.Forms.Label();
            this.tbLanMask = new System.Windows.Forms.TextBox();
            this.lbLanMask = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslMac = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslImei = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbApn
            // 
            this.lbApn.AutoSize = true;
            this.lbApn.Location = new System.Drawing.Point(15, 25);
            this.lbApn.Name = "lbApn";
            this.lbApn.Size = new System.Drawing.Size(32, 13);
            this.lbApn.TabIndex = 1;
            this.lbApn.Text = "APN:";
            // 
            // lbUsername
            // 
            this.lbUsername.AutoSize = true;
            this.lbUsername.Location = new System.Drawing.Point(15, 55);
            this.lbUsername.Name = "lbUsername";
            this.lbUsername.Size = new System.Drawing.Size(61, 13);
            this.lbUsername.TabIndex = 2;
            this.lbUsername.Text = "User name:";
            // 
            // lbPassword
            // 
            this.lbPassword.AutoSize = true;
            this.lbPassword.Location = new System.Drawing.Point(15, 85);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new System.Drawing.Size(56, 13);
            this.lbPassword.TabIndex = 3;
            this.lbPassword.Text = "Password:";
            // 
            // lbSimPin
            // 
            this.lbSimPin.AutoSize = true;
            this.lbSimPin.Location = new System.Drawing.Point(15, 115);
            this.lbSimPin.Name = "lbSimPin";
            this.lbSimPin.Size = new System.Drawing.Size(50, 13);
            this.lbSimPin.TabIndex = 4;
            this.lbSimPin.Text = "SIM PIN:";
            // 
            // lbUpdatePeriod
            // 
            this.lbUpdatePeriod.AutoSize = true;
            this.lbUpdatePeriod.Location = new System.Drawing.Point(15, 146);
            this.lbUpdatePeriod.Name = "lbUpdatePeriod";
            this.lbUpdatePeriod.Size = new System.Drawing.Size(112, 13);
            this.lbUpdatePeriod.TabIndex = 5;
            this.lbUpdatePeriod.Text = "Tpo. de actualización:";
            // 
            // lbLanIp
            // 
            this.lbLanIp.AutoSize = true;
            this.lbLanIp.Location = new System.Drawing.Point(15, 55);
            this.lbLanIp.Name = "lbLanIp";
            this.lbLanIp.Size = new System.Drawing.Size(44, 13);
            this.lbLanIp.TabIndex = 13;
            this.lbLanIp.Text = "LAN IP:";
            // 
            // tbUpdatePeriod
            // 
            this.tbUpdatePeriod.Location = new System.Drawing.Point(128, 143);
            this.tbUpdatePeriod.Name = "tbUpdatePeriod";
            this.tbUpdatePeriod.Size = new System.Drawing.Size(120, 20);
            this.tbUpdatePeriod.TabIndex = 10;
            this.tbUpdatePeriod.TextChanged += new System.EventHandler(textBox_TextChanged);
            this.tbUpdatePeriod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(numberTextBox_KeyPress);
            // 
            // tbApn
            // 
            this.tbApn.Location = new System.Drawing.Point(128, 22);
            this.tbApn.Name = "tbApn";
            this.tbApn.Size = new System.Drawing.Size(120, 20);
            this.tbApn.TabIndex = 6;
            this.tbApn.TextChanged += new System.EventHandler(textBox_TextChanged);
            // 
            // tbUsername
            // 
            this.tbUsername.Location = new System.Drawing.Point(128, 52);
            this.tbUsername.Name = "tbUsername";
            this.tbUsername.Size = new System.Drawing.Size(120, 20);
            this.tbUsername.TabIndex = 7;
            this.tbUsername.TextChanged += new System.EventHandler(textBox_TextChanged);
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(128, 82);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(120, 20);
            this.tbPassword.TabIndex = 8;
            this.tbPassword.TextChanged += new System.EventHandler(textBox_TextChanged);
            // 
            // tbSimPin
            // 
            this.tbSimPin.Location = new System.Drawing.Point(128, 112);
            this.tbSimPin.MaxLength = 4;
            this.tbSimPin.Name = "tbSimPin";
            this.tbSimPin.Size = new System.Drawing.Size(120, 20);
            this.tbSimPin.TabIndex = 9;
            this.tbSimPin.TextChanged += new System.EventHandler(textBox_TextChanged);
            this.tbSimPin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(numberTextBox_KeyPress);
            // 
            // tbLanIp
            // 
            this.tbLanIp.Location = new System.Drawing.Point(115, 52);
            this.tbLanIp.Name = "tbLanIp";
            this.tbLanIp.Size = new System.Drawing.Size(120, 20);
            this.tbLanIp.TabIndex = 17;
            this.tbLanIp.TextChanged += new System.EventHandler(textBox_TextChanged);
            this.tbLanIp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(tbLanIp_KeyPress);
            this.tbLanIp.Leave += new System.EventHandler(tbLanIp_Leave);
            // 
            // btEnviar
            // 
            this.btEnviar.Enabled = false;
            this.btEnviar.Image = ((System.Drawing.Image)(resources.GetObject("btEnviar.Image")));
            this.btEnviar.Location = new System.Drawing.Point(179, 193);
            this.btEnviar.Name = "btEnviar";
            this.btEnviar.Size = new System.Drawing.Size(75, 36);
            this.btEnviar.TabIndex = 52;
            this.btEnviar.UseVisualStyleBackColor = true;
            this.btEnviar.Click += new System.EventHandler(this.btEnviar_Click);
            // 
            // btCerrar
            // 
            this.btCerrar.Image = global::VisualizadorCabecera.Properties.Resources.OK;
            this.btCerrar.Location = new System.Drawing.Point(468, 193);
            this.btCerrar.Name = "btCerrar";
            this.btCerrar.Size = new System.Drawing.Size(75, 36);
            this.btCerrar.TabIndex = 54;
            this.btCerrar.UseVisualStyleBackColor = true;
            this.btCerrar.Visible = false;
            this.btCerrar.Click += new System.EventHandler(this.btCerrar_Click);
            // 
            // btCancelar
            // 
            this.btCancelar.Enabled = false;
            this.btCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btCancelar.Image")));
            this.btCancelar.Location = new System.Drawing.Point(260, 193);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new System.Drawing.Size(75, 36);
            this.btCancelar.TabIndex = 53;
            this.btCancelar.UseVisualStyleBackColor = true;
            this.btCancelar.Click += new System.EventHandler(this.btCancelar_Click);
            // 
            // btReset
            // 
            this.btReset.Image = ((System.Drawing.Image)(resources.GetObject("btReset.Image")));
            this.btReset.Location = new System.Drawing.Point(17, 193);
            this.btReset.Name = "btReset";
            this.btReset.Size = new System.Drawing.Size(75, 36);
            this.btReset.TabIndex = 50;
            this.btReset.UseVisualStyleBackColor = true;
            this.btReset.Click += new System.EventHandler(this.btReset_Click);
            // 
            // btRefrescar
            // 
            this.btRefrescar.Image = ((System.Drawing.Image)(resources.GetObject("btRefrescar.Image")));
            this.btRefrescar.Location = new System.Drawing.Point(98, 193);
            this.btRefrescar.Name = "btRefrescar";
            this.btRefrescar.Size = new System.Drawing.Size(75, 36);
            this.btRefrescar.TabIndex = 51;
            this.btRefrescar.UseVisualStyleBackColor = true;
            this.btRefrescar.Click += new System.EventHandler(this.btRefrescar_Click);
            // 
            // tbLanGateway
            // 
            this.tbLanGateway.Location = new System.Drawing.Point(115, 112);
            this.tbLanGateway.Name = "tbLanGateway";
            this.tbLanGateway.Size = new System.Drawing.Size(120, 20);
            this.tbLanGateway.TabIndex = 19;
            this.tbLanGateway.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.tbLanGateway.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLanGateway_KeyPress);
            this.tbLanGateway.Leave += new System.EventHandler(this.tbLanGateway_Leave);
            // 
            // lbLanGateway
            // 
            this.lbLanGateway.AutoSize = true;
            this.lbLanGateway.Location = new System.Drawing.Point(15, 115);
            this.lbLanGateway.Name = "lbLanGateway";
            this.lbLanGateway.Size = new System.Drawing.Size(74, 13);
            this.lbLanGateway.TabIndex = 15;
            this.lbLanGateway.Text = "LAN gateway:";
            // 
            // tbIdString
            // 
            this.tbIdString.Location = new System.Drawing.Point(115, 22);
            this.tbIdString.MaxLength = 50;
            this.tbIdString.Name = "tbIdString";
            this.tbIdString.Size = new System.Drawing.Size(120, 20);
            this.tbIdString.TabIndex = 16;
            this.tbIdString.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // lbIdString
            // 
            this.lbIdString.AutoSize = true;
            this.lbIdString.Location = new System.Drawing.Point(15, 25);
            this.lbIdString.Name = "lbIdString";
            this.lbIdString.Size = new System.Drawing.Size(51, 13);
            this.lbIdString.TabIndex = 12;
            this.lbIdString.Text = "ID String:";
            // 
            // tbLanMask
            // 
            this.tbLanMask.Location = new System.Drawing.Point(115, 82);
            this.tbLanMask.Name = "tbLanMask";
            this.tbLanMask.Size = new System.Drawing.Size(120, 20);
            this.tbLanMask.TabIndex = 18;
            this.tbLanMask.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.tbLanMask.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLanMask_KeyPress);
            this.tbLanMask.Leave += new System.EventHandler(this.tbLanMask_Leave);
            // 
            // lbLanMask
            // 
            this.lbLanMask.AutoSize = true;
            this.lbLanMask.Location = new System.Drawing.Point(15, 85);
            this.lbLanMask.Name = "lbLanMask";
            this.lbLanMask.Size = new System.Drawing.Size(59, 13);
            this.lbLanMask.TabIndex = 14;
            this.lbLanMask.Text = "LAN mask:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbApn);
            this.groupBox1.Controls.Add(this.lbUpdatePeriod);
            this.groupBox1.Controls.Add(this.tbUpdatePeriod);
            this.groupBox1.Controls.Add(this.lbUsername);
            this.groupBox1.Controls.Add(this.lbPassword);
            this.groupBox1.Controls.Add(this.lbSimPin);
            this.groupBox1.Controls.Add(this.tbApn);
            this.groupBox1.Controls.Add(this.tbUsername);
            this.groupBox1.Controls.Add(this.tbPassword);
            this.groupBox1.Controls.Add(this.tbSimPin);
            this.groupBox1.Location = new System.Drawing.Point(16, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(267, 175);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "2G/3G";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lbLanIp);
            this.groupBox3.Controls.Add(this.tbLanIp);
            this.groupBox3.Controls.Add(this.lbLanGateway);
            this.groupBox3.Controls.Add(this.tbLanMask);
            this.groupBox3.Controls.Add(this.tbLanGateway);
            this.groupBox3.Controls.Add(this.lbLanMask);
            this.groupBox3.Controls.Add(this.lbIdString);
            this.groupBox3.Controls.Add(this.tbIdString);
            this.groupBox3.Location = new System.Drawing.Point(289, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(254, 145);
            this.groupBox3.TabIndex = 11;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "LAN";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslMac,
            this.tsslImei});
            this.statusStrip1.Location = new System.Drawing.Point(0, 237);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(559, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 55;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsslMac
            // 
            this.tsslMac.Name = "tsslMac";
            this.tsslMac.Size = new System.Drawing.Size(0, 17);
            // 
            // tsslImei
            // 
            this.tsslImei.Name = "tsslImei";
            this.tsslImei.Size = new System.Drawing.Size(0, 17);
            // 
            // FormConfiguracionRemota
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(559, 259);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btRefrescar);
            this.Controls.Add(this.btReset);
            this.Controls.Add(this.btCancelar);
            this.Controls.Add(this.btEnviar);
            this.Controls.Add(this.btCerrar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConfiguracionRemota";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuración remota";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormConfiguracionRemota_FormClosed);
            this.Load += new System.EventHandler(this.FormConfiguracionRemota_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Windows Form Designer variables
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbApn;
        private System.Windows.Forms.Label lbUsername;
        private System.Windows.Forms.Label lbPassword;
        private System.Windows.Forms.Label lbSimPin;
        private System.Windows.Forms.Label lbUpdatePeriod;
        private System.Windows.Forms.Label lbLanIp;
        private System.Windows.Forms.TextBox tbUpdatePeriod;
        private System.Windows.Forms.TextBox tbApn;
        private System.Windows.Forms.TextBox tbUsername;
        private System.Windows.Forms.TextBox tbPassword;
        /// <summary>
        /// The designer caps this box at 4 characters and routes it through numberTextBox_KeyPress,
        /// so typing can enter at most four digits.
        /// </summary>
        private System.Windows.Forms.TextBox tbSimPin;
        private System.Windows.Forms.TextBox tbLanIp;
        private System.Windows.Forms.Button btEnviar;
        private System.Windows.Forms.Button btCerrar;
        private System.Windows.Forms.Button btCancelar;
        private System.Windows.Forms.Button btReset;
        private System.Windows.Forms.Button btRefrescar;
        private System.Windows.Forms.TextBox tbLanGateway;
        private System.Windows.Forms.Label lbLanGateway;
        /// <summary>
        /// Holds the P part of the ID; its MaxLength is 50 and, unlike the LAN boxes, it has no key
        /// filter or validation.
        /// </summary>
        private System.Windows.Forms.TextBox tbIdString;
        private System.Windows.Forms.Label lbIdString;
        private System.Windows.Forms.TextBox tbLanMask;
        private System.Windows.Forms.Label lbLanMask;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.StatusStrip statusStrip1;
        /// <summary>
        /// Written by the Mac and Imei setters and outside the change tracking, so updating them
        /// never enables the send or restore buttons.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel tsslMac;
        private System.Windows.Forms.ToolStripStatusLabel tsslImei;

        #endregion

        #endregion
    }
}
