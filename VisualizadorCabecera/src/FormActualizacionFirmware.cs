/*
 * Lets the user pick a module type, tick modules of that type in a grid, load a .fsu firmware file
 * and start the update, then shows the progress that comes back. Setting ListaEquipos fills the
 * type list, and picking a type fills the grid with rows whose Tag holds each ModuleBase. btAbrir
 * goes through CargarFirmware, which keeps the file bytes, firmware type and version. btActualizar
 * collects the ticked modules as matching frame and position arrays and raises
 * ActualizarFirmwareEvent. FormPrincipal's static events then call back to log, colour rows and
 * return to idle. The actualizando flag drives which controls are enabled and whether closing the
 * window raises a cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using QuanoLix;
using CabeceraUserControls.Utils;

namespace VisualizadorCabecera
{
    /// <summary>
    /// Actualización del firmware de los módulos de la cabecera. Se elige el tipo de equipo, los
    /// módulos de ese tipo y un fichero .fsu; FormPrincipal envía el fichero con
    /// SerialManager.UpdateFirmware y devuelve aquí la información y el progreso.
    /// </summary>
    public partial class FormActualizacionFirmware : Form
    {
        /// <summary>
        /// Used only to call chequearCabecera and fileToByteArray; every other exchange with
        /// FormPrincipal goes through events.
        /// </summary>
        private FormPrincipal formPrincipal;

        /// <summary>
        /// Null until ListaEquipos is set. The type list only gets items in that setter, so the
        /// selection handler iterates a list that has already been assigned.
        /// </summary>
        private List<ModuleBase> listaEquipos;
        /// <summary>
        /// Blocks only the update button, through ActivarControles; the other controls follow
        /// actualizando alone.
        /// </summary>
        private bool trabajandoSinConexion;
        /// <summary>
        /// True from the moment btActualizar raises ActualizarFirmwareEvent until FinActualizacion
        /// runs from the end, error or cancel handler.
        /// </summary>
        private bool actualizando = false;

        /// <summary>
        /// Contenido del fichero .fsu sin cabecera y los datos que da su cabecera. Null mientras
        /// no se ha cargado un fichero válido.
        /// </summary>
        private byte[] firmware = null;
        /// <summary>
        /// tipoFW, versionPrincipal and versionSecundaria come from chequearCabecera's out
        /// parameters. They only matter while firmware is non-null, because btActualizar refuses to
        /// start without it.
        /// </summary>
        private byte tipoFW;
        private byte versionPrincipal;
        private int versionSecundaria;

        /// <summary>
        /// Arguments are the firmware bytes, then the frame numbers and the position numbers (the
        /// same index in both arrays is one module), then the type, main version and secondary
        /// version.
        /// </summary>
        public event Action<byte[], int[], int[], byte, byte, int> ActualizarFirmwareEvent;
        public event Action ForzarDesconexionEvent;
        public event Action CancelarUpdateEvent;

        /// <summary>
        /// InitializeComponent must run before InicializarIdioma, because the latter writes text
        /// into the controls it creates.
        /// </summary>
        public FormActualizacionFirmware(FormPrincipal formPrincipal)
        {
            InitializeComponent();

            this.formPrincipal = formPrincipal;

            InicializarIdioma();

            // Eventos estáticos: se quitan en FormClosed para que no sigan llamando a esta ventana.
            FormPrincipal.FirmwareUpdateChangedEvent += new Action(FormPrincipal_FirmwareUpdateChangedEvent);
            FormPrincipal.FirmwareUpdateErrorEvent += new Action(FormPrincipal_FirmwareUpdateErrorEvent);
            FormPrincipal.CancelarFirmwareUpdateEvent += new Action(FormPrincipal_CancelarFirmwareUpdateEvent);
            // The module events carry the frame and position as bytes, and BuscarFila uses them to
            // find the module's row.
            FormPrincipal.FirmwareUpdateModuleChangedEvent += new FormPrincipal.FirmwareUpdateModuleChangedDelegate(FormPrincipal_FirmwareUpdateModuleChangedEvent);
            FormPrincipal.FirmwareUpdateModuleErrorEvent += new FormPrincipal.FirmwareUpdateModuleChangedDelegate(FormPrincipal_FirmwareUpdateModuleErrorEvent);

            // The resource name must match the embedded file's namespace-qualified name exactly,
            // or no stream is found.
            btCerrar.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("VisualizadorCabecera.Resources.cerrar.png"));
        }

        #region Properties
        /// <summary>
        /// Módulos de la instalación (FormPrincipal.ModuleList). Llena la lista de tipos de equipo;
        /// al seleccionar uno se muestran sus módulos.
        /// </summary>
        public List<ModuleBase> ListaEquipos
        {
            get { return listaEquipos; }
            set
            {
                // The field is stored before the items are cleared, so any selection-change raised
                // during the rebuild reads the new list.
                listaEquipos = value;
                cmbTipoEquipo.Items.Clear();
                foreach (ModuleBase m in listaEquipos)
                {
                    // Keeps distinct, non-empty names in order of first appearance. For modules
                    // named A, B, A and "", the items are A and B.
                    if (!String.IsNullOrEmpty(m.Cfg.ModuleName) && !cmbTipoEquipo.Items.Contains(m.Cfg.ModuleName))
                        cmbTipoEquipo.Items.Add(m.Cfg.ModuleName);
                }
                // Selecting index 0 raises SelectedIndexChanged, which fills the grid with that
                // type's modules.
                if (cmbTipoEquipo.Items.Count > 0)
                    cmbTipoEquipo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Nombre del tipo de equipo seleccionado, por ejemplo "MCU-ETH 8000".
        /// </summary>
        public string TipoEquipo
        {
            // Null when nothing is selected.
            get { return cmbTipoEquipo.SelectedItem as string; }
        }

        /// <summary>
        /// True si se actualiza el MCU/LPU: al terminar se reinicia y hay que desconectar y esperar.
        /// </summary>
        public bool ResetearMCU
        {
            get
            {
                // Worked out from the current selection on every read. It is read once before
                // starting and once at the end, and the combo stays disabled in between, so both
                // reads see the same type.
                ModuleTypes tipo = ModuleBase.GetModuleType(TipoEquipo);
                return tipo == ModuleTypes.Mcu8000 || tipo == ModuleTypes.McuEth8000 ||
                       tipo == ModuleTypes.Lpu8000 || tipo == ModuleTypes.LpuEth8000;
            }
        }

        /// <summary>
        /// Módulo que se está actualizando ("bastidor.posición"), lo fija FormPrincipal.
        /// </summary>
        public string EquipoActual { get; set; }

        public bool TrabajandoSinConexion
        {
            get { return trabajandoSinConexion; }
            set
            {
                trabajandoSinConexion = value;
                // Enabled states are applied again at once, so a change in connection takes effect
                // even while the window is open.
                ActivarControles();
            }
        }
        #endregion

        private void InicializarIdioma()
        {
            System.Globalization.CultureInfo culture = Application.CurrentCulture;
            System.Resources.ResourceManager res = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetExecutingAssembly());

            // The title's placeholder gets the installation name. Any null in the chain gives a
            // null argument, which String.Format renders as empty text.
            this.Text = String.Format(res.GetString("ActualizacionFW_Titulo", culture), FormPrincipal.Headend?.ConfiguracionCabecera?.Datos?.InstallationName);
            lbCargueLosFW.Text = res.GetString("ActualizacionFW_CargueLosFW", culture);
            lbEquipoAActualizar.Text = res.GetString("ActualizacionFW_EquipoAActualizar", culture);
            gbFirmware.Text = res.GetString("ActualizacionFW_CajaFW", culture);
            lbNuevaVersion.Text = res.GetString("ActualizacionFW_NuevaVersion", culture);
            btAbrir.Text = res.GetString("General_Abrir", culture);
            btActualizar.Text = res.GetString("ActualizacionFW_Actualizar", culture);
            btCancelar.Text = res.GetString("General_Cancelar", culture);

            dgcActualizar.HeaderText = res.GetString("ActualizacionFW_ColumnaActualizar", culture);
            dgcAddress.HeaderText = res.GetString("ActualizacionFW_ColumnaAddress", culture);
            dgcNombreEquipo.HeaderText = res.GetString("ActualizacionFW_ColumnaNombreEquipo", culture);
            dgcHW.HeaderText = res.GetString("ActualizacionFW_ColumnaHW", culture);
            dgcFW1.HeaderText = res.GetString("ActualizacionFW_ColumnaFW1", culture);
            dgcFW2.HeaderText = res.GetString("ActualizacionFW_ColumnaFW2", culture);
            dgcFW3.HeaderText = res.GetString("ActualizacionFW_ColumnaFW3", culture);
            dgcFW4.HeaderText = res.GetString("ActualizacionFW_ColumnaFW4", culture);

            // The tooltip is not kept in a field; it lives as long as the controls it is attached
            // to.
            ToolTip tpAyuda = new ToolTip();
            tpAyuda.AutoPopDelay = 5000;
            tpAyuda.InitialDelay = 500;
            tpAyuda.ReshowDelay = 500;
            tpAyuda.ShowAlways = true;
            tpAyuda.SetToolTip(btAbrir, res.GetString("ActualizacionFW_AbrirArchivoFirmware", culture));
            tpAyuda.SetToolTip(btCerrar, res.GetString("General_Cerrar", culture));
        }

        /// <summary>
        /// Mientras se actualiza sólo se puede cancelar; sin conexión no se puede actualizar.
        /// </summary>
        private void ActivarControles()
        {
            cmbTipoEquipo.Enabled = !actualizando;
            dgvEquipos.Enabled = !actualizando;
            btAbrir.Enabled = !actualizando;
            // For example, when idle but offline, everything is enabled except Actualizar and
            // Cancelar; while updating, only Cancelar is enabled.
            btActualizar.Enabled = !actualizando && !trabajandoSinConexion;
            btCancelar.Enabled = actualizando;
            btCerrar.Enabled = !actualizando;
        }

        private void cmbTipoEquipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rows from the previous type are dropped, together with their ticks and colours.
            dgvEquipos.Rows.Clear();
            foreach (ModuleBase m in listaEquipos)
            {
                if (m.Cfg.ModuleName == TipoEquipo)
                {
                    int n = dgvEquipos.Rows.Add();
                    dgvEquipos.Rows[n].Tag = m;
                    // Each row starts unticked, so nothing is updated unless the user ticks it.
                    dgvEquipos.Rows[n].Cells[dgcActualizar.Index].Value = false;
                    RefrescarFila(dgvEquipos.Rows[n]);
                }
            }
        }

        /// <summary>
        /// Muestra la dirección y las versiones del módulo de la fila. FormPrincipal escribe la
        /// versión nueva en el módulo antes de avisar de que se ha actualizado.
        /// </summary>
        private void RefrescarFila(DataGridViewRow fila)
        {
            ModuleBase m = (ModuleBase)fila.Tag;
            // The address is shown as "frame.position", for example frame 2, position 5 gives
            // "2.5", the same form used in the log messages.
            fila.Cells[dgcAddress.Index].Value = m.Cfg.FrameNumber.ToString() + "." + m.Cfg.PositionNumber.ToString();
            fila.Cells[dgcNombreEquipo.Index].Value = m.Cfg.ModuleName;
            fila.Cells[dgcHW.Index].Value = m.Cfg.HwVersion;
            fila.Cells[dgcFW1.Index].Value = m.Cfg.Fw1Version;
            fila.Cells[dgcFW2.Index].Value = m.Cfg.Fw2Version;
            fila.Cells[dgcFW3.Index].Value = m.Cfg.Fw3Version;
            fila.Cells[dgcFW4.Index].Value = m.Cfg.Fw4Version;
        }

        private DataGridViewRow BuscarFila(byte bastidor, byte posicion)
        {
            // Only the rows of the type on show are searched. A module of another type returns
            // null, and the callers then skip the colouring.
            foreach (DataGridViewRow fila in dgvEquipos.Rows)
            {
                ModuleBase m = (ModuleBase)fila.Tag;
                if (m.Cfg.FrameNumber == bastidor && m.Cfg.PositionNumber == posicion)
                    return fila;
            }
            return null;
        }

        #region Buttons Events
        private void btAbrir_Click(object sender, EventArgs e)
        {
            System.Globalization.CultureInfo culture = Application.CurrentCulture;
            System.Resources.ResourceManager res = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetExecutingAssembly());

            OpenFileDialog open = new OpenFileDialog();
            // Two filter entries: .fsu files first, then all files. Both use the same resource
            // text as their description.
            open.Filter = res.GetString("ActualizacionFW_AbrirArchivoFirmware", culture) + " (*.fsu)|*.fsu|" + res.GetString("ActualizacionFW_AbrirArchivoFirmware", culture) + " (*.*)|*.*";
            open.Title = res.GetString("ActualizacionFW_AbrirArchivoFirmware", culture);

            // CargarFirmware is only called when the dialog ends with OK; cancelling keeps the
            // previously loaded file.
            if (open.ShowDialog(this) == DialogResult.OK)
                CargarFirmware(open.FileName);
        }

        /// <summary>
        /// Comprueba la cabecera del fichero con chequearCabecera de FormPrincipal y, si es
        /// correcta, guarda el contenido sin cabecera, el tipo y la versión. Un fichero con
        /// cabecera incorrecta (o más corto que la cabecera) se rechaza con su mensaje.
        /// </summary>
        private void CargarFirmware(string fichero)
        {
            System.Globalization.CultureInfo culture = Application.CurrentCulture;
            System.Resources.ResourceManager res = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetExecutingAssembly());

            // Earlier state is cleared before checking, so a failed load leaves no older file
            // ready to send.
            firmware = null;
            lbArchivo.Text = String.Empty;
            lbNuevaVersion.Text = res.GetString("ActualizacionFW_NuevaVersion", culture);

            bool correcto;
            try
            {
                // The file bytes are read only when the header check passes. An exception from
                // either call is treated the same as a bad header.
                correcto = formPrincipal.chequearCabecera(fichero, out tipoFW, out versionPrincipal, out versionSecundaria);
                if (correcto)
                    firmware = formPrincipal.fileToByteArray(fichero);
            }
            catch (Exception)
            {
                correcto = false;
            }

            if (!correcto)
            {
                firmware = null;
                MessageBoxHelper.Show(this, "ActualizacionFW_ErrorCabeceraFW", "General_Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            lbArchivo.Text = Path.GetFileName(fichero);
            // Mismo formato que FormPrincipal guarda como versión del módulo: "FW2: 03.012".
            lbNuevaVersion.Text = res.GetString("ActualizacionFW_NuevaVersion", culture) + " FW" + tipoFW.ToString() + ": " +
                                  versionPrincipal.ToString("D2") + "." + versionSecundaria.ToString("D3");
        }

        private void btActualizar_Click(object sender, EventArgs e)
        {
            // Checked first, so no module list is built and no warning is shown without a loaded
            // file.
            if (firmware == null)
            {
                MessageBoxHelper.Show(this, "ActualizacionFW_CargueLosFW", "General_Atencion", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Confirma la casilla que se esté editando.
            dgvEquipos.EndEdit();

            // Parallel lists: entry i of bastidores and entry i of posiciones form one module's
            // address.
            List<int> bastidores = new List<int>();
            List<int> posiciones = new List<int>();
            foreach (DataGridViewRow fila in dgvEquipos.Rows)
            {
                // Convert.ToBoolean turns an empty cell into false, so a row counts only when its
                // box is ticked.
                if (Convert.ToBoolean(fila.Cells[dgcActualizar.Index].Value))
                {
                    ModuleBase m = (ModuleBase)fila.Tag;
                    bastidores.Add(m.Cfg.FrameNumber);
                    posiciones.Add(m.Cfg.PositionNumber);
                    // The green or red colour from an earlier run is cleared only on the rows
                    // being updated again; unticked rows keep theirs.
                    fila.DefaultCellStyle.BackColor = Color.Empty;
                }
            }

            if (bastidores.Count == 0)
            {
                MessageBoxHelper.Show(this, "ActualizacionFW_NoHayEquiposSeleccionados", "General_Atencion", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // El MCU se reinicia al terminar, se avisa antes de empezar. El texto nombra la pestaña
            // de datos, el recuadro del fichero y el botón de actualizar.
            if (ResetearMCU)
            {
                System.Globalization.CultureInfo culture = Application.CurrentCulture;
                System.Resources.ResourceManager res = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetExecutingAssembly());
                // The format receives the data tab's name, the group box caption and the button's
                // text, in that order. Choosing Cancel returns before any state changes.
                string aviso = String.Format(res.GetString("ActualizacionFW_AvisoReseteo", culture), res.GetString("DatosInstalacion_PestañaDatos", culture),
                                             gbFirmware.Text, btActualizar.Text);
                if (MessageBox.Show(this, aviso, res.GetString("General_Atencion", culture), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                    return;
            }

            // The controls are locked before the event is raised, so a second click cannot start
            // another run while the first is being handed off.
            actualizando = true;
            ActivarControles();
            progressBar1.Value = 0;

            // Raised synchronously on the UI thread; the results come back later through the
            // static FormPrincipal events.
            if (ActualizarFirmwareEvent != null)
                ActualizarFirmwareEvent(firmware, bastidores.ToArray(), posiciones.ToArray(), tipoFW, versionPrincipal, versionSecundaria);
        }

        private void btCancelar_Click(object sender, EventArgs e)
        {
            // This only sends the request. The update stops when FormPrincipal answers through
            // CancelarFirmwareUpdateEvent, whose handler calls FinActualizacion.
            if (MessageBoxHelper.Show(this, "ActualizacionFW_PreguntaCancelar", "General_Atencion", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (CancelarUpdateEvent != null)
                    CancelarUpdateEvent();
            }
        }

        private void btCerrar_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing and then FormClosed, which unsubscribes from the static
            // events.
            Close();
        }
        #endregion

        #region FormPrincipal Events
        /// <summary>
        /// Fin de la actualización (o timeout). Si se ha actualizado el MCU, se pide a
        /// FormPrincipal que desconecte y espere a que el equipo se reinicie.
        /// </summary>
        private void FormPrincipal_FirmwareUpdateChangedEvent()
        {
            System.Globalization.CultureInfo culture = Application.CurrentCulture;
            System.Resources.ResourceManager res = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetExecutingAssembly());

            // Notifications that arrive when no update from this window is running are ignored;
            // the error and cancel handlers have no such guard.
            if (!actualizando)
                return;

            // The log line uses the type and version kept from the loaded file, not values
            // reported by the module.
            ActualizarInformacion(res.GetString("ActualizacionFW_UltimoFWActualizado", culture) + " FW" + tipoFW.ToString() + ": " +
                                  versionPrincipal.ToString("D2") + "." + versionSecundaria.ToString("D3") + Environment.NewLine);
            // FinActualizacion must come before Close. It sets actualizando to false, so
            // FormClosing does not raise a cancel for an update that has already finished.
            FinActualizacion();

            if (ResetearMCU)
            {
                // For an MCU or LPU, FormPrincipal is asked to disconnect before this window
                // closes itself.
                if (ForzarDesconexionEvent != null)
                    ForzarDesconexionEvent();
                Close();
            }
        }

        private void FormPrincipal_FirmwareUpdateErrorEvent()
        {
            System.Globalization.CultureInfo culture = Application.CurrentCulture;
            System.Resources.ResourceManager res = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetExecutingAssembly());

            // Always logs and returns to idle, whatever the state of actualizando.
            ActualizarInformacion(res.GetString("ActualizacionFW_FinActualizacionFW", culture) + Environment.NewLine);
            FinActualizacion();
        }

        private void FormPrincipal_CancelarFirmwareUpdateEvent()
        {
            System.Globalization.CultureInfo culture = Application.CurrentCulture;
            System.Resources.ResourceManager res = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetExecutingAssembly());

            // Reached after a cancel requested from the Cancelar button or from closing the
            // window.
            ActualizarInformacion(res.GetString("InfoUpdateFWCancelado", culture) + Environment.NewLine);
            FinActualizacion();
        }

        /// <summary>
        /// Módulo actualizado: su fila se pinta en verde y muestra la versión nueva.
        /// </summary>
        private void FormPrincipal_FirmwareUpdateModuleChangedEvent(byte bastidor, byte posicion)
        {
            System.Globalization.CultureInfo culture = Application.CurrentCulture;
            System.Resources.ResourceManager res = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetExecutingAssembly());

            // The address in the message uses the same "frame.position" form as the grid.
            ActualizarInformacion(String.Format(res.GetString("InfoSeguimientoFinOK", culture), bastidor.ToString() + "." + posicion.ToString()) + Environment.NewLine);

            DataGridViewRow fila = BuscarFila(bastidor, posicion);
            if (fila != null)
            {
                // Refreshing reads the module's Cfg again, so the grid shows whatever version the
                // module now holds.
                RefrescarFila(fila);
                fila.DefaultCellStyle.BackColor = Color.LightGreen;
            }
        }

        /// <summary>
        /// Error en un módulo: su fila se pinta en rojo; la actualización sigue con los demás.
        /// </summary>
        private void FormPrincipal_FirmwareUpdateModuleErrorEvent(byte bastidor, byte posicion)
        {
            System.Globalization.CultureInfo culture = Application.CurrentCulture;
            System.Resources.ResourceManager res = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetExecutingAssembly());

            ActualizarInformacion(String.Format(res.GetString("InfoSeguimientoFinError", culture), bastidor.ToString() + "." + posicion.ToString()) + Environment.NewLine);

            DataGridViewRow fila = BuscarFila(bastidor, posicion);
            // Only the colour changes; the version cells keep their earlier values.
            if (fila != null)
                fila.DefaultCellStyle.BackColor = Color.LightCoral;
        }

        /// <summary>
        /// The single way back to idle: the end, error and cancel handlers all pass through here.
        /// </summary>
        private void FinActualizacion()
        {
            actualizando = false;
            ActivarControles();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Añade el texto tal cual al registro (FormPrincipal manda líneas completas y puntos de
        /// seguimiento).
        /// </summary>
        public void ActualizarInformacion(string str)
        {
            // Invoke is synchronous, so a worker thread calling this waits until the text has been
            // appended on the UI thread.
            if (tbInfo.InvokeRequired)
            {
                this.Invoke(new Action<string>(ActualizarInformacion), str);
            }
            else
            {
                // AppendText adds no line break; callers add Environment.NewLine when they want
                // one.
                tbInfo.AppendText(str);
            }
        }

        public void ActualizarInformacionStatus(string str)
        {
            if (lbStatus.InvokeRequired)
            {
                // The same marshalling as ActualizarInformacion: the call re-enters itself on the
                // UI thread.
                this.Invoke(new Action<string>(ActualizarInformacionStatus), str);
            }
            else
            {
                lbStatus.Text = str;
            }
        }

        public void ActualizarProgressBar(int minimo, int maximo, int valor)
        {
            if (progressBar1.InvokeRequired)
            {
                this.Invoke(new Action<int, int, int>(ActualizarProgressBar), minimo, maximo, valor);
            }
            else
            {
                progressBar1.Minimum = minimo;
                progressBar1.Maximum = maximo;
                // The value is clamped after the limits are set, so it never lands outside them.
                // With limits 0 and 100, a value of 130 shows 100 and a value of -5 shows 0.
                progressBar1.Value = Math.Max(minimo, Math.Min(maximo, valor));
            }
        }
        #endregion

        private void FormActualizacionFirmware_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cerrar la ventana en mitad de la actualización la cancela.
            if (actualizando && CancelarUpdateEvent != null)
                CancelarUpdateEvent();
        }

        private void FormActualizacionFirmware_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unsubscribing with new delegate instances works because delegates compare equal by
            // target and method. Without this, the static events would keep calling into a
            // disposed form.
            FormPrincipal.FirmwareUpdateChangedEvent -= new Action(FormPrincipal_FirmwareUpdateChangedEvent);
            FormPrincipal.FirmwareUpdateErrorEvent -= new Action(FormPrincipal_FirmwareUpdateErrorEvent);
            FormPrincipal.CancelarFirmwareUpdateEvent -= new Action(FormPrincipal_CancelarFirmwareUpdateEvent);
            FormPrincipal.FirmwareUpdateModuleChangedEvent -= new FormPrincipal.FirmwareUpdateModuleChangedDelegate(FormPrincipal_FirmwareUpdateModuleChangedEvent);
            FormPrincipal.FirmwareUpdateModuleErrorEvent -= new FormPrincipal.FirmwareUpdateModuleChangedDelegate(FormPrincipal_FirmwareUpdateModuleErrorEvent);
            // The static flag in FormPrincipal is cleared on every close, whether or not an update
            // ran.
            FormPrincipal.actualizacionFWActivo = false;
        }
    }
}
