/*
 * Keeps the main form's menus, tree view and equipment panel in step with the connection state and
 * the user's selection. DisplayMenus enables menu items for one of three states: offline work,
 * connected with a selected tree node, or disconnected. Panel clicks are mapped to tree nodes by
 * frame and position number, and those nodes drive the equipment view. limpiarInterface returns
 * everything to the disconnected state, and ucEquipo1_ProgramarEquipo passes a module's
 * configuration on for programming. chequearLCNsEnTodosLosEquipos compares one module's LCNs
 * against every other output module in ModuleList; the DEBUG symbol defined here keeps this file's
 * Debug.WriteLine calls in every build.
 */
#define DEBUG
using QuanoLix;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using CabeceraUserControls;
using CabeceraClases;
using System.Drawing;
using System.Diagnostics;
using System.Reflection;
using System.Globalization;
using System.Resources;
using QuanoLix.Sections;
using VisualizadorCabecera.Utils;
using System.Management;

namespace VisualizadorCabecera
{
    public partial class FormPrincipal : Form
    {
        /// <summary>
        /// Sets the Enabled flag of each menu item from the current state. The offline flag takes
        /// priority over the serial connection state. In the connected branch the outcome also
        /// depends on the type of the selected tree node. That branch never assigns canalesDeSalida
        /// or tablasNIT directly.
        /// </summary>
        private void DisplayMenus()
        {
            // Offline mode: closing the installation, editing, the connection choices, monitoring
            // and report generation stay available. Opening, saving, copy/paste, import, the
            // checks and the configuration menus are disabled.
            if (workingWithoutConnection)
            {
                abrirInstalaciónToolStripMenuItem.Enabled = false;
                cerrarInstalaciónToolStripMenuItem.Enabled = true;
                guardarInstalaciónBásicaToolStripMenuItem.Enabled = false;
                guardarInstalaciónCompletaToolStripMenuItem.Enabled = false;
                ediciónToolStripMenuItem.Enabled = true;
                copiarModuloToolStripMenuItem.Enabled = false;
                pegarModuloToolStripMenuItem.Enabled = false;
                guardarMóduloToolStripMenuItem.Enabled = false;
                importarMóduloToolStripMenuItem.Enabled = false;
                importarInstalaciónToolStripMenuItem.Enabled = false;
                chequearLCNsToolStripMenuItem.Enabled = false;
                chequearSIDToolStripMenuItem.Enabled = false;
                localUSBToolStripMenuItem.Enabled = true;
                localLANToolStripMenuItem.Enabled = true;
                remotaToolStripMenuItem.Enabled = true;
                instalaciónToolStripMenuItem.Enabled = true;
                datosDeLaInstalaciónToolStripMenuItem.Enabled = false;
                canalesDeSalidaToolStripMenuItem.Enabled = false;
                tablasNITToolStripMenuItem.Enabled = false;
                actualizaciónDelFirmwareToolStripMenuItem.Enabled = false;
                configuraciónRemotaToolStripMenuItem.Enabled = false;
                asignacionAutomaticaDeCanalesDeSalidaToolStripMenuItem.Enabled = false;
                nivelDeSalidaEqOLToolStripMenuItem.Enabled = false;
                monitorizarToolStripMenuItem.Enabled = true;
                monitorizaciónToolStripMenuItem.Enabled = false;
                alarmasToolStripMenuItem.Enabled = false;
                logsToolStripMenuItem.Enabled = false;
                asignacionAutomaticaDeCanalesDeSalidaToolStripMenuItem.Enabled = false;
                generarInformeToolStripMenuItem.Enabled = true;
            }
            else
            {
                // Connected: the menu set depends on which kind of tree node is selected.
                if (SerialManager.EstadoConexion == ESTADOCONEXION.ESTADO_CONEXION_ACTIVADA)
                {
                    ucTreeNode nodo = (ucTreeNode)ucTreeView1.SelectedNode;

                    // With no selected node, nothing in this branch runs and every menu item keeps
                    // its previous Enabled value.
                    if (nodo != null)
                    {
                        switch (nodo.NodeType)
                        {
                            // Installation root: only this node type allows saving the
                            // installation (basic or complete) and importing an installation.
                            case TreeNodeTypes.Installation:
                                abrirInstalaciónToolStripMenuItem.Enabled = false;
                                cerrarInstalaciónToolStripMenuItem.Enabled = false;
                                guardarInstalaciónBásicaToolStripMenuItem.Enabled = true;
                                guardarInstalaciónCompletaToolStripMenuItem.Enabled = true;
                                ediciónToolStripMenuItem.Enabled = true;
                                copiarModuloToolStripMenuItem.Enabled = false;
                                pegarModuloToolStripMenuItem.Enabled = false;
                                guardarMóduloToolStripMenuItem.Enabled = false;
                                importarMóduloToolStripMenuItem.Enabled = false;
                                importarInstalaciónToolStripMenuItem.Enabled = true;
                                break;
                            // Frame node: only the Edit menu is enabled among the items set in
                            // this switch.
                            case TreeNodeTypes.Frame:
                                abrirInstalaciónToolStripMenuItem.Enabled = false;
                                cerrarInstalaciónToolStripMenuItem.Enabled = false;
                                guardarInstalaciónBásicaToolStripMenuItem.Enabled = false;
                                guardarInstalaciónCompletaToolStripMenuItem.Enabled = false;
                                ediciónToolStripMenuItem.Enabled = true;
                                copiarModuloToolStripMenuItem.Enabled = false;
                                pegarModuloToolStripMenuItem.Enabled = false;
                                guardarMóduloToolStripMenuItem.Enabled = false;
                                importarMóduloToolStripMenuItem.Enabled = false;
                                importarInstalaciónToolStripMenuItem.Enabled = false;

                                break;
                            // Module node: saving the module is always allowed. Copy, paste and
                            // import depend on the module type.
                            case TreeNodeTypes.Module:
                                abrirInstalaciónToolStripMenuItem.Enabled = false;
                                cerrarInstalaciónToolStripMenuItem.Enabled = false;
                                guardarInstalaciónBásicaToolStripMenuItem.Enabled = false;
                                guardarInstalaciónCompletaToolStripMenuItem.Enabled = false;
                                ediciónToolStripMenuItem.Enabled = true;
                                // Power supply and FM IRD modules can never be copied, pasted or
                                // imported. For any other type, paste is enabled only when
                                // copiedModuleType matches this module's type. For example, a
                                // copied QAM enables paste on a QAM node but not on a COFDM node.
                                if (nodo.RealModuleBase.Cfg.ModuleType == ModuleTypes.POWER_SUPPLY || nodo.RealModuleBase.Cfg.ModuleType == ModuleTypes.FM_IRD)
                                {
                                    copiarModuloToolStripMenuItem.Enabled = false;
                                    pegarModuloToolStripMenuItem.Enabled = false;
                                    importarMóduloToolStripMenuItem.Enabled = false;
                                }
                                else
                                {
                                    copiarModuloToolStripMenuItem.Enabled = true;
                                    if (copiedModuleType == nodo.RealModuleBase.Cfg.ModuleType)
                                        pegarModuloToolStripMenuItem.Enabled = true;
                                    else
                                        pegarModuloToolStripMenuItem.Enabled = false;

                                    importarMóduloToolStripMenuItem.Enabled = true;
                                }
                                guardarMóduloToolStripMenuItem.Enabled = true;
                                importarInstalaciónToolStripMenuItem.Enabled = false;

                                break;
                        }
                        // These items apply to every selected node type while connected. The three
                        // connection choices are disabled because a connection is already active.
                        chequearLCNsToolStripMenuItem.Enabled = true;
                        chequearSIDToolStripMenuItem.Enabled = true;
                        localUSBToolStripMenuItem.Enabled = false;
                        localLANToolStripMenuItem.Enabled = false;
                        remotaToolStripMenuItem.Enabled = false;
                        instalaciónToolStripMenuItem.Enabled = true;
                        datosDeLaInstalaciónToolStripMenuItem.Enabled = true;
                        // Remote configuration is offered only when the stored connection option
                        // is not the local USB one.
                        if (Properties.Settings.Default.OpcionDeConexion == LocalUsbConnectionOption)
                            configuraciónRemotaToolStripMenuItem.Enabled = false;
                        else
                            configuraciónRemotaToolStripMenuItem.Enabled = true;
                        // CheckOutputChannel and CheckStandard run between the direct assignments,
                        // so anything they set can be overwritten only by the assignments that
                        // follow them.
                        CheckOutputChannel();
                        nivelDeSalidaEqOLToolStripMenuItem.Enabled = true;
                        CheckStandard();
                        actualizaciónDelFirmwareToolStripMenuItem.Enabled = true;
                        monitorizaciónToolStripMenuItem.Enabled = true;
                        asignacionAutomaticaDeCanalesDeSalidaToolStripMenuItem.Enabled = true;
                        generarInformeToolStripMenuItem.Enabled = true;

                        // Monitoring and alarms depend on whether an MCU is present. Without one,
                        // only monitorizar is disabled, and alarms and logs keep whatever Enabled
                        // value they had before.
                        if (McuIsPresent)
                        {
                            monitorizarToolStripMenuItem.Enabled = true;
                            alarmasToolStripMenuItem.Enabled = true;
                            logsToolStripMenuItem.Enabled = false;
                        }
                        else
                        {
                            monitorizarToolStripMenuItem.Enabled = false;
                        }
                    }
                }
                else
                {
                    // Disconnected and not offline: opening an installation, the checks and the
                    // connection choices are enabled. Everything tied to a live or loaded headend
                    // is disabled, including report generation.
                    abrirInstalaciónToolStripMenuItem.Enabled = true;
                    cerrarInstalaciónToolStripMenuItem.Enabled = false;
                    guardarInstalaciónBásicaToolStripMenuItem.Enabled = false;
                    guardarInstalaciónCompletaToolStripMenuItem.Enabled = false;
                    ediciónToolStripMenuItem.Enabled = true;
                    copiarModuloToolStripMenuItem.Enabled = false;
                    pegarModuloToolStripMenuItem.Enabled = false;
                    guardarMóduloToolStripMenuItem.Enabled = false;
                    importarMóduloToolStripMenuItem.Enabled = false;
                    importarInstalaciónToolStripMenuItem.Enabled = false;
                    chequearLCNsToolStripMenuItem.Enabled = true;
                    chequearSIDToolStripMenuItem.Enabled = true;
                    localUSBToolStripMenuItem.Enabled = true;
                    localLANToolStripMenuItem.Enabled = true;
                    remotaToolStripMenuItem.Enabled = true;
                    instalaciónToolStripMenuItem.Enabled = true;
                    datosDeLaInstalaciónToolStripMenuItem.Enabled = false;
                    configuraciónRemotaToolStripMenuItem.Enabled = false;
                    canalesDeSalidaToolStripMenuItem.Enabled = false;
                    nivelDeSalidaEqOLToolStripMenuItem.Enabled = false;
                    tablasNITToolStripMenuItem.Enabled = false;
                    actualizaciónDelFirmwareToolStripMenuItem.Enabled = false;
                    monitorizarToolStripMenuItem.Enabled = true;
                    monitorizaciónToolStripMenuItem.Enabled = false;
                    alarmasToolStripMenuItem.Enabled = false;
                    logsToolStripMenuItem.Enabled = false;
                    asignacionAutomaticaDeCanalesDeSalidaToolStripMenuItem.Enabled = false;
                    generarInformeToolStripMenuItem.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Manejador del evento del user control panel por el cual se notifica que se ha pulsado 
        /// un equipo del interfaz.
        /// </summary>
        public void ucPanel_EquipoPulsado(int numeroEquipo, int numeroFrame)
        {
            // What a click means depends on what the panel is showing. The installation view
            // selects a frame, the frame view opens a module, and the module view ignores the
            // click.
            switch (ucPanel1.State)
            {
                case PanelStates.ShowingInstallation:
                    // Si el número de equipo es negativo es que se ha pulsado sobre el propio frame, si no es un equipo.
                    try
                    {
                        // A frame is about to be selected rather than a module, so copy and paste
                        // are switched off.
                        copiarModuloToolStripMenuItem.Enabled = false;
                        pegarModuloToolStripMenuItem.Enabled = false;
                        // Only numeroFrame is used here; the frame is looked up among the children
                        // of the root node Nodes[0]. Any exception, such as indexing an empty
                        // tree, is shown in a message box with its stack trace and also written to
                        // the trace log.
                        ucTreeView1.SelectedNode = (TreeNode)BuscarFrameEnNodoDeInstalación((ucTreeNode)ucTreeView1.Nodes[0], numeroFrame);
                    }
                    catch (Exception ex)
                    {
                        String msg = "Número de bastidor: " + numeroFrame.ToString();
                        MessageBox.Show(msg + Environment.NewLine + Environment.NewLine + "Mensaje: " + ex.Message + Environment.NewLine + Environment.NewLine + ex.StackTrace, FormAcercaDe.Version);
                        TraceLogger.SaveLog(String.Format("Exception en función ucPanel_EquipoPulsado(){0}{1}", Environment.NewLine, msg), ex);
                    }
                    break;
                case PanelStates.ShowingFrame:
                    // A negative equipment number means the frame itself was clicked, so the
                    // selection stays where it is.
                    if (numeroEquipo < 0) return;

                    // In this panel state the selected tree node is the frame, so the module is
                    // searched among that node's children by position number.
                    ucTreeNode nodoEquipo = BuscarEquipoEnNodoDeFrame((ucTreeNode)ucTreeView1.SelectedNode, numeroEquipo);

                    // Red nodes are not opened. If the node name contains "Locked", the click is
                    // silently ignored. Otherwise, any earlier FormAvisoConmutador is disposed and
                    // a new one is shown modally, and the method returns without expanding or
                    // focusing the tree.
                    if (nodoEquipo.ForeColor == Color.Red)
                    {
                        if (nodoEquipo.Name.Contains("Locked"))
                            return;
                        if (formAvisoConmutador != null)
                            formAvisoConmutador.Dispose();

                        formAvisoConmutador = new FormAvisoConmutador();
                        formAvisoConmutador.ShowDialog();
                        return;
                    }
                    else
                    {
                        if (numeroEquipo < 0) return;

                        // Applies the same copy/paste rule as DisplayMenus: never for power supply
                        // or FM IRD, and paste only when copiedModuleType matches.
                        if (nodoEquipo.RealModuleBase.Cfg.ModuleType == ModuleTypes.POWER_SUPPLY || nodoEquipo.RealModuleBase.Cfg.ModuleType == ModuleTypes.FM_IRD)
                        {
                            copiarModuloToolStripMenuItem.Enabled = false;
                            pegarModuloToolStripMenuItem.Enabled = false;
                        }
                        else
                        {
                            copiarModuloToolStripMenuItem.Enabled = true;
                            if (copiedModuleType == nodoEquipo.RealModuleBase.Cfg.ModuleType)
                                pegarModuloToolStripMenuItem.Enabled = true;
                            else
                                pegarModuloToolStripMenuItem.Enabled = false;
                        }
                        // Selecting the module node in the tree keeps the tree and the panel
                        // pointing at the same module.
                        ucTreeView1.SelectedNode = (TreeNode)nodoEquipo;
                        // Offline: there is no hardware, so an EquipoVirtual is built from the
                        // stored module data and handed straight to ucEquipo1. The control stays
                        // hidden while it is reinitialized, then it is shown and brought to the
                        // front.
                        if (workingWithoutConnection)
                        {
                            ucEquipo1.Visible = false;

                            /*
                             * Si no hay conexión se va a obtener el objeto virtual del modulo, y se van a obtener sus parámetros mínimamente 
                             * necesarios para poder mostrar la interface de equipo, despues, vamos a pasarle este objeto virtual al control
                             * de equipo por si ha habido cambios
                             */
                            nodoEquipo.Module = EquipoVirtual.ObtenerEquipoVirtual(nodoEquipo.RealModuleBase as ModuleBase);

                            // The status label reads frame.position followed by the name; frame 2,
                            // position 5 gives "2.5 " plus the module name.
                            tslbEquipo.Text = nodoEquipo.Module.cfg.Frame.ToString() + "." + nodoEquipo.Module.cfg.Position.ToString() + " " + nodoEquipo.Module.cfg.Name;
                            ucEquipo1.StandardCheck = Headend.ConfiguracionCabecera.StandardAnalogico.StandardCheck;
                            ucEquipo1.Initialize(nodoEquipo.Module, ModuleList, Headend.ConfiguracionCabecera.Datos.ChannelCheck);
                            // The programmed flag is a lookup of the (frame, position) pair in
                            // programmedModules. Both numbers are cast to byte to build the
                            // Address, so they are expected to stay within 0–255.
                            ucEquipo1.IsProgrammed = programmedModules.Contains(new Address((byte)numeroFrame, (byte)numeroEquipo));

                            ucEquipo1.Visible = true;
                            ucEquipo1.BringToFront();
                            
                        }
                        else
                        {
                            // Connected: the panel loads and shows the module itself from its
                            // frame and position.
                            ucPanel1.ShowModule(numeroEquipo, numeroFrame);
                        }
                    }
                    break;
                case PanelStates.ShowingModule:
                    // puede pasar aquí porque se ha pulsado dos veces en un equipo, no hacer nada
                    break;
            }

            // Runs for every case that did not return early, so the newly selected node is
            // expanded and the tree takes keyboard focus.
            ucTreeView1.SelectedNode.Expand();
            ucTreeView1.Focus();
        }

        /// <summary>
        /// Función que busca en un nodo es equipo concreto. Vendría a sustituir la función NodeByFrame(nodo,frame,equipo),
        /// dtto pero pasandole el nodo de equipo
        /// </summary>
        private ucTreeNode BuscarEquipoEnNodoDeFrame(ucTreeNode nodoFrame, int numeroEquipo)
        {
            // Linear search over the frame's direct children, comparing each module's
            // PositionNumber. The first match wins. The encontrado flag is needed because, when
            // nothing matches, nodoEquipo still holds the last child visited.
            ucTreeNode nodoEquipo = null;
            bool encontrado = false;

            foreach (TreeNode n in nodoFrame.Nodes)
            {
                nodoEquipo = (ucTreeNode)n;

                if (nodoEquipo.RealModuleBase.Cfg.PositionNumber == numeroEquipo)
                {
                    encontrado = true;
                    break;
                }
            }

            // Returns null when no child matches, including when the frame has no children.
            if (encontrado)
                return nodoEquipo;
            return null;
        }

        /// <summary>
        /// BuscarFrameEnNodoDeInstalación
        /// </summary>
        private ucTreeNode BuscarFrameEnNodoDeInstalación(ucTreeNode nodoInstalacion, int numeroFrame)
        {
            // Same linear search as BuscarEquipoEnNodoDeFrame, one level up: it compares each
            // child's FrameNumber and returns the first match, or null.
            ucTreeNode nodoBastidor = null;
            bool encontrado = false;

            foreach (TreeNode n in nodoInstalacion.Nodes)
            {
                nodoBastidor = (ucTreeNode)n;

                if (nodoBastidor.FrameNumber == numeroFrame)
                {
                    encontrado = true;
                    break;
                }
            }

            if (encontrado)
                return nodoBastidor;
            else
                return null;
        }

        /// <summary>
        /// Two-step lookup from the root node Nodes[0]: first the frame by number, then the module
        /// by position inside that frame.
        /// </summary>
        private ucTreeNode BuscarEquipoEnNodoDeInstalación(int numBasatidor, int numEquipo)
        {
            ucTreeNode nodoBastidor = BuscarFrameEnNodoDeInstalación((ucTreeNode)ucTreeView1.Nodes[0], numBasatidor);
            return BuscarEquipoEnNodoDeFrame(nodoBastidor, numEquipo);
        }

        /// <summary>
        /// Returns the form to the disconnected state. It closes auxiliary windows, clears every
        /// pending flag, the tree and the module lists, resets the toolbar and menus, and finally
        /// starts a forced disconnection.
        /// </summary>
        private void limpiarInterface()
        {

            CultureInfo culturaActual = Application.CurrentCulture;
            // The status text is loaded from the application's resources in the current UI
            // culture.
            ResourceManager rm = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());

            // An open data-sending window is closed first, before the state it may rely on is
            // reset.
            if (IsDataSendingWindowActive)
                dataSendingWindow.Close();
            // Every pending-operation flag, for the installation and for single modules, is
            // cleared together so the next session starts with none set.
            pendienteEsperaParaDesconectar = false;
            pendienteDesconectar = false;
            pendienteRefrescar = false;
            pendienteMemorizarInstalacion = false;
            pendienteRestaurarInstalacion = false;
            actualizarDatos = false;
            isHeadendProgrammed = false;

            pendienteMemorizarEquipo = false;
            pendienteRestaurarEquipo = false;
            pendienteRefrescarEquipo = false;

            tslbEquipo.Text = string.Empty;

            if (ucEquipo1 != null)
                ucEquipo1.Visible = false;
            tbInfo.Text = "";
            this.Text = "8000 series";
            toolStripProgressBar1.Value = 0;
            toolStripStatusLabelMensaje.Text = rm.GetString("Principal_Desconectado", culturaActual) + ".";
            // The panel is hidden and the background picture shown, which is the view used when
            // nothing is loaded.
            ucPanel1.Visible = false;
            pbFondo.Visible = true;
            // The selection is cleared first, then the tree nodes, the list of modules waiting to
            // be programmed and the set of already programmed modules.
            ucTreeView1.SelectedNode = null;
            ucTreeView1.Nodes.Clear();
            listaEquiposParaProgramar.Clear();
            programmedModules.Clear();
            monitorizacionEquipoActiva = false;
            pendienteRecibirUIStatus = false;
            // Toolbar: only Connect remains enabled; disconnect, refresh, memorize and restore are
            // disabled.
            tsbtConectar.Enabled = true;
            tsbtDesconectar.Enabled = false;
            tsbtRefrescar.Enabled = false;
            tsbtMemorizarInstalacion.Enabled = false;
            tsbtRestaurarInstalacion.Enabled = false;
            tslbEstadoConexion.Image = imgDesconectado;

            // DisplayMenus runs here, before the forced disconnection below is started. Its branch
            // therefore depends on the serial state at this moment. If that state is still active,
            // the emptied tree leaves the menus as they were.
            DisplayMenus();

            // The elapsed-time timer is stopped and its counter reset to zero.
            secondCounterTimer.Stop();
            elapsedSeconds = 0;
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            // ucEquipo1 is disposed here, after it was hidden above.
            if (ucEquipo1 != null)
                ucEquipo1.Dispose();
            // Child windows are closed and the serial layer is reset before the disconnection is
            // requested.
            CloseWindows();
            SerialManager.ResetearComunicaciones();

            // ForzarDesconexion runs on a thread-pool task that is not awaited, so this method
            // returns before the disconnection finishes.
            Task.Run(() => SerialManager.ForzarDesconexion());
        }

        /// <summary>
        /// Handles the equipment control's request to program a module. Nothing is sent while
        /// communications are disabled or module monitoring is active.
        /// </summary>
        private void ucEquipo1_ProgramarEquipo(EquipoVirtual equipo, byte[] configuracionXML)
        {
            if (SerialManager.EstadoComunicaciones == SerialManager.OpcionesEstadoComunicaciones.DESHABILITADO || monitorizacionEquipoActiva)
                return;

            System.Diagnostics.Debug.WriteLine(equipo.cfg.Frame.ToString() + "." + equipo.cfg.Position.ToString() + " " + equipo.cfg.Type.ToString());

            tbInfo.Text = "";

            // Records the type of the module being programmed as the type of the most recent
            // programming request.
            tipoEquipoUltimaProgramacion = equipo.cfg.Type;

            // Sends the module's frame, position and XML configuration bytes. Afterwards the
            // selected tree node's Module is replaced with the edited EquipoVirtual.
            programacionParametros(equipo.cfg.Frame, equipo.cfg.Position, configuracionXML);

            ((ucTreeNode)ucTreeView1.SelectedNode).Module = equipo;
        }

        /// <summary>
        /// Checks the given module's active LCNs against the active LCNs of every other output
        /// module in ModuleList. Returns true when there is no conflict or nothing to compare. On
        /// any conflict it shows a modal dialog listing the clashes and returns false.
        /// </summary>
        private bool chequearLCNsEnTodosLosEquipos(EquipoVirtual equipo)
        {
            // Only modules implementing IS21 expose output services. Any other module is treated
            // as having no conflict.
            S21OutputServices outputServicesParent = null;

            if (equipo is IS21)
                outputServicesParent = (equipo as IS21).GetOutputServices();

            if (outputServicesParent == null)
            {
                Debug.WriteLine("## ERROR: el equipo no tiene sección 21 ##");
                return true;
            }
            // Only the services returned by obtenerCanalesActivos take part. An empty result means
            // there is nothing to compare.
            List<S21OutputServices.ProgramStruct> servicesParent = obtenerCanalesActivos(outputServicesParent);
            if (servicesParent.Count == 0)
                return true;

            // LCNsRepetidos holds each clashing service of the given module once. LCNsRepetidos2
            // and LCNsRepetidosPosicion are parallel lists with one entry per clash: the other
            // module's service and its "frame.position".
            List<S21OutputServices.ProgramStruct> LCNsRepetidos = new List<S21OutputServices.ProgramStruct>();
            List<S21OutputServices.ProgramStruct> LCNsRepetidos2 = new List<S21OutputServices.ProgramStruct>();
            List<string> LCNsRepetidosPosicion = new List<string>();
            S21OutputServices outputServicesChild = null;
            List<S21OutputServices.ProgramStruct> historialCanales;
            string mensaje;
            foreach (ModuleBase m in ModuleList)
            {
                // Only the output module types listed here are compared; every other type is
                // skipped.
                if (!(m.Cfg.ModuleType == ModuleTypes.COFDM ||
                    m.Cfg.ModuleType == ModuleTypes.QAM ||
                    m.Cfg.ModuleType == ModuleTypes.TRANSMODULATOR_QPSK_COFDM ||
                    m.Cfg.ModuleType == ModuleTypes.TRANSMODULATOR_QPSK_QAM ||
                    m.Cfg.ModuleType == ModuleTypes.ENCODER_COFDM ||
                    m.Cfg.ModuleType == ModuleTypes.ENCODER_QAM ||
                    m.Cfg.ModuleType == ModuleTypes.TRANSMODULATOR_COFDM_COFDM ||
                    m.Cfg.ModuleType == ModuleTypes.TRANSMODULATOR_COFDM_QAM ||
                    m.Cfg.ModuleType == ModuleTypes.HDMI_COFDM ||
                    m.Cfg.ModuleType == ModuleTypes.HDMI_QAM ||
                    m.Cfg.ModuleType == ModuleTypes.IP_COFDM ||
                    m.Cfg.ModuleType == ModuleTypes.IP_QAM ||
                    m.Cfg.ModuleType == ModuleTypes.STREAMER ||
                    m.Cfg.ModuleType == ModuleTypes.CI_COFDM ||
                    m.Cfg.ModuleType == ModuleTypes.CI_QAM ||
                    m.Cfg.ModuleType == ModuleTypes.DVBS2_COFDM ||
                    m.Cfg.ModuleType == ModuleTypes.DVBS2_QAM ||
                    m.Cfg.ModuleType == ModuleTypes.STREAM_MUX ||
                    m.Cfg.ModuleType == ModuleTypes.IPTV_GATEWAY
                    ))
                    
                    continue;

                // The module being checked is skipped by its frame and position, so it is never
                // compared with itself.
                if ((m.Cfg.FrameNumber == equipo.cfg.Frame) && (m.Cfg.PositionNumber == equipo.cfg.Position))
                {
                    continue;
                }

                // Modules whose output services cannot be parsed are skipped.
                outputServicesChild = S21OutputServices.Parse(m);

                if (outputServicesChild == null)
                {
                    continue;
                }

                // Los equipos que tienen Passthrough no se tienen en cuenta
                if ((m.Cfg.ModuleType == ModuleTypes.QAM && outputServicesChild.PassThrough) ||
                    (m.Cfg.ModuleType == ModuleTypes.COFDM && outputServicesChild.PassThrough))
                {
                    continue;
                }
                // Modules without services or without active channels add nothing to the conflict
                // lists.
                if (outputServicesChild.ListOfServices == null || outputServicesChild.ListOfServices.Count == 0)
                {
                    continue;
                }

                historialCanales = obtenerCanalesActivos(outputServicesChild);

                if (historialCanales.Count == 0)
                {
                    continue;
                }

                // Every active service of the given module is compared with every active service
                // of the other module. LCN 0 never counts as a clash. For example, LCN 5 here and
                // LCN 5 on modules 1.3 and 2.4 gives one entry in LCNsRepetidos and two entries,
                // "1.3" and "2.4", in the parallel lists.
                foreach (S21OutputServices.ProgramStruct servicioParent in servicesParent)
                {
                    foreach (S21OutputServices.ProgramStruct servicioChild in historialCanales)
                    {
                        if ((servicioParent.Lcn == servicioChild.Lcn) && (servicioChild.Lcn != 0))
                        {
                            if (!LCNsRepetidos.Contains(servicioParent))
                                LCNsRepetidos.Add(servicioParent);
                            LCNsRepetidos2.Add(servicioChild);
                            LCNsRepetidosPosicion.Add(m.Cfg.FrameNumber.ToString() + "." + m.Cfg.PositionNumber.ToString());
                        }
                    }
                }
            }
            ;


            // The message has three parts: a localized heading, this module's position with its
            // clashing LCNs, then a block for each other module with its clashing LCNs.
            mensaje = string.Empty;
            if (LCNsRepetidos.Count > 0)
            {
                CultureInfo culturaActual = Application.CurrentCulture;
                ResourceManager rm = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());

                mensaje += rm.GetString("Principal_LCNsRepetidos", culturaActual) + System.Environment.NewLine + System.Environment.NewLine;

                mensaje += "        " + rm.GetString("Principal_EquipoActual", culturaActual) + " " + equipo.cfg.Frame.ToString() + "." + equipo.cfg.Position.ToString() + System.Environment.NewLine;

                byte[] tmpBytes;
                string nombreCodificado;
                foreach (S21OutputServices.ProgramStruct w in LCNsRepetidos)
                {
                    // Each service name is converted to UTF-8 bytes, stripped with RemoveBoldBytes
                    // and re-encoded by GetEncodedStringFromBytes before it is displayed.
                    tmpBytes = Encoding.UTF8.GetBytes(w.ServiceName);

                    tmpBytes = Parameter.RemoveBoldBytes(tmpBytes);

                    nombreCodificado = Parameter.GetEncodedStringFromBytes(tmpBytes);

                    mensaje += "                - LCN " + w.Lcn + ": " + nombreCodificado + System.Environment.NewLine;
                }

                // A module's position heading is written only the first time it appears. Clashes
                // are appended module by module in the loop above, so each module's LCN lines
                // follow directly under its heading.
                List<string> equiposMencionados = new List<string>();
                for (int i = 0; i < LCNsRepetidos2.Count; i++)
                {
                    if (!equiposMencionados.Contains(LCNsRepetidosPosicion[i]))
                    {
                        mensaje += System.Environment.NewLine + "        " + rm.GetString("Principal_LCNCoincidente", culturaActual) + " " + LCNsRepetidosPosicion[i] + System.Environment.NewLine;
                        equiposMencionados.Add(LCNsRepetidosPosicion[i]);

                    }
                    tmpBytes = Encoding.UTF8.GetBytes(LCNsRepetidos2[i].ServiceName);

                    tmpBytes = Parameter.RemoveBoldBytes(tmpBytes);

                    nombreCodificado = Parameter.GetEncodedStringFromBytes(tmpBytes);

                    mensaje += "                - LCN " + LCNsRepetidos2[i].Lcn + ": " + nombreCodificado + System.Environment.NewLine;
                }

                // The conflict report is shown modally, the dialog is disposed once it closes, and
                // false tells the caller a conflict exists.
                FormAvisoFirmware f = new FormAvisoFirmware(mensaje);
                f.ShowDialog();
                f.Dispose();
                return false;
            }
            return true;
        }
    }
}
