/*
 * Handles the main window's menu items, toolbar buttons, status-bar timers and tree-view
 * selection, and drives connecting to and disconnecting from the programmer through the static
 * SerialManager. A connect request reads the connection option from settings. For USB on Windows
 * 10 or later it first settles a COM port, then conectar maps the option to a SerialManager
 * connection type and awaits the connection. The remote option goes through FormConectar, whose
 * login event opens the cloud link. Actions that clash with device monitoring set a pending flag
 * and call desactivarMonitorizacion first. Wait messages and the memorize/restore dialog are
 * queued to the thread pool, and the dialog is marshalled back to the UI thread with Invoke.
 */
#pragma warning disable 1591

namespace VisualizadorCabecera
{
	#region Using Directives

	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Diagnostics;
	using System.Drawing;
	using System.Management;
	using System.Reflection;
	using System.Resources;
	using System.Text;
	using System.Threading;
	using System.Windows.Forms;
    using System.Linq;

	using CabeceraClases;
    using CabeceraUserControls;
	using CabeceraUserControls.Utils;
    using QuanoLix;
    using static QuanoLix.Constants;


    using Microsoft.Win32;
    using System.Threading.Tasks;
    using System.Collections.Concurrent;

	#endregion

	public partial class FormPrincipal : Form
	{
        #region Menús

        private void guardarTramasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Flips the flag instead of reading the menu item's Checked state, so the two agree
            // only while every click toggles both together.
            saveDataFrames = !saveDataFrames;
        }

        /// <summary>
        /// Only switching LCN checking on does any work: it passes the flag to the device control,
        /// then starts checking on the thread pool or reads section 21 data from a live connection.
        /// </summary>
        private void chequearLCNsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chequearLCNs = chequearLCNsToolStripMenuItem.Checked;
            // Switching the option off only records the new value and leaves the device control's
            // CheckLcns as it was.
            if (!chequearLCNs)
                return;

            if (ucEquipo1 != null)
                ucEquipo1.CheckLcns = chequearLCNs;

