/*
 * Shows a two-stage dialog: a login panel checks typed credentials against the ASP.NET Identity
 * user store, then a selection panel lists that user's installations in a grid. Login runs from
 * the accept button or from Enter in either text box. It stores the submitted credentials, awaits
 * UserLoggedIn subscribers, fills the grid and swaps the panels. Picking a row by the accept
 * button or a double-click sets ResultadoCorrecto and InstalacionSeleccionada, raises
 * InstallationSelected with the installation's MtxImei and closes. Cliente and the stored
 * credentials persist across showings, so a later Load logs in again silently until LogOut clears
 * them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

using CabeceraWeb.Models;

using CabeceraUserControls.Utils;

using Microsoft.AspNet.Identity;
using System.Resources;
using System.Reflection;
using System.Drawing;
using Microsoft.AspNet.Identity.EntityFramework;

namespace VisualizadorCabecera
{
    /// <summary>
    /// Dialog that logs a user in, then lists that user's installations for selection. The form can
    /// be shown again: Cliente and the typed credentials survive between showings until LogOut
    /// clears them.
    /// </summary>
    public class FormConectar : Form
    {
        private System.Windows.Forms.Panel panelLogin;
        private System.Windows.Forms.Button btAceptarLogin;
        private System.Windows.Forms.Label lbMensaje;
        private System.Windows.Forms.TextBox tbContraseña;
        private System.Windows.Forms.Label lbContraseña;
        private System.Windows.Forms.TextBox tbUsuario;
        private System.Windows.Forms.Label lbUsuario;
        /// <summary>
        /// Sits at the same location and size as panelLogin; Load and SetUsersInterface keep
        /// exactly one of the two visible.
        /// </summary>
        private System.Windows.Forms.Panel panelSeleccion;
        private System.Windows.Forms.Button btAceptarSeleccion;
        private System.Windows.Forms.ComboBox cmbInstalaciones;
        private System.Windows.Forms.Label lbPregunta;
        private System.Windows.Forms.Label lbNombre;
        private System.Windows.Forms.Button btCancelar1;
        private System.Windows.Forms.Button btCancelar2;
        /// <summary>
        /// Gets its image in the constructor and is visible only while Login is running.
        /// </summary>
        private System.Windows.Forms.PictureBox pbThrobber;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Holds a hidden Ip column and a visible Name column; the selection handlers use the row
        /// position, not the cell values, to find the installation.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvInstallations;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set by the login button and by both KeyPress handlers, then used and reset to null at
        /// the end of Login.
        /// </summary>
        TextBox focusedTextBox = null; //Control para el problema de cuando la red está chunga y deja de tener el foco un textbox.

        /// <summary>
        /// Returns Task so that the dialog can await the handler before showing the installations.
        /// </summary>
        public delegate Task UserLoggedInDelegate(object sender, UserLoggedInToCloudEventArgs e);

        /// <summary>
        /// Non-null only after FindAsync in Login has returned a user, and set back to null by
        /// LogOut; Load uses it to choose which panel to show.
        /// </summary>
        public ApplicationUser Cliente { get; private set; }
        /// <summary>
        /// Resultado correcto?
        /// </summary>
        public Boolean ResultadoCorrecto { get; private set; }

        /// <summary>
        /// Set only by the two selection handlers; it is nulled by cancel, by Load when no client
        /// is set, and by FormClosing when ResultadoCorrecto is false.
        /// </summary>
        public Installation InstalacionSeleccionada { get; private set; }

        /// <summary>
        /// Copied from the text boxes only when the user submits, so a later silent Load reuses the
        /// last submitted values even though a failed attempt has cleared the password box.
        /// </summary>
        String currentUserName = String.Empty;
        String currentPassword = String.Empty;

        public event UserLoggedInDelegate UserLoggedIn;
        /// <summary>
        /// Raised with the selected installation's MtxImei just before the form closes.
        /// </summary>
        public event EventHandler<string> InstallationSelected;

        public FormConectar()
        {
            // The controls must exist before the throbber image and the localized texts are
            // assigned below.
            InitializeComponent();

            // The resource name must match the embedded throbber.gif path exactly, or the stream
            // is null.
            pbThrobber.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("VisualizadorCabecera.Resources.throbber.gif"));

            InicializarIdioma();
        }

        /// <summary>
        /// Can be called again after the application culture changes; it re-reads every label,
        /// header and tooltip text for Application.CurrentCulture.
        /// </summary>
        public void InicializarIdioma()
        {

            System.Globalization.CultureInfo oCultureInfoActual = System.Windows.Forms.Application.CurrentCulture;

            // Strings are read from the entry assembly's resources, not from this assembly.
            ResourceManager oResourceManager = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetEntryAssembly());

            //Texto del control
            this.Text = oResourceManager.GetString("General_Conectar", oCultureInfoActual);
            lbUsuario.Text = oResourceManager.GetString("Conectar_NombreUsuario", oCultureInfoActual);
            lbContraseña.Text = oResourceManager.GetString("Conectar_Contraseña", oCultureInfoActual);
            lbMensaje.Text = oResourceManager.GetString("Conectar_DatosIncorrectos", oCultureInfoActual);
            lbPregunta.Text = oResourceManager.GetString("Conectar_PreguntaConexionInstalacion", oCultureInfoActual);

            // Only the Name header is localized; the IP column is hidden in the designer.
            colName.HeaderText = oResourceManager.GetString("Conectar_Nombre", oCultureInfoActual);

            //ToolTips
            toolTip1.RemoveAll();
            toolTip1.SetToolTip(btAceptarLogin, oResourceManager.GetString("General_Aceptar", oCultureInfoActual));
            toolTip1.SetToolTip(btCancelar1, oResourceManager.GetString("General_Cancelar", oCultureInfoActual));
            toolTip1.SetToolTip(btAceptarSeleccion, oResourceManager.GetString("General_Conectar", oCultureInfoActual));
            toolTip1.SetToolTip(btCancelar2, oResourceManager.GetString("General_Cancelar", oCultureInfoActual));
        }

        private async void FormConectar_Load(object sender, EventArgs e)
        {
            // Reset on every showing so that a previous successful selection does not carry over.
            ResultadoCorrecto = false;
            // Which panel appears depends only on whether Cliente is set.
            if (Cliente == null)
            {
                InstalacionSeleccionada = null;
                panelLogin.Visible = true;
                lbMensaje.Visible = false;
                pbThrobber.Visible = false;
                panelSeleccion.Visible = false;
                tbUsuario.Focus();
            }
            else
            {
                panelSeleccion.Visible = true;
                panelLogin.Visible = false;
                dgvInstallations.ClearSelection();

                // When a client is already set, the login runs again with the stored credentials
                // to refresh the grid, and the login panel stays hidden.
                await Login();
            }
        }

        /// <summary>
        /// Unlike the Enter handlers, this does not call CheckUserAndPassword, so empty fields are
        /// still passed to Login.
        /// </summary>
        private async void btAceptarLogin_Click(object sender, EventArgs e)
        {
            // Logear nuevo cliente
            focusedTextBox = tbUsuario;
            currentUserName = tbUsuario.Text;
            currentPassword = tbContraseña.Text;

            await Login();
        }

        private void btAceptarSeleccion_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so there is at most one selected row.
            if (dgvInstallations.SelectedRows.Count > 0 &&
                dgvInstallations.SelectedRows[0].Index > -1)
            {
                // This must be set before Close(), because FormClosing discards
                // InstalacionSeleccionada while it is false.
                ResultadoCorrecto = true;//muy muy muy muy muy muy muy muy muy muy muy muy importante
                // The row index maps into Installations sorted by Name. This works only while the
                // grid is filled in the same OrderBy(Name) order as in SetUsersInterface.
                InstalacionSeleccionada = Cliente.Installations.OrderBy(i => i.Name).ElementAt(dgvInstallations.SelectedRows[0].Index);
                if (InstallationSelected != null)
                    InstallationSelected(this, InstalacionSeleccionada.MtxImei);
                Close();
            }
            else
            {
                // Nothing closes here; the user stays on the selection panel to pick a row.
                MessageBoxHelper.Show("Conectar_WarningNoInstalacion", "General_Atencion", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Shared by btCancelar1 and btCancelar2. Both are hidden in the designer, so this runs
        /// only if one of them is made visible.
        /// </summary>
        private void btCancelar_Click(object sender, EventArgs e)
        {
            ResultadoCorrecto = false;
            InstalacionSeleccionada = null;
            Close();
        }

        private async void tbUsuario_KeyPress(object sender, KeyPressEventArgs e)
        {
            focusedTextBox = tbUsuario;

            switch (e.KeyChar)
            {
                // Enter starts a login, but only when both fields are non-empty.
                case (char)13:
                    {
                        if (CheckUserAndPassword())
                        {
                            currentUserName = tbUsuario.Text;
                            currentPassword = tbContraseña.Text;
                            await Login();
                            // Puts the caret at the end of the text again after focus returns.
                            tbUsuario.SelectionStart = tbUsuario.Text.Length;
                            e.Handled = true;
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Same flow as tbUsuario_KeyPress, but focus and caret return to the password box. After a
        /// failed login the box has been cleared, so SelectionStart becomes 0.
        /// </summary>
        private async void tbContraseña_KeyPress(object sender, KeyPressEventArgs e)
        {
            focusedTextBox = tbContraseña;
            switch (e.KeyChar)
            {
                case (char)13:
                    {
                        if (CheckUserAndPassword())
                        {
                            currentUserName = tbUsuario.Text;
                            currentPassword = tbContraseña.Text;
                            await Login();
                            tbContraseña.SelectionStart = tbContraseña.Text.Length;
                            e.Handled = true;
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// True only when both boxes hold at least one character; whitespace counts, so a single
        /// space in each passes.
        /// </summary>
        private bool CheckUserAndPassword()
        {
            return !String.IsNullOrEmpty(tbContraseña.Text) && !String.IsNullOrEmpty(tbUsuario.Text);
        }

        /// <summary>
        /// The login panel is disabled while the lookup runs. Every outcome, including an
        /// exception, falls through to the restore block below, so the panel is always enabled
        /// again afterwards.
        /// </summary>
        private async Task Login()
        {
            panelLogin.Enabled = false;
            lbMensaje.Visible = false;
            pbThrobber.Visible = true;
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // A new context and manager are created for each attempt, so the user and
                // installations are read fresh each time.
                var manager = new UserManager<ApplicationUser>(new UserStore<ApplicationUser>(new ApplicationDbContext()));
                // The grid is disabled during the lookup as well, and every outcome below enables
                // it again.
                dgvInstallations.Enabled = false;

                // Returns null for an unknown user or a wrong password. The login message is shown
                // for both cases.
                var user = await manager.FindAsync(currentUserName, currentPassword);
                if (user != null)// logged
                {
                    // Cliente must be set before SetUsersInterface, because both OnUserLoggedIn
                    // and the grid fill read it.
                    Cliente = user;

                    await SetUsersInterface();

                    // No row is preselected, so the user has to pick an installation explicitly
                    // before accepting.
                    dgvInstallations.ClearSelection();
                    if (dgvInstallations.CurrentRow != null)
                        dgvInstallations.CurrentRow.Selected = false;
                    dgvInstallations.Enabled = true;
                }
                else
                {
                    // Only the password box is cleared; the user name stays for another try.
                    tbContraseña.Text = String.Empty;
                    lbMensaje.Visible = true;
                }
               
            }
            catch (Exception ex)
            {
                // On a connection error the password is cleared, the error is shown and then
                // logged, and the dialog stays open for another try.
                tbContraseña.Text = String.Empty;
                MessageBoxHelper.Show("Conectar_ErrorDeConexión");
                global::VisualizadorCabecera.Utils.TraceLogger.SaveLog("", ex);    
            }

            panelLogin.Enabled = true;
            // The grid ends up enabled even when the login failed or threw.
            dgvInstallations.Enabled = true;
            pbThrobber.Visible = false;
            // Focus goes back to the text box the user pressed Enter in, or to the user name box
            // after the button click, and is then forgotten.
            if (focusedTextBox != null)
            {
                focusedTextBox.Focus();
                focusedTextBox = null;
            }
            // The cursor is set to Arrow rather than back to whatever it was before the call.
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Cells are added in the order colIp, colName. If the column order changes, these values
        /// would appear under the wrong headers.
        /// </summary>
        private void AddInstallationToGrid(Installation installation)
        {
            DataGridViewRow dataGridViewRow = new DataGridViewRow();

            dataGridViewRow.Cells.Add(new DataGridViewTextBoxCell() { Value = installation.Ip });
            dataGridViewRow.Cells.Add(new DataGridViewTextBoxCell() { Value = installation.Name });

            dgvInstallations.Rows.Add(dataGridViewRow);
    
        }

        /// <summary>
        /// Follows the same steps as btAceptarSeleccion_Click. With FullRowSelect and MultiSelect
        /// off, the selected row is normally the one clicked; with nothing selected, a double-click
        /// does nothing and shows no warning.
        /// </summary>
        private void dgvInstallations_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvInstallations.SelectedRows.Count > 0 &&
               dgvInstallations.SelectedRows[0].Index > -1)
            {
                ResultadoCorrecto = true;//muy muy muy muy muy muy muy muy muy muy muy muy importante
                // For example, installations named C, A and B appear as rows A, B and C, so a
                // selection at index 1 gives ElementAt(1) of the sorted list, which is B.
                InstalacionSeleccionada = Cliente.Installations.OrderBy(i => i.Name).ElementAt(dgvInstallations.SelectedRows[0].Index);
                if (InstallationSelected != null)
                    InstallationSelected(this, InstalacionSeleccionada.MtxImei);
                Close();
            }
        }

        /// <summary>
        /// With Cliente cleared, the next Load shows the login panel instead of the selection
        /// panel.
        /// </summary>
        public void LogOut()
        {
            // Leaves InstalacionSeleccionada and the grid rows untouched; the next Load nulls the
            // selection, and a later SetUsersInterface clears the rows.
            Cliente = null;
            tbUsuario.Text = String.Empty;
            tbContraseña.Text = String.Empty;
            currentUserName = String.Empty;
            currentPassword = String.Empty;
        }

        /// <summary>
        /// Closes that arrive with CloseReason.None are cancelled. btAceptarLogin carries
        /// DialogResult.Cancel, so in a modal dialog clicking it would otherwise close the form
        /// before the login runs.
        /// </summary>
        private void FormConectar_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With CloseReason.None the close is vetoed and the selection is left as it is.
            if (e.CloseReason == CloseReason.None)
            {
                e.Cancel = true;
            }
            else if (!ResultadoCorrecto)
            {
                // Any close without a confirmed selection leaves InstalacionSeleccionada null, so
                // callers can test it directly.
                InstalacionSeleccionada = null;
            }
        }

        private async Task UserLogged()
        {
            if (Cliente != null)
            {
                await SetUsersInterface();
            }
            else
            {
                lbMensaje.Visible = true;
                tbContraseña.Text = String.Empty;
            }
        }

        private async Task SetUsersInterface()
        {
            // Subscribers are notified before the grid is filled. An exception thrown by a handler
            // reaches the catch in Login.
            await OnUserLoggedIn();

            // Reads Cliente without a null check; Login sets it just before calling this method.
            lbNombre.Text = Cliente.FullName;

            // The rows are cleared first, so each repeated login on the same form rebuilds the
            // list instead of appending to it.
            dgvInstallations.Rows.Clear();
            // Rows are added in name order. The selection handlers rely on this same order to turn
            // a row index back into an installation.
            Cliente.Installations.OrderBy(i => i.Name).ToList().ForEach(i => AddInstallationToGrid(i));

            // Swapping the panels here also applies on the silent re-login from Load, where the
            // selection panel is already showing.
            panelSeleccion.Visible = true;
            panelLogin.Visible = false;
        }
   

        private void UnsetUser()
        {
            lbMensaje.Visible = true;
            tbContraseña.Text = String.Empty;
        }

        /// <summary>
        /// Metodo que dispara el evento OnUserLoggedIn
        /// </summary>
        private async Task OnUserLoggedIn()
        {
            // Only the stored password hash is passed on, never the typed password.
            UserLoggedInToCloudEventArgs args = new UserLoggedInToCloudEventArgs
            {
                UserName = Cliente.UserName,
                FullName = Cliente.FullName,
                PasswordHash = Cliente.PasswordHash
            };

            // If several handlers are attached, only the Task returned by the last one is awaited.
            if (UserLoggedIn != null)
                await UserLoggedIn(this, args);
        }

        /// <summary>
        /// Disposing components also disposes toolTip1, which the designer created with that
        /// container.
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
        /// Both panels are placed at (12, 12) with size 260×257 and overlap fully, so Load decides
        /// which one is visible. btAceptarLogin carries DialogResult.None, so clicking it in a
        /// modal dialog does not close the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConectar));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelLogin = new System.Windows.Forms.Panel();
            this.btCancelar1 = new System.Windows.Forms.Button();
            this.btAceptarLogin = new System.Windows.Forms.Button();
            this.lbMensaje = new System.Windows.Forms.Label();
            this.pbThrobber = new System.Windows.Forms.PictureBox();
            this.tbContraseña = new System.Windows.Forms.TextBox();
            this.lbContraseña = new System.Windows.Forms.Label();
            this.tbUsuario = new System.Windows.Forms.TextBox();
            this.lbUsuario = new System.Windows.Forms.Label();
            this.panelSeleccion = new System.Windows.Forms.Panel();
            this.dgvInstallations = new System.Windows.Forms.DataGridView();
            this.btCancelar2 = new System.Windows.Forms.Button();
            this.btAceptarSeleccion = new System.Windows.Forms.Button();
            this.cmbInstalaciones = new System.Windows.Forms.ComboBox();
            this.lbPregunta = new System.Windows.Forms.Label();
            this.lbNombre = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.colIp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbThrobber)).BeginInit();
            this.panelSeleccion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInstallations)).BeginInit();
            this.SuspendLayout();
            // 
            // panelLogin
            // 
            this.panelLogin.Controls.Add(this.btCancelar1);
            this.panelLogin.Controls.Add(this.btAceptarLogin);
            this.panelLogin.Controls.Add(this.lbMensaje);
            this.panelLogin.Controls.Add(this.pbThrobber);
            this.panelLogin.Controls.Add(this.tbContraseña);
            this.panelLogin.Controls.Add(this.lbContraseña);
            this.panelLogin.Controls.Add(this.tbUsuario);
            this.panelLogin.Controls.Add(this.lbUsuario);
            this.panelLogin.Location = new System.Drawing.Point(12, 12);
            this.panelLogin.Name = "panelLogin";
            this.panelLogin.Size = new System.Drawing.Size(260, 257);
            this.panelLogin.TabIndex = 0;
            // 
            // btCancelar1
            // 
            this.btCancelar1.Image = ((System.Drawing.Image)(resources.GetObject("btCancelar1.Image")));
            this.btCancelar1.Location = new System.Drawing.Point(0, 221);
            this.btCancelar1.Name = "btCancelar1";
            this.btCancelar1.Size = new System.Drawing.Size(75, 36);
            this.btCancelar1.TabIndex = 6;
            this.btCancelar1.UseVisualStyleBackColor = true;
            this.btCancelar1.Visible = false;
            this.btCancelar1.Click += new System.EventHandler(this.btCancelar_Click);
            // 
            // btAceptarLogin
            // 
            this.btAceptarLogin.DialogResult = System.Windows.Forms.DialogResult.None; // Cancel closed the dialog under Mono (its FormClosing comes with UserClosing, not None)
            this.btAceptarLogin.Image = global::VisualizadorCabecera.Properties.Resources.OK;
            this.btAceptarLogin.Location = new System.Drawing.Point(182, 221);
            this.btAceptarLogin.Name = "btAceptarLogin";
            this.btAceptarLogin.Size = new System.Drawing.Size(75, 36);
            this.btAceptarLogin.TabIndex = 5;
            this.btAceptarLogin.UseVisualStyleBackColor = true;
            this.btAceptarLogin.Click += new System.EventHandler(this.btAceptarLogin_Click);
            // 
            // lbMensaje
            // 
            this.lbMensaje.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMensaje.ForeColor = System.Drawing.Color.Red;
            this.lbMensaje.Location = new System.Drawing.Point(6, 90);
            this.lbMensaje.Name = "lbMensaje";
            this.lbMensaje.Size = new System.Drawing.Size(251, 30);
            this.lbMensaje.TabIndex = 4;
            this.lbMensaje.Text = "Usuario o contraseña incorrectos.";
            // 
            // pbThrobber
            // 
            this.pbThrobber.Location = new System.Drawing.Point(78, 109);
            this.pbThrobber.Name = "pbThrobber";
            this.pbThrobber.Size = new System.Drawing.Size(128, 15);
            this.pbThrobber.TabIndex = 8;
            this.pbThrobber.TabStop = false;
            this.pbThrobber.UseWaitCursor = true;
            this.pbThrobber.Visible = false;
            // 
            // tbContraseña
            // 
            this.tbContraseña.Location = new System.Drawing.Point(6, 61);
            this.tbContraseña.Name = "tbContraseña";
            this.tbContraseña.PasswordChar = '*';
            this.tbContraseña.Size = new System.Drawing.Size(100, 20);
            this.tbContraseña.TabIndex = 3;
            this.tbContraseña.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbContraseña_KeyPress);
            // 
            // lbContraseña
            // 
            this.lbContraseña.AutoSize = true;
            this.lbContraseña.Location = new System.Drawing.Point(3, 45);
            this.lbContraseña.Name = "lbContraseña";
            this.lbContraseña.Size = new System.Drawing.Size(64, 13);
            this.lbContraseña.TabIndex = 2;
            this.lbContraseña.Text = "Contraseña:";
            // 
            // tbUsuario
            // 
            this.tbUsuario.Location = new System.Drawing.Point(6, 22);
            this.tbUsuario.Name = "tbUsuario";
            this.tbUsuario.Size = new System.Drawing.Size(100, 20);
            this.tbUsuario.TabIndex = 1;
            this.tbUsuario.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbUsuario_KeyPress);
            // 
            // lbUsuario
            // 
            this.lbUsuario.AutoSize = true;
            this.lbUsuario.Location = new System.Drawing.Point(3, 6);
            this.lbUsuario.Name = "lbUsuario";
            this.lbUsuario.Size = new System.Drawing.Size(99, 13);
            this.lbUsuario.TabIndex = 0;
            this.lbUsuario.Text = "Nombre de usuario:";
            // 
            // panelSeleccion
            // 
            this.panelSeleccion.Controls.Add(this.dgvInstallations);
            this.panelSeleccion.Controls.Add(this.btCancelar2);
            this.panelSeleccion.Controls.Add(this.btAceptarSeleccion);
            this.panelSeleccion.Controls.Add(this.cmbInstalaciones);
            this.panelSeleccion.Controls.Add(this.lbPregunta);
            this.panelSeleccion.Controls.Add(this.lbNombre);
            this.panelSeleccion.Location = new System.Drawing.Point(12, 12);
            this.panelSeleccion.Name = "panelSeleccion";
            this.panelSeleccion.Size = new System.Drawing.Size(260, 257);
            this.panelSeleccion.TabIndex = 1;
            // 
            // dgvInstallations
            // 
            this.dgvInstallations.AllowUserToAddRows = false;
            this.dgvInstallations.AllowUserToDeleteRows = false;
            this.dgvInstallations.AllowUserToResizeColumns = false;
            this.dgvInstallations.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvInstallations.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvInstallations.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInstallations.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIp,
            this.colName});
            this.dgvInstallations.Location = new System.Drawing.Point(6, 75);
            this.dgvInstallations.MultiSelect = false;
            this.dgvInstallations.Name = "dgvInstallations";
            this.dgvInstallations.ReadOnly = true;
            this.dgvInstallations.RowHeadersVisible = false;
            this.dgvInstallations.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvInstallations.Size = new System.Drawing.Size(254, 140);
            this.dgvInstallations.TabIndex = 6;
            this.dgvInstallations.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvInstallations_CellContentDoubleClick);
            // 
            // btCancelar2
            // 
            this.btCancelar2.Image = ((System.Drawing.Image)(resources.GetObject("btCancelar2.Image")));
            this.btCancelar2.Location = new System.Drawing.Point(6, 221);
            this.btCancelar2.Name = "btCancelar2";
            this.btCancelar2.Size = new System.Drawing.Size(75, 36);
            this.btCancelar2.TabIndex = 5;
            this.btCancelar2.UseVisualStyleBackColor = true;
            this.btCancelar2.Visible = false;
            this.btCancelar2.Click += new System.EventHandler(this.btCancelar_Click);
            // 
            // btAceptarSeleccion
            // 
            this.btAceptarSeleccion.Image = global::VisualizadorCabecera.Properties.Resources.conectar;
            this.btAceptarSeleccion.Location = new System.Drawing.Point(185, 221);
            this.btAceptarSeleccion.Name = "btAceptarSeleccion";
            this.btAceptarSeleccion.Size = new System.Drawing.Size(75, 36);
            this.btAceptarSeleccion.TabIndex = 3;
            this.btAceptarSeleccion.UseVisualStyleBackColor = true;
            this.btAceptarSeleccion.Click += new System.EventHandler(this.btAceptarSeleccion_Click);
            // 
            // cmbInstalaciones
            // 
            this.cmbInstalaciones.FormattingEnabled = true;
            this.cmbInstalaciones.Location = new System.Drawing.Point(15, 75);
            this.cmbInstalaciones.Name = "cmbInstalaciones";
            this.cmbInstalaciones.Size = new System.Drawing.Size(242, 21);
            this.cmbInstalaciones.TabIndex = 2;
            // 
            // lbPregunta
            // 
            this.lbPregunta.Location = new System.Drawing.Point(3, 36);
            this.lbPregunta.Name = "lbPregunta";
            this.lbPregunta.Size = new System.Drawing.Size(245, 30);
            this.lbPregunta.TabIndex = 1;
            this.lbPregunta.Text = "¿A qué instalación quiere conectarse?";
            // 
            // lbNombre
            // 
            this.lbNombre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNombre.Location = new System.Drawing.Point(3, 6);
            this.lbNombre.Name = "lbNombre";
            this.lbNombre.Size = new System.Drawing.Size(245, 30);
            this.lbNombre.TabIndex = 0;
            this.lbNombre.Text = "label1";
            // 
            // colIp
            // 
            this.colIp.HeaderText = "IP";
            this.colIp.Name = "colIp";
            this.colIp.ReadOnly = true;
            this.colIp.Visible = false;
            this.colIp.Width = 90;
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colName.Width = 60;
            // 
            // FormConectar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 281);
            this.Controls.Add(this.panelSeleccion);
            this.Controls.Add(this.panelLogin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConectar";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Conectar";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormConectar_FormClosing);
            this.Load += new System.EventHandler(this.FormConectar_Load);
            this.panelLogin.ResumeLayout(false);
            this.panelLogin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbThrobber)).EndInit();
            this.panelSeleccion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInstallations)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Plain settable property bag passed to UserLoggedIn handlers; OnUserLoggedIn fills all three
    /// properties from Cliente.
    /// </summary>
    public class UserLoggedInToCloudEventArgs : EventArgs
    {
        public string UserName { get; set; }
        public string FullName { get; set; }
        public string PasswordHash { get; set; }
    }
}