            // When SID checking is already on, the initial LCN check runs on a thread-pool worker.
            // Otherwise section 21 is read here, but only while the connection is active.
            if (chequearIdEditables)
            {
                ThreadPool.QueueUserWorkItem(chequeoInicialLCNs, null);
            }
            else if (chequearLCNs && SerialManager.EstadoConexion == ESTADOCONEXION.ESTADO_CONEXION_ACTIVADA)
            {
                // hayLecturas21 is read right after this call and decides whether there is
                // anything to read.
                chequearLecturasSeccion21();
                if (hayLecturas21)
                {
                    // The wait message is queued rather than shown inline, so this handler goes
                    // straight on to lecturaSeccion21 without blocking on the message.
                    ThreadPool.QueueUserWorkItem(mostrarMensajeEspera, "Principal_LeyendoDatos");
                    lecturaSeccion21();
                }
            }
        }

        /// <summary>
        /// Mirrors the LCN handler with the roles swapped: it acts only when SID checking is
        /// switched on.
        /// </summary>
        private void chequearSIDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chequearIdEditables = chequearSIDToolStripMenuItem.Checked;
            if (!chequearIdEditables)
                return;

            if (ucEquipo1 != null)
                ucEquipo1.CheckIdEdits = chequearIdEditables;

            // When LCN checking is already on, the initial SID check runs on a thread-pool worker
            // instead of the direct section 21 read.
            if (chequearLCNs)
            {
                ThreadPool.QueueUserWorkItem(chequeoInicialSIDs, null);
            }
            else if (chequearIdEditables && SerialManager.EstadoConexion == ESTADOCONEXION.ESTADO_CONEXION_ACTIVADA)
            {
                chequearLecturasSeccion21();
                if (hayLecturas21)
                {
                    ThreadPool.QueueUserWorkItem(mostrarMensajeEspera, "Principal_LeyendoDatos");
                    lecturaSeccion21();
                }
            }
        }

        private void memorizarInstalaciónToolStripMenuItem_Click(object sender, EventArgs e)
        {
            memorizarInstalacion();
        }

        private void recuperarDatosInicialesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            restaurarInstalacion();
        }

        private void acercaDeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The previous About window is disposed before a new one replaces it, so the field
            // holds at most one live instance.
            if (formAcercaDe != null)
                formAcercaDe.Dispose();
            formAcercaDe = new FormAcercaDe();
            formAcercaDe.ShowDialog();
        }

        /// <summary>
        /// Abre el manual en el idioma actual, o en inglés si no existe
        /// </summary>
        private void abrirManualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Keeps only the language part of the culture name, in upper case; for example "es-ES"
            // gives "ES" and so "...Manual_ES.pdf".
            var idioma = Application.CurrentCulture.Name.Split('-')[0].ToUpper();
            var manual = Application.StartupPath + "\\Manual\\8000 series Programming Manual_" + idioma + ".pdf";
            try
            {
                // Process.Start on a document path opens it with its associated viewer. If that
                // throws, for example because no manual exists in this language, the English
                // manual is tried instead.
                Process.Start(manual);
            }
            catch
            {
                manual = Application.StartupPath + "\\Manual\\8000 series Programming Manual_EN.pdf";
                // The English fallback is not inside a try, so a failure here propagates out of
                // the click handler.
                Process.Start(manual);
            }
        }

        private void asignacionAutomaticaDeCanalesDeSalidaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Any earlier assignment window is disposed first, even when the repeated-address
            // check below stops a new one from opening.
            if (outputChannelsAutomaticAssignmentWindow != null)
                outputChannelsAutomaticAssignmentWindow.Dispose();

            // Automatic assignment is refused while any two modules share an address, and the user
            // is asked to change the switch instead.
            if (chequearDireccionesRepetidas().Count > 0)
            {
                MessageBoxHelper.Show("Principal_CambiarConmutador", "Principal_DirecciónRepetida", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                outputChannelsAutomaticAssignmentWindow = new FormAsignacionAutomaticaCanalesSalida();
                outputChannelsAutomaticAssignmentWindow.ListaEquipos = ModuleList;
                // The window's channel-programming event goes to this form's handler, which works
                // on the same ModuleList passed in above.
                outputChannelsAutomaticAssignmentWindow.ProgramacionCanalDeSalidaEvent += formAsignacionAutomaticaCanalesSalida_ProgramacionCanalDeSalidaEvent;
                outputChannelsAutomaticAssignmentWindow.ShowDialog();
            }
        }

        #endregion

		/// <summary>
		/// Conexión con el programador
		/// </summary>
		private void tsbtConectar_Click(object sender, EventArgs e)
        {
            // An installation opened without a connection is closed before a real connection is
            // attempted.
            if (workingWithoutConnection)
                cerrarInstalación();

            // The option constants come from QuanoLix.Constants through the static using. A value
            // that matches no case does nothing.
            switch (Properties.Settings.Default.OpcionDeConexion)
            {
                case LocalUsbConnectionOption:
                    // The COM port is chosen here only on Windows 10 or later. On older systems
                    // conectar is called without choosing a port.
                    SerialManager.TrabajandoEnWindows10OSuperior = IsWindows10OrAboveRunging();
                    if (SerialManager.TrabajandoEnWindows10OSuperior)
                    {
                        var acceptado = false;
                        do
                        {
                            List<string> ports = new List<string>();
                            // Ports are listed on a separate thread that is joined at once, so the
                            // UI thread waits for the list; the lambda fills the captured ports
                            // variable.
                            Thread thread = new Thread(
                                () => {
                                    ports = GetAvailableComPorts();
                                }
                            );
                            thread.Start();
                            thread.Join();

                            // One port is taken without asking. Several ports open a selection
                            // dialog. With none, the user is asked whether to retry: Yes loops
                            // back to list ports again, No leaves without connecting.
                            if (ports.Count == 1)
                            {
                                SerialManager.PuertoComSeleccionado = ports[0];
                                acceptado = true;
                            }
                            else if (ports.Count > 1)
                            {
                                formSeleccionarPuertoCom = new FormSeleccionarPuertoCom();
                                formSeleccionarPuertoCom.ComPorts = ports;
                                formSeleccionarPuertoCom.ShowDialog();
                                // Whatever the dialog leaves in SelectedComPort is used, and the
                                // loop ends however the dialog was closed.
                                SerialManager.PuertoComSeleccionado = formSeleccionarPuertoCom.SelectedComPort;
                                acceptado = true;
                            }
                            else
                            {
                                var opcionSeleccionada = MessageBoxHelper.Show("SerialManager_PreguntaConexionMCU", "SerialManager_ConexionMCU", MessageBoxButtons.YesNo);
                                if (opcionSeleccionada == DialogResult.No)
                                    return;
                            }
                        } while (!acceptado);

                    }

             		// conectar is async void, so this call returns at its first await and the
             		// switch breaks before the connection outcome is known.
             		conectar();
                    break;
                case LocalLanConnectionOption:
                    // The LAN connection uses the local IP stored in settings, which is set before
                    // conectar so SerialManager.Conectar can use it.
                    SerialManager.IPRemota = Properties.Settings.Default.IpLanLocal;
                    conectar();
                    break;
                case RemoteConnectionOption:
                   
                    // The connect form is created once and reused. Handlers are attached only at
                    // creation, so reopening it does not subscribe them twice.
                    if (formConectar == null)
                    {
                        formConectar = new FormConectar();
                        formConectar.UserLoggedIn += formConectar_UserLoggedIn;

                        formConectar.InstallationSelected += FormConectarInstallationSelected;
                    }

                    // The language is refreshed on every opening, so a culture change since the
                    // last opening is reflected.
                    formConectar.InicializarIdioma();
                    formConectar.ShowDialog();
                    break;
            }
        }

	    private async Task formConectar_UserLoggedIn(object sender, UserLoggedInToCloudEventArgs e)
	    {
	        // The user menu shows the full name as soon as login succeeds, before the cloud link
	        // is known to work.
	        usuarioToolStripMenuItem.Text = e.FullName;
	        usuarioToolStripMenuItem.Visible = true;
	        SerialManager.IPCloud = Properties.Settings.Default.IpCloud;
	        // The await runs on the UI thread's context, so the code after it can touch controls
	        // directly.
	        var conectado = await SerialManager.ConectarAlCloud();
	        if (conectado)
	            SerialManager.SendUserNameToCloud(e.UserName, e.PasswordHash);
            else
	        {
	            var culture = Application.CurrentCulture;
	            var resources = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());

	            // The error text is built from two localized resource strings, which are passed
	            // together as the message state.
	            var mensaje = new List<string>()
	            {
	                resources.GetString("ConexionCloud_NoSePuedeConectarNube", culture), 
	                resources.GetString("ConexionCloud_ServidorNoResponde", culture) 
                };
                // The error is shown through the thread pool, like the wait messages, so this
                // handler finishes without waiting for it.
                ThreadPool.QueueUserWorkItem(mostrarMensajeError, mensaje);
	        }
	       
	    }

	    private void FormConectarInstallationSelected(object sender, string e)
	    {
	        // The installation identifier chosen in the connect form is sent to the cloud as the
	        // IMEI.
	        SerialManager.SendImeiToCloud(e);
	    }

	    /// <summary>
	    /// Cerrar sesión: se olvida el usuario de la nube, se oculta el menú Usuario y se cierra la conexión.
	    /// </summary>
	    private void cerrarSesiónToolStripMenuItem_Click(object sender, EventArgs e)
	    {
	        // The null-conditional call skips LogOut when the connect form was never created.
	        formConectar?.LogOut();
	        usuarioToolStripMenuItem.Visible = false;
	        // An active connection goes through the normal disconnect flow, including the
	        // unsaved-changes prompt. An inactive cloud link is forced closed instead.
	        if (SerialManager.EstadoConexion == ESTADOCONEXION.ESTADO_CONEXION_ACTIVADA)
	            tsbtDesconectar_Click(sender, e);
	        else if (SerialManager.TipoConexion == SerialManager.TiposConexion.Cloud)
	            SerialManager.ForzarDesconexion();
	    }

	    private async void conectar()
	    {
	        // Nothing is done while communications are busy, so a second click during a connection
	        // attempt is ignored.
	        if (SerialManager.EstadoComunicaciones == SerialManager.OpcionesEstadoComunicaciones.OCUPADO)
	            return;

            ucTreeView1.Nodes.Clear();
            ucPanel1.ShowEmptyPanel();

            // Local is the default and is kept when the setting matches none of the three options.
            var tipoConexion = SerialManager.TiposConexion.Local;
	        switch (Properties.Settings.Default.OpcionDeConexion)
	        {
	            case LocalUsbConnectionOption:
	                tipoConexion = SerialManager.TiposConexion.Local;
	                break;
	            case LocalLanConnectionOption:
	                tipoConexion = SerialManager.TiposConexion.Remota;
	                break;
	            case RemoteConnectionOption:
	                tipoConexion = SerialManager.TiposConexion.Cloud;
	                break;
	        }

	        // A true result means the request was accepted; the wait message then covers the time
	        // until the link is established.
	        var respuesta = await SerialManager.Conectar(tipoConexion);
            if (respuesta)
            {
                ThreadPool.QueueUserWorkItem(mostrarMensajeEspera, "Principal_EstableciendoConexion");
            }
	    }

		/// <summary>
		/// Desconexión con el programador
		/// </summary>
		private void tsbtDesconectar_Click(object sender, EventArgs e)
		{
            // Set first so the disconnect counts as waiting even while the prompt below is open.
            // Only Cancel clears it again.
            pendienteEsperaParaDesconectar = true;

            // Monitoring is stopped before the user is asked anything, so it stays stopped even
            // when the user cancels.
            desactivarMonitorizacion();

            // The installation counts as modified when the headend or at least one module has been
            // programmed.
            if (isHeadendProgrammed || programmedModules.Count > 0)
		    {
                var resultado = MessageBoxHelper.Show(this, "Principal_InstalacionModificada", "General_Atencion", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);

		        // Yes saves first and marks the disconnect as pending. No disconnects at once.
		        // Cancel keeps the connection.
		        if (resultado == DialogResult.Yes)
		        {
		            pendienteDesconectar = true;
                    memorizarInstalacion();
                }
                else if (resultado == DialogResult.Cancel)
                    pendienteEsperaParaDesconectar = false;
                else if (resultado == DialogResult.No)
                    desconectar();
            }
		    else
		    {
                Debug.WriteLine("$$ $$ DESCONECTAR $$ $$");
                desconectar();
            }
		}

	    private void desconectar()
	    {
            // While communications are busy this returns without disconnecting, and only a debug
            // line records it.
            if (SerialManager.EstadoComunicaciones == SerialManager.OpcionesEstadoComunicaciones.OCUPADO)
            {
                Debug.WriteLine("Comunicaciones ocupadas");
                return;
            }
 
            ucTreeView1.Nodes.Clear();
            ucPanel1.ShowEmptyPanel();
 
            // Set before SerialManager.Desconectar so the disconnect can be told apart from a lost
            // link.
            desconexionManual = true;

		    SerialManager.Desconectar();
        }

		/// <summary>
		/// Botón Refrescar
		/// </summary>
		private void tsbtRefrescar_Click(object sender, EventArgs e)
		{

            Debug.WriteLine("Botón Refrescar");
		    // When a module is being monitored, the refresh is marked pending and monitoring is
		    // stopped before refrescar runs.
		    if (monitorizacionEquipoActiva)
		    {
		        pendienteRefrescar = true;
		        desactivarMonitorizacion();
            }
            // This 100 ms pause runs on the UI thread and blocks the window for that time.
            Thread.Sleep(100);
            refrescar();
		}

	    public void Refrescar()
	    {
	        // The public entry shows a notice that a refresh follows an update, then refreshes in
	        // the same way as the button.
	        MessageBoxHelper.Show("Principal_RefrescoDespuesDeUpdate", "General_Atencion", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
	        refrescar();
	    }

	    private void refrescar()
	    {
	        Debug.WriteLine("Refrescar");
	        // A busy link makes the refresh a no-op, but the pending flag below is left unchanged
	        // in that case.
	        if (SerialManager.EstadoComunicaciones == SerialManager.OpcionesEstadoComunicaciones.OCUPADO)
	        {
	            Debug.WriteLine("Comunicaciones ocupadas");
	            return;
	        }
	        var culture = Application.CurrentCulture;
	        var resources = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetEntryAssembly());
	        // Cleared here so that a refresh started from the button and one started after
	        // monitoring stops are not both run.
	        pendienteRefrescar = false;

	        if (SerialManager.EstadoConexion == ESTADOCONEXION.ESTADO_CONEXION_ACTIVADA)
	        {
	            // The tree, panel, device control and info box are emptied before the refresh so
	            // no stale module data stays visible.
	            ucTreeView1.Nodes.Clear();
	            ucPanel1.ShowEmptyPanel();
	            if (ucEquipo1 != null)
	            {
	                ucEquipo1.Visible = false;
	                tbInfo.Text = "";
	            }
	            // actualizarDatos is turned off before SerialManager is asked to rebuild the
	            // headend view.
	            actualizarDatos = false;
	            SerialManager.OnRefrescarVisionCabecera();
	            ThreadPool.QueueUserWorkItem(mostrarMensajeEspera, "Principal_RefrescandoDatos");
	        }
	        else
	            MessageBoxHelper.Show("General_PrimeroConectarYPresentar");
	    }

        private void tsbtMemorizarInstalacion_Click(object sender, EventArgs e)
        {
            // If monitoring is on, the save is marked pending and monitoring is stopped.
            if (monitorizacionEquipoActiva)
            {
                pendienteMemorizarInstalacion = true;
                desactivarMonitorizacion();
            }
            // While a UI status reply is still awaited, the save is not started here and only the
            // pending flag records it.
            if (!pendienteRecibirUIStatus)
            {
                memorizarInstalacion();
            }
        }

        private void memorizarInstalacion()
        {
            pendienteMemorizarInstalacion = false;
            // The state sent to the dialog is {mode, count}. For example, 3 programmed modules
            // plus a programmed headend give {Memorizar, 4}.
            var stateInfo = new int[2];
            stateInfo[0] = (int)FormMemorizarRecuperarInstalacion.MemorizarRecuperar.Memorizar;
            stateInfo[1] = programmedModules.Count;
            if (isHeadendProgrammed)
                stateInfo[1]++;
            // Queued to the thread pool; mostrarFormMemorizarRestaurarInstalacion moves back to
            // the UI thread by itself.
            ThreadPool.QueueUserWorkItem(mostrarFormMemorizarRestaurarInstalacion, stateInfo);
        }
 
		private void tsbtRestaurarInstalacion_Click(object sender, EventArgs e)
		{
            // Same pending-flag handling as the save button, for a restore.
            if (monitorizacionEquipoActiva)
            {
                pendienteRestaurarInstalacion = true;
                desactivarMonitorizacion();
            }
            if (!pendienteRecibirUIStatus)
            {
                restaurarInstalacion();
            }
		}

        private void restaurarInstalacion()
        {
            Debug.WriteLine("$$ Número de equipos: " + programmedModules.Count + " $$");
            pendienteRestaurarInstalacion = false;
            var stateInfo = new int[2];
            // Same {mode, count} layout as the save, with the Recuperar mode and the headend
            // counted as one extra item.
            stateInfo[0] = (int)FormMemorizarRecuperarInstalacion.MemorizarRecuperar.Recuperar;
            stateInfo[1] = programmedModules.Count;
            if (isHeadendProgrammed)
                stateInfo[1]++;
            ThreadPool.QueueUserWorkItem(mostrarFormMemorizarRestaurarInstalacion, stateInfo);
        }

        private void mostrarFormMemorizarRestaurarInstalacion(object stateInfo)
        {
            // Called from a thread-pool worker, the method re-invokes itself on the UI thread with
            // Invoke. The worker stays blocked until the dialog below closes.
            if (InvokeRequired)
            {
                Invoke(new WaitCallback(mostrarFormMemorizarRestaurarInstalacion), new object[] { stateInfo });
                return;
            }
            // The state must be the two-item int array built by memorizarInstalacion or
            // restaurarInstalacion; any other object fails this cast.
            var state = (int[])stateInfo;
            var resultado = (FormMemorizarRecuperarInstalacion.MemorizarRecuperar)state[0];

            // A previous dialog is disposed before the new one is built and its four events are
            // wired.
            if (formMemorizarRecuperarInstalacion != null)
                formMemorizarRecuperarInstalacion.Dispose();
            formMemorizarRecuperarInstalacion = new FormMemorizarRecuperarInstalacion(resultado, state[1]);
            formMemorizarRecuperarInstalacion.MemorizarEquiposEvent += formMemorizarRecuperarInstalacion_MemorizarEquiposEvent;
            formMemorizarRecuperarInstalacion.RecuperarEquiposEvent += formMemorizarRecuperarInstalacion_RecuperarEquiposEvent;
            formMemorizarRecuperarInstalacion.ActualizarCanalesDeSalidaEvent += formMemorizarRecuperarInstalacion_ActualizarCanalesDeSalidaEvent;
            formMemorizarRecuperarInstalacion.FormClosed += formMemorizarRecuperarInstalacion_FormClosed;

            // The active flag is raised before the modal dialog opens.
            memorizacionRecuperacionActiva = true;
            // Output-channel list changes are passed on only when there is more than one module;
            // with zero or one module ActualizarS11 is always false.
            if (ModuleList.Count > 1)
                formMemorizarRecuperarInstalacion.ActualizarS11 = cambioEnListaDeCanales;
            else
                formMemorizarRecuperarInstalacion.ActualizarS11 = false;
            // Modal on the UI thread; the code after this call runs only once the dialog is
            // closed.
            formMemorizarRecuperarInstalacion.ShowDialog();
        }        // end mostrarFormMemorizarRestaurarInstalacion()

		// Muestra la hora actual en la barra de estado
		private void Timer_lbStatusStripTime_Tick(object sender, EventArgs e)
		{
            // Uses the current culture's short time format.
            toolStripStatusLabelTime.Text = DateTime.Now.ToShortTimeString();
        }

		private void timerSegundero_Tick(object sender, EventArgs e)
		{
			// Adds one per tick, so it counts seconds only if the timer fires once per second.
			elapsedSeconds += 1;
		}
        #region Selección de equipos y canales de salida

        /// <summary>
        /// Control del tree view
        /// </summary>
        private void ucTreeView1_MouseMove(object sender, MouseEventArgs e)
        {
            // The hand cursor is shown only when the pointer is inside the node's own bounds, not
            // just anywhere on its row.
            TreeNode node = ucTreeView1.HitTest(e.Location).Node;
            if (node == null)
                Cursor = Cursors.Arrow;
            else if (node.Bounds.Contains(e.Location))
                ucTreeView1.Cursor = Cursors.Hand;
            else
                ucTreeView1.Cursor = Cursors.Arrow;

        }

        /// <summary>
        /// Control de la selección de nodo del tree view
        /// </summary>
        private void ucTreeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            Console.WriteLine("FormPrincipal.ucTreeView1_NodeMouseClick()");
            if (e.Button == MouseButtons.Left)
            {
                // A left click on the selected module node, while connected, re-reads all of its
                // sections when the device control is hidden.
                if (!workingWithoutConnection && ((ucTreeNode)e.Node).NodeType == TreeNodeTypes.Module && (ucTreeNode)e.Node == ucTreeView1.SelectedNode)
                {
                    if (!ucEquipo1.Visible)
                    {
                        Console.WriteLine("\tLectura todas las secciones");
                        var node = (ucTreeNode)ucTreeView1.SelectedNode;
                        // Casting -1 sets every bit of the Sections flags mask, so every section
                        // is requested.
                        const Constants.Sections sections = unchecked((Constants.Sections)(-1)); // Mask AllSections
                        var frame = node.RealModuleBase.Cfg.FrameNumber;  //4
                        var position = node.RealModuleBase.Cfg.PositionNumber; //5
                        lecturaParametros(frame, position, sections, 2);
                    }
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                if (!workingWithoutConnection)
                {
                    // The right-clicked node is kept for the context-menu handlers. A menu is
                    // attached only when the clicked node is the selected one: module nodes get
                    // the module menu, the installation node gets the installation menu, and frame
                    // nodes get none.
                    nodoContextMenu = (ucTreeNode)e.Node;
                    if (ucTreeView1.SelectedNode == e.Node)
                    {
                        if (nodoContextMenu.NodeType == TreeNodeTypes.Module)
                            nodoContextMenu.ContextMenuStrip = contextMenuStripEquipo;
                        else if (nodoContextMenu.NodeType == TreeNodeTypes.Installation)
                            nodoContextMenu.ContextMenuStrip = contextMenuStripInstalacion;
                    }
                }
            }
        }

        /// <summary>
        /// Control de la selección de nodo del tree view
        /// </summary>
        private void ucTreeView1_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            Console.WriteLine("FormPrincipal.ucTreeView1_BeforeSelect()");
            // Nodes whose name contains "Locked" can never be selected.
            if (((ucTreeNode)e.Node).Name.Contains("Locked"))
            {
                e.Cancel = true;
            }
            else if (((ucTreeNode)e.Node).ForeColor == Color.Red && ((ucTreeNode)e.Node).ImageIndex != 6)
            {
                if (formAvisoConmutador != null)
                    formAvisoConmutador.Dispose();
                formAvisoConmutador = new FormAvisoConmutador();
                formAvisoConmutador.ShowDialog();
                e.Cancel = true;
            }
            else if (monitorizacionEquipoActiva)
            {
                Console.WriteLine("\tFormPrincipal.monitorizacionEquipoActiva == True");
                // Selecting another node ends monitoring: the flag is cleared and the device
                // control hidden before the pre-selection work runs.
                monitorizacionEquipoActiva = false;
                Console.WriteLine("\tFormPrincipal.monitorizacionEquipoActiva = False");
                ucEquipo1.Visible = false;
                previoSeleccionNodo(e);
            }
            else
            {
                Console.WriteLine("\tFormPrincipal.monitorizacionEquipoActiva = False");
                // Without monitoring, selection is cancelled while communications are busy, so no
                // new read overlaps one in progress.
                if (SerialManager.EstadoComunicaciones == SerialManager.OpcionesEstadoComunicaciones.OCUPADO)
                {
                    e.Cancel = true;
                    return;
                }

                previoSeleccionNodo(e);


            }
        }

        /// <summary>
        /// Control de la selección de nodo del tree view
        /// </summary>
        private void ucTreeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Console.WriteLine("FormPrincipal.ucTreeView1_AfterSelect()");
            var node = (ucTreeNode)ucTreeView1.SelectedNode;
            Console.WriteLine("\tSelectedNode: " + node.Text);
            switch (node.NodeType)
            {
                case TreeNodeTypes.Module:
                    // Without a connection, the module shown is a virtual one built from the
                    // node's real module base. It is marked programmed when its frame and position
                    // appear in programmedModules.
                    if (workingWithoutConnection)
                    {
                        ucEquipo1.Visible = false;
                        node.Module = EquipoVirtual.ObtenerEquipoVirtual(node.RealModuleBase);

                        ucEquipo1.StandardCheck = Headend.ConfiguracionCabecera.StandardAnalogico.StandardCheck;
                        ucEquipo1.Initialize(node.Module, ModuleList, Headend.ConfiguracionCabecera.Datos.ChannelCheck);
                        ucEquipo1.IsProgrammed = programmedModules.Contains(new Address(node.Module.cfg.Frame, node.Module.cfg.Position));

                        ucEquipo1.Visible = true;
                        ucEquipo1.BringToFront();
                    }
                    else
                    {
                        tbInfo.Text = "";
                        // If monitoring is still winding down and a UI status is awaited, the new
                        // address is stored and stopping from the tree is flagged instead of
                        // reading now.
                        if (monitorizacionEquipoActiva && pendienteRecibirUIStatus)
                        {
                            lastReadAddress = new Address(node.RealModuleBase.Cfg.FrameNumber, node.RealModuleBase.Cfg.PositionNumber);
                            pararMonitorizacionDesdeArbol = true;
                        }
                        else
                        {
                            const Constants.Sections section = unchecked((Constants.Sections)(-1)); // Mask AllSections
                            var frame = node.RealModuleBase.Cfg.FrameNumber;  //4
                            var position = node.RealModuleBase.Cfg.PositionNumber; //5
                            lecturaParametros(frame, position, section, 2);
                        }
                    }
                    // The status label reads frame.position followed by the module name; for
                    // example, frame 2, position 5 gives "2.5 " plus the name.
                    tslbEquipo.Text = node.RealModuleBase.Cfg.FrameNumber + "." + node.RealModuleBase.Cfg.PositionNumber + " " + node.RealModuleBase.Cfg.ModuleName;
                    ucPanel1.ShowModule(node.RealModuleBase.Cfg.PositionNumber, node.RealModuleBase.Cfg.FrameNumber);
                    break;
                case TreeNodeTypes.Frame:
                    tslbEquipo.Text = string.Empty;
                    ucEquipo1.Visible = false;
                    // The frame number is the second space-separated word of the node text; for
                    // example, "Frame 3" gives 3. Text without a numeric second word throws here.
                    ucPanel1.ShowFrame(Int32.Parse(node.Text.Split(' ')[1]));
                    break;
                case TreeNodeTypes.Installation:
                    tslbEquipo.Text = string.Empty;
                    ucEquipo1.Visible = false;
                    ucPanel1.ShowInstallation();
                    break;
            }

            // Menus are refreshed for every node type, then the selected node is expanded and the
            // tree takes focus back.
            DisplayMenus();

            ucTreeView1.SelectedNode.Expand();
            ucTreeView1.Focus();
        }
        #endregion
    }
}
#pragma warning restore 1591
