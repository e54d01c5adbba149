/*
 * Reacts to events from the serial manager on the main window: module and MCU resets, timeouts,
 * MCU error replies, and replies to modem read and write commands. It also handles the menu
 * entries that open, close and save an installation file. Each serial handler that touches
 * controls first re-enters itself on the UI thread through Invoke. The timeout and MCU-error
 * handlers walk an if/else chain in which only the first active window is told about the failure.
 * Every modem reply handler ends by calling EnviarComandoATPendiente, so each reply hands control
 * back to that method. Saving writes XML at once when working offline; when connected it first
 * reads every module through the read-all window while guardandoInstalacionCompleta is set.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Resources;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CabeceraClases;
using QuanoLix;
using QuanoLix.Classes;
using VisualizadorCabecera.Properties;
using CabeceraUserControls;
using CabeceraUserControls.Utils;
using VisualizadorCabecera.Utils;
using Settings = VisualizadorCabecera.Properties.Settings;

namespace VisualizadorCabecera
{
    /// <summary>
    /// Ventana principal de la aplicación
    /// </summary>
    public partial class FormPrincipal : Form
    {
        /// <summary>
        /// Runs after a module reset. It closes the data-sending window unless a hayLecturas21
        /// reading is in progress, removes the selected module's address from programmedModules,
        /// and then reads that module's parameters again.
        /// </summary>
        private void SerialManagerModuleResetFinished()
        {
            // Invoke blocks until the marshalled call has run this same method on the UI thread,
            // where InvokeRequired is false, so the else branch runs there once.
            if (ucTreeView1.InvokeRequired) Invoke(new Action(SerialManagerModuleResetFinished));
            else
            {
                if (!hayLecturas21 && IsDataSendingWindowActive) dataSendingWindow.Close();

                var nodoAEnviar = (ucTreeNode) ucTreeView1.SelectedNode; 
                // The address is built from the configuration of the currently selected tree node,
                // so the selected node is the module that gets re-read.
                var direccionAEnviar = new Address(nodoAEnviar.RealModuleBase.Cfg.FrameNumber, nodoAEnviar
                    .RealModuleBase.Cfg.PositionNumber);

                if (programmedModules.Contains(direccionAEnviar)) programmedModules.Remove(direccionAEnviar);
                // For an int-based enum this is -1. For an unsigned one, unchecked turns the
                // constant into the all-ones value, so every bit is set either way. It need not
                // match any named member.
                var seccion = unchecked((Constants.Sections)(-1));

                lecturaParametros(direccionAEnviar.Frame, direccionAEnviar.Position, seccion);
            }
        }

        /// <summary>
        /// Runs once the MCU reset command has gone out. It puts the connection state back to
        /// activated and clears the interface, then starts the reset wait off the UI thread so this
        /// handler returns at once.
        /// </summary>
        private void SerialManagerResetMcuCommandSent()
        {
            if (InvokeRequired) Invoke(new Action(SerialManagerResetMcuCommandSent));
            else
            {
                SerialManager.EstadoConexion = ESTADOCONEXION.ESTADO_CONEXION_ACTIVADA;
                limpiarInterface();
                // The 5000 reaches mostrarEsperaReset as its state object; the work item runs on a
                // thread-pool thread, not the UI thread.
                ThreadPool.QueueUserWorkItem(mostrarEsperaReset, 5000);
            }
        }

        /// <summary>
        /// Only stores the address in a field, so it does no UI marshalling and runs on whichever
        /// thread raises the event.
        /// </summary>
        private void SerialManagerPreviewModuleParametersProgramming(object sender, Address moduleAddressToBeProgrammed)
        {
            lastAddressToBeProgrammed = moduleAddressToBeProgrammed;
        }

        /// <summary>
        /// Handles a reply timeout. It closes the sending window, logs the last command, shows the
        /// timeout message in the background and resets the cursor. It then notifies the first
        /// matching active window, and finally restores the tab data if the timed-out process
        /// belonged to the selected module.
        /// </summary>
        private void SerialManagerTimeoutElapsed()
        {
            if (InvokeRequired) Invoke(new Action(SerialManagerTimeoutElapsed));
            else
            {
                if (IsDataSendingWindowActive) dataSendingWindow.Close();
                // The log text includes GetLastDataFrameCommand, so the log records which frame
                // went unanswered.
                TraceLogger.SaveLog("Timeout (" + SerialManager.GetLastDataFrameCommand() + ")", string.Empty);
                // The message runs on a pool thread so this UI-thread handler is not blocked while
                // it is shown.
                ThreadPool.QueueUserWorkItem(mostrarMensajeTimeout);
                Cursor = Cursors.Arrow;

                // Branch order sets priority. If, for example, the read-all window and the
                // installation programming window were both visible, only
                // LecturaInstalacionErrorEvent would fire.
                if (formLecturaParametrosTodosLosEquipos != null && formLecturaParametrosTodosLosEquipos.Visible)
                {
                    if (LecturaInstalacionErrorEvent != null) LecturaInstalacionErrorEvent();
                    // Clearing generandoInforme ends a pending report, so later module reads are
                    // not taken as part of it.
                    this.generandoInforme = false;
                }
                else if (programmingInstallationWindow != null && programmingInstallationWindow.Visible)
                {
                    if (ProgramacionInstalacionErrorEvent != null) ProgramacionInstalacionErrorEvent();
                }
                else if (IsInstallationDataWindowActive)
                {
                    // Clearing Programando on the active window lets that window leave its
                    // programming state after the timeout.
                    installationDataWindow.Programando = false;
                }
                else if (IsOutputChannelsWindowActive)
                {
                    outputChannelsWindow.Programando = false;
                }
                else if (IsNitTablesWindowActive)
                {
                    nitTablesWindow.Programando = false;
                }
                else if (formMemorizarRecuperarInstalacion != null && formMemorizarRecuperarInstalacion.Visible)
                {
                    // The timed-out operation is counted as performed, and the memorize or recover
                    // handler chosen by TipoOperacion is entered again.
                    formMemorizarRecuperarInstalacion.OperacionesRealizadas++;
                    if (formMemorizarRecuperarInstalacion.TipoOperacion == FormMemorizarRecuperarInstalacion.MemorizarRecuperar.Memorizar)
                    {
                        formMemorizarRecuperarInstalacion_MemorizarEquiposEvent();
                    }
                    else
                    {
                        formMemorizarRecuperarInstalacion_RecuperarEquiposEvent();
                    }
                }
                else if (hayLecturas21)
                {
                    // Both the menu check state and its matching bool are cleared together so the
                    // menu and the flags stay in step.
                    hayLecturas21 = false;

                    /* Deshabilitamos los checkbox */
                    chequearLCNsToolStripMenuItem.CheckState = CheckState.Unchecked;
                    chequearLCNs = false;

                    chequearSIDToolStripMenuItem.CheckState = CheckState.Unchecked;
                    chequearIdEditables = false;
                }
                else if (formActualizacionFirmware != null && formActualizacionFirmware.Visible)
                {
                    // The null-conditional call raises nothing when no handler is attached.
                    FirmwareUpdateChangedEvent?.Invoke();
                }
                else if (updatingUcf)
                {
                    updatingUcf = false;

                    // Closing the UCF window only when it exists and is visible avoids calling
                    // Close on a null or hidden window.
                    if (updateUcfWindow != null && updateUcfWindow.Visible) updateUcfWindow.Close();
                }
                else if (formConectar != null && formConectar.Visible)
                {
                    formConectar.Close();
                }

                // This check runs after whichever branch above was taken, so it applies to every
                // timeout.
                var nodoSeleccionado = (ucTreeNode) ucTreeView1.SelectedNode;

                // Example: with lastProcessAddress at frame 2, position 3, a selected module at
                // 2.3 restores its tab, while one at 2.4 leaves it alone. Setting lastProcess to
                // -1 makes the restore happen once.
                if (lastProcess == 117 && nodoSeleccionado.NodeType == TreeNodeTypes.Module
                    && nodoSeleccionado.RealModuleBase.Cfg.FrameNumber == lastProcessAddress.Frame
                    && nodoSeleccionado.RealModuleBase.Cfg.PositionNumber == lastProcessAddress.Position)
                {
                    lastProcess = -1;
                    ucEquipo1.RestoreDataInCurrentTab();
                }
            }
        }

        /// <summary>
        /// Handles an error reply from the MCU. It closes the sending window, reports and logs the
        /// error, and shows its message in the background. It restores tab data and marks the
        /// module missing where that applies, then notifies the first matching active window or
        /// mode.
        /// </summary>
        private void SerialManagerMcuErrorOcurred(object sender, McuErrorData e)
        {
            // The handler is marshalled with both sender and e so the UI-thread call receives the
            // same arguments.
            if (InvokeRequired) Invoke(new EventHandler<McuErrorData>(SerialManagerMcuErrorOcurred), sender, e);
            else
            {
                if (IsDataSendingWindowActive) dataSendingWindow.Close();

                var cultureInfo = Application.CurrentCulture;
                // The localized text looked up here in the current culture is later passed to the
                // memorize/recover window.
                var rm = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());

                var error = rm.GetString("Principal_MCUError", cultureInfo);
                Cursor = Cursors.Arrow;
                // The error is shown by passing the Principal_Info_Error key to the
                // hidden-information handler, in the same way as device information.
                SerialManagerHiddenInformationUpdated(this, new InformationData("Principal_Info_Error", string.Empty));

                // The command and error bytes are packed into a two-element array because the work
                // item takes a single state object.
                var data = new byte[2];
                data[0] = e.Command;
                data[1] = e.Error;

                // Casting the command to COMANDOS prints the member name in the log; a value with
                // no defined member prints as its number.
                TraceLogger.SaveLog("MCU Error", string.Format("Commando: {0}{1}Acción:   {2}{3}Error:    {4}", (COMANDOS)e.Command, Environment.NewLine, e.Subcommand, Environment.NewLine, e.Error));
                ThreadPool.QueueUserWorkItem(mostrarMensajeMCUError, data);
                var nodoAInicio = (ucTreeNode) ucTreeView1.SelectedNode;

                // This is the same selected-module check as in the timeout handler: lastProcess
                // 117 on the selected module restores its tab once.
                if (lastProcess == 117 && nodoAInicio.NodeType == TreeNodeTypes.Module
                    && nodoAInicio.RealModuleBase.Cfg.FrameNumber == lastProcessAddress.Frame
                    && nodoAInicio.RealModuleBase.Cfg.PositionNumber == lastProcessAddress.Position)
                {
                    lastProcess = -1;
                    ucEquipo1.RestoreDataInCurrentTab();
                }

                // Since && binds tighter than ||, each line is one command/error pair. For
                // example, command 115 with error 2 marks the module missing, but 115 with error 3
                // does not.
                if (e.Command == 82 && e.Error == 2 ||
                    e.Command == 117 && e.Error == 2 ||
                    e.Command == 115 && e.Error == 2 ||
                    e.Command == 118 && e.Error == 2)
                {
                    // The module marked missing is the one at lastProcessAddress, which may differ
                    // from the selected node.
                    ucTreeView1.ModuleIsNotPresent(lastProcessAddress);

                    // If the missing module is the selected one, the selection moves to the first
                    // root node.
                    if (nodoAInicio.NodeType == TreeNodeTypes.Module
                        && nodoAInicio.RealModuleBase.Cfg.FrameNumber == lastProcessAddress.Frame
                        && nodoAInicio.RealModuleBase.Cfg.PositionNumber == lastProcessAddress.Position)
                        ucTreeView1.SelectedNode = ucTreeView1.Nodes[0];
                }

                // This flag is tested before the memorize/recover window's visibility, so the
                // later branch for that window runs only while the flag is false.
                if (memorizacionRecuperacionActiva)
                {
                    formMemorizarRecuperarInstalacion.ActualizarInformacion(error);
                    MemorizacionRecuperacionInstalacionFinEvent?.Invoke();
                }
                else if (IsOutputChannelsWindowActive)
                {
                    FormCanalesSalida.ProgramacionesRealizadas++;
                    ProgramacionCanalSalidaChangedEvent?.Invoke();
                }
                else if (IsNitTablesWindowActive)
                {
                    // Inside the NIT window, the action depends on which command failed; any other
                    // command does nothing here.
                    if (e.Command == 99)
                    {
                        Debug.WriteLine("En serialManager_MCUErrorEvent()");

                        // The two NIT sections are combined with a bitwise OR, so one global read
                        // covers both.
                        var headendSection = Constants.HeadendSections.TABLAS_NIT_DVB_T | Constants.HeadendSections.TABLAS_NIT_DVB_C;
                        lecturaParametrosGlobales(headendSection);
                    }
                    else if (e.Command == 114)
                    {
                        nitTablesWindow.ActualizarVrNIT();
                        // tablaNitGenerada suppresses one changed event and is then cleared. When
                        // it is true, no event fires and it becomes false; on the next 114 error
                        // the event fires.
                        if (ProgramacionTablasNITCabeceraChangedEvent != null && !tablaNitGenerada) ProgramacionTablasNITCabeceraChangedEvent();
                        if (tablaNitGenerada) tablaNitGenerada = false;
                    }
                    else if (e.Command == 117)
                    {
                        // The failure counts as a programming done, and the PsiEdit section is
                        // re-read from lastProgrammedAddress, not from lastProcessAddress.
                        nitTablesWindow.ProgramacionesRealizadas++;
                        var frame = lastProgrammedAddress.Frame;
                        var position = lastProgrammedAddress.Position;
                        var seccion = Constants.Sections.PsiEdit;
                        lecturaParametros(frame, position, seccion);
                    }
                    else if (e.Command == 82)
                    {
                        Cursor = Cursors.Arrow;
                        ProgramacionGlobalNITChangedEvent?.Invoke();
                    }
                }
                /* Memorizar/Recuperar instalación */
                else if (formMemorizarRecuperarInstalacion != null && formMemorizarRecuperarInstalacion.Visible)
                {
                    formMemorizarRecuperarInstalacion.OperacionesRealizadas++;
                    if (formMemorizarRecuperarInstalacion.TipoOperacion == FormMemorizarRecuperarInstalacion.MemorizarRecuperar.Memorizar)
                    {
                        formMemorizarRecuperarInstalacion_MemorizarEquiposEvent();
                    }
                    else
                    {
                        formMemorizarRecuperarInstalacion_RecuperarEquiposEvent();
                    }
                }
                else if (IsEqOlOutLevelWindowActive)
                {
                    eqOlOutLevelWindow.ProgramacionesRealizadas++;
                    ProgramacionNivelesSalidaEqOLChangedEvent?.Invoke();
                }
                else if (IsInstallationDataWindowActive)
                {
                    // The key has the form frame.position, so frame 1, position 4 gives "1.4". It
                    // leaves the pending list before programarParametroStandard is called again.
                    var direccion = lastProgrammedAddress.Frame + "." + lastProgrammedAddress.Position;
                    listaEquiposParaProgramar.Remove(direccion);

                    installationDataWindow.ActualizarInformacion("ERROR MCU" + Environment.NewLine);
                    installationDataWindow.ActualizarInformacion(rm.GetString("InfoProgramacionTerminada", cultureInfo) + Environment.NewLine);
                    programarParametroStandard();
                }
                else if (IsOutputChannelsAutomaticAssignmentWindowActive)
                {
                    // In the automatic assignment window the error leads straight back into
                    // ProgramacionCanalesSalida.
                    outputChannelsAutomaticAssignmentWindow.ProgramacionCanalesSalida();
                }
                else if (actualizacionFWActivo)
                {
                    // While firmware is being updated, errors whose subcommand is 8 are ignored;
                    // any other subcommand raises FirmwareUpdateErrorEvent.
                    if (!(e.Subcommand == 8))
                    {
                        FirmwareUpdateErrorEvent?.Invoke();
                    }
                }
                else if (formLecturaParametrosTodosLosEquipos != null && formLecturaParametrosTodosLosEquipos.Visible)
                {
                    if (LecturaInstalacionErrorEvent != null) LecturaInstalacionErrorEvent();
                    // A failed read cancels the pending full-installation save, so the read-all
                    // window's end handler does not write a file; a pending copy or report is
                    // cancelled too, so later module reads are not taken as bulk reads.
                    this.guardandoInstalacionCompleta = false;
                    this.copiandoInstalacion = false;
                    this.generandoInforme = false;
                }
                else if (programmingInstallationWindow != null && programmingInstallationWindow.Visible)
                {
                    // The error counts as a completed programming step, and the error text is
                    // added to the window's log before the changed event is raised.
                    programmingInstallationWindow.ProgramacionesRealizadas++;

                    programmingInstallationWindow.ActualizarInformacion(string.Concat(
                        rm.GetString("Principal_Info_Error", cultureInfo),
                        Environment.NewLine));

                    if (ProgramacionInstalacionChangedEvent != null) ProgramacionInstalacionChangedEvent();
                }
                else if (updatingUcf)
                {
                    // This mirrors the timeout handling, so a pending UCF update ends and its
                    // window closes.
                    updatingUcf = false;

                    if (updateUcfWindow != null && updateUcfWindow.Visible) updateUcfWindow.Close();
                }
                else if (hayLecturas21)
                {
                    hayLecturas21 = false;

                    /* Deshabilitamos los checkbox */
                    chequearLCNsToolStripMenuItem.CheckState = CheckState.Unchecked;
                    chequearLCNs = false;

                    chequearSIDToolStripMenuItem.CheckState = CheckState.Unchecked;
                    chequearIdEditables = false;
                }
            }
        }

        /// <summary>
        /// A read reply: a non-null value is copied into the remote configuration window. A null
        /// value, or a closed window, leaves it unchanged. EnviarComandoATPendiente is called
        /// either way.
        /// </summary>
        private void SerialManagerGetImeiReceived(object sender, string e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler<string>(this.SerialManagerGetImeiReceived), sender, e);
            }
            else
            {
                if (this.formConfiguracionRemota != null && e != null)
                {
                    formConfiguracionRemota.Imei = e;
                }

                this.EnviarComandoATPendiente();
            }
        }
        /// <summary>
        /// The APN read reply follows the same pattern: a null reply keeps the window's current
        /// APN.
        /// </summary>
        private void SerialManagerGetWanApnReceived(object sender, string e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler<string>(this.SerialManagerGetWanApnReceived), sender, e);
            }
            else
            {
                if (this.formConfiguracionRemota != null && e != null)
                {
                    formConfiguracionRemota.Apn = e;
                }

                this.EnviarComandoATPendiente();
            }
        }
        /// <summary>
        /// A null username reply leaves the shown username unchanged.
        /// </summary>
        private void SerialManagerGetWanUsernameReceived(object sender, string e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler<string>(this.SerialManagerGetWanUsernameReceived), sender, e);
            }
            else
            {
                if (this.formConfiguracionRemota != null && e != null)
                {
                    formConfiguracionRemota.Username = e;
                }

                this.EnviarComandoATPendiente();
            }
        }
        /// <summary>
        /// The password read reply is handled in the same way as the username.
        /// </summary>
        private void SerialManagerGetWanPasswordReceived(object sender, string e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler<string>(this.SerialManagerGetWanPasswordReceived), sender, e);
            }
            else
            {
                if (this.formConfiguracionRemota != null && e != null)
                {
                    formConfiguracionRemota.Password = e;
                }

                this.EnviarComandoATPendiente();
            }
        }
        /// <summary>
        /// The SIM PIN read reply fills SimPin only when a value arrived.
        /// </summary>
        private void SerialManagerGetWanSimPinReceived(object sender, string e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler<string>(this.SerialManagerGetWanSimPinReceived), sender, e);
            }
            else
            {
                if (this.formConfiguracionRemota != null && e != null)
                {
                    formConfiguracionRemota.SimPin = e;
                }

                this.EnviarComandoATPendiente();
            }
        }
        /// <summary>
        /// The DNS period reply is stored as received, as a string, in UpdatePeriod.
        /// </summary>
        private void SerialManagerGetDnsPeriodReceived(object sender, string e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler<string>(this.SerialManagerGetDnsPeriodReceived), sender, e);
            }
            else
            {
                if (this.formConfiguracionRemota != null && e != null)
                {
                    formConfiguracionRemota.UpdatePeriod = e;
                }

                this.EnviarComandoATPendiente();
            }
        }
        /// <summary>
        /// The LAN handlers call Invoke without this, which is the same call on the form.
        /// </summary>
        private void SerialManagerGetLanBasicIpReceived(object sender, string e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler<string>(SerialManagerGetLanBasicIpReceived), sender, e);
            }
            else
            {
                if (this.formConfiguracionRemota != null && e != null)
                {
                    formConfiguracionRemota.LanIp = e;
                }

                this.EnviarComandoATPendiente();

            }
        }
        /// <summary>
        /// The mask read reply fills LanMask only when a value arrived.
        /// </summary>
        private void SerialManagerGetLanBasicMaskReceived(object sender, string e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler<string>(SerialManagerGetLanBasicMaskReceived), sender, e);
            }
            else
            {
                if (this.formConfiguracionRemota != null && e != null)
                {
                    formConfiguracionRemota.LanMask = e;
                }

                this.EnviarComandoATPendiente();
            }
        }
        /// <summary>
        /// The gateway read reply fills LanGateway only when a value arrived.
        /// </summary>
        private void SerialManagerGetLanBasicGatewayReceived(object sender, string e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler<string>(SerialManagerGetLanBasicGatewayReceived), sender, e);
            }
            else
            {
                if (this.formConfiguracionRemota != null && e != null)
                {
                    formConfiguracionRemota.LanGateway = e;
                }

                this.EnviarComandoATPendiente();

            }
        }
        /// <summary>
        /// Asigna a la interfaz el valor recibido por comando de lectura.
        /// </summary>
        /// <param name="sender">El origen del comando.</param>
        /// <param name="e">El valor de la respuesta.</param>
        private void SerialManagerGetCom5TcpClientIdStringReceived(object sender, string e)
        {
            // The reply is marshalled to the UI thread before IdString is assigned.
            if (InvokeRequired)
            {
                Invoke(new EventHandler<string>(SerialManagerGetCom5TcpClientIdStringReceived), sender, e);
            }
            else
            {
                if (this.formConfiguracionRemota != null && e != null)
                {
                    formConfiguracionRemota.IdString = e;
                }

                this.EnviarComandoATPendiente();
            }
        }
        /// <summary>
        /// A write reply: null makes the window restore its earlier value with a Restaurar method,
        /// while a value is stored as confirmed. EnviarComandoATPendiente is called either way.
        /// </summary>
        private void SerialManagerSetWanApnReceived(object sender, string e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler<string>(this.SerialManagerSetWanApnReceived), sender, e);
            }
            else
            {
                if (this.formConfiguracionRemota != null)
                {
                    if (e == null) formConfiguracionRemota.RestaurarApn();
                    else formConfiguracionRemota.Apn = e;
                }

                this.EnviarComandoATPendiente();
            }
        }
        /// <summary>
        /// The username write reply restores the earlier username when the reply is null.
        /// </summary>
        private void SerialManagerSetWanUsernameReceived(object sender, string e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler<string>(this.SerialManagerSetWanUsernameReceived), sender, e);
            }
            else
            {

                if (this.formConfiguracionRemota != null)
                {
                    if (e == null) formConfiguracionRemota.RestaurarUsername();
                    else formConfiguracionRemota.Username = e;
                }

                this.EnviarComandoATPendiente();
            }
        }
        /// <summary>
        /// The password write reply restores the earlier password when the reply is null.
        /// </summary>
        private void SerialManagerSetWanPasswordReceived(object sender, string e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler<string>(this.SerialManagerSetWanPasswordReceived), sender, e);
            }
            else
            {
                if (this.formConfiguracionRemota != null)
                {
                    if (e == null) formConfiguracionRemota.RestaurarPassword();
                    else formConfiguracionRemota.Password = e;
                }

                this.EnviarComandoATPendiente();
            }
        }
        /// <summary>
        /// The SIM PIN write reply restores the earlier PIN when the reply is null.
        /// </summary>
        private void SerialManagerSetWanSimPinReceived(object sender, string e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler<string>(this.SerialManagerSetWanSimPinReceived), sender, e);
            }
            else
            {
                if (this.formConfiguracionRemota != null)
                {
                    if (e == null) formConfiguracionRemota.RestaurarSimPin();
                    else formConfiguracionRemota.SimPin = e;
                }

                this.EnviarComandoATPendiente();
            }
        }
        /// <summary>
        /// The DNS id write reply updates no field in the window; it only hands control back to
        /// EnviarComandoATPendiente.
        /// </summary>
        private void SerialManagerSetDnsIdReceived(object sender, string e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler<string>(this.SerialManagerSetDnsIdReceived), sender, e);
            }
            else
            {
                this.EnviarComandoATPendiente();
            }
        }
        /// <summary>
        /// The DNS period write reply restores the earlier period when the reply is null.
        /// </summary>
        private void SerialManagerSetDnsPeriodReceived(object sender, string e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler<string>(this.SerialManagerSetDnsPeriodReceived), sender, e);
            }
            else
            {
                if (this.formConfiguracionRemota != null)
                {
                    if (e == null) formConfiguracionRemota.RestaurarUpdatePeriod();
                    else formConfiguracionRemota.UpdatePeriod = e;
                }

                this.EnviarComandoATPendiente();
            }
        }
        /// <summary>
        /// The IP write reply restores the earlier LAN IP when the reply is null.
        /// </summary>
        private void SerialManagerSetLanBasicIpReceived(object sender, string e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler<string>(SerialManagerSetLanBasicIpReceived), sender, e);
            }
            else
            {
                if (this.formConfiguracionRemota != null)
                {
                    if (e == null) formConfiguracionRemota.RestaurarLanIp();
                    else formConfiguracionRemota.LanIp = e;
                }

                this.EnviarComandoATPendiente();
            }
        }
        /// <summary>
        /// The mask write reply restores the earlier mask when the reply is null.
        /// </summary>
        private void SerialManagerSetLanBasicMaskReceived(object sender, string e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler<string>(SerialManagerSetLanBasicMaskReceived), sender, e);
            }
            else
            {
                if (this.formConfiguracionRemota != null)
                {
                    if (e == null) formConfiguracionRemota.RestaurarLanMask();
                    else formConfiguracionRemota.LanMask = e;
                }

                this.EnviarComandoATPendiente();
            }
        }
        /// <summary>
        /// The gateway write reply restores the earlier gateway when the reply is null.
        /// </summary>
        private void SerialManagerSetLanBasicGatewayReceived(object sender, string e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler<string>(SerialManagerSetLanBasicGatewayReceived), sender, e);
            }
            else
            {
                if (this.formConfiguracionRemota != null)
                {
                    if (e == null) formConfiguracionRemota.RestaurarLanGateway();
                    else formConfiguracionRemota.LanGateway = e;
                }

                this.EnviarComandoATPendiente();
            }
        }
        /// <summary>
        /// The id string write reply restores the earlier id string when the reply is null.
        /// </summary>
        private void SerialManagerSetCom5TcpClientIdStringReceived(object sender, string e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler<string>(SerialManagerSetCom5TcpClientIdStringReceived), sender, e);
            }
            else
            {
                if (this.formConfiguracionRemota != null)
                {
                    if (e == null) formConfiguracionRemota.RestaurarIdString();
                    else formConfiguracionRemota.IdString = e;
                }

                this.EnviarComandoATPendiente();
            }
        }
        /// <summary>
        /// Like the DNS id reply, this one updates no field in the window and only calls
        /// EnviarComandoATPendiente.
        /// </summary>
        private void SerialManagerSetTitanlinkKeyIdReceived(object sender, string e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler<string>(this.SerialManagerSetTitanlinkKeyIdReceived), sender, e);
            }
            else
            {
                this.EnviarComandoATPendiente();
            }
        }

        /// <summary>
        /// Controla el cerrado directo de la monitorización al clicar el menú general
        /// </summary>
        private void menuGeneralMenuItem_Click(object sender, EventArgs e)
        {
            // Only acts while monitoring is active. The stop flags are set before
            // desactivarMonitorizacion is called; when monitoring is off, a click does nothing.
            if (monitorizacionEquipoActiva)
            {
                pararMonitorizacionMenu = true;
                actualizarDatos = false;
                Debug.WriteLine("menuclick: " + pararMonitorizacionMenu);
                desactivarMonitorizacion();
            }
        }

        /// <summary>
        /// Carga en la ventana una instalación.
        /// </summary>
        private void abrirInstalaciónToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var rm = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());

            // Loading is refused while connected, whether the state is activated or connected to a
            // device.
            if (SerialManager.EstadoConexion == ESTADOCONEXION.ESTADO_CONEXION_ACTIVADA || SerialManager.EstadoConexion == ESTADOCONEXION.CONECTADOEQUIPO)
            {
                /* idioma */
                MessageBoxHelper.Show("Principal_PrimeroDesconectar", "General_Atencion", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // The tree and panel are cleared before the dialog opens, so cancelling it leaves
                // an empty window.
                this.ucTreeView1.Nodes.Clear();
                this.ucPanel1.ShowEmptyPanel();

                if (ucEquipo1 != null)
                {
                    this.ucEquipo1.Visible = false;
                }

                OpenFileDialog openFileDialog = new OpenFileDialog();
                // The filter has two entries with the same label: one for .scm files and one for
                // all files.
                openFileDialog.Filter = rm.GetString("Principal_ArchivoInstalacion", Application.CurrentCulture) + " (*.scm)|*.scm|" + rm.GetString("Principal_ArchivoInstalacion", Application.CurrentCulture) + " (*.*)|*.*";    //idioma
                openFileDialog.Title = rm.GetString("Principal_AbrirInstalacion", Application.CurrentCulture);

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // FileMode.Open throws when the file is missing, and that exception ends
                        // in the catch below.
                        using (var fileStreamReader = new ByteStreamReader(new FileStream(openFileDialog.FileName, FileMode.Open)))
                        {
                            Headend.LoadData(fileStreamReader);
                            /* Procesamos los LCNs por si la cabecera ha sido actualizada y dejó de procesarlos */
                            Headend.ConfiguracionCabecera.ProcesarParametros();
                            /// Using deallocates the object
                        }

                        // The offline flag is set before DisplayMenus, which the existing note
                        // says must run after the devices are loaded.
                        workingWithoutConnection = true;

                        // Called from the UI thread, Invoke runs UpdatePresentationData straight
                        // away before the next line.
                        Invoke(new Action(UpdatePresentationData));
                        DisplayMenus();      //ocultar entradas de menu. IMPORTANTE DESPUES DE CARGAR EQUIPOS (FrameFound)
                        ucEquipo1.WorkingWithoutConnection = true;

                        ucPanel1.Visible = true;
                        pbFondo.Visible = false;
                    }
                    catch (Exception excepcion)
                    {
                        // Any exception while loading or presenting clears the interface before
                        // the error message is shown.
                        limpiarInterface();
                        MessageBoxHelper.Show("Principal_FicheroIncorrecto", "General_Error", MessageBoxButtons.OK,
                                              MessageBoxIcon.Error);
                        Debug.WriteLine(excepcion.Message);
                        Debug.WriteLine(excepcion.StackTrace);
                    }
                }
                // The dialog is disposed whether or not a file was chosen or loaded.
                openFileDialog.Dispose();
            }
        }

        private void cerrarInstalaciónToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cerrarInstalación();
        }

        /// <summary>
        /// Undoes an opened installation: it clears the tree, drops offline mode, refreshes the
        /// menus, hides the device and panel views and shows the background image again.
        /// </summary>
        private void cerrarInstalación()
        {
            ucTreeView1.Nodes.Clear();
            ucPanel1.ShowEmptyPanel();

            workingWithoutConnection = false;
            DisplayMenus();      //ocultar entradas de menu.
            ucEquipo1.WorkingWithoutConnection = false;
            ucEquipo1.Visible = false;
            ucPanel1.Visible = false;
            pbFondo.Visible = true;
        }

        private string fileToString(string path)
        {
            // Reads the whole file into one string.
            StreamReader fileStreamReader = new StreamReader(new FileStream(path, FileMode.Open));
            string devolver = fileStreamReader.ReadToEnd();
            fileStreamReader.Close();

            return devolver;
        }

        /// <summary>
        /// Controla cuando se le da a guardar una nueva instalación
        /// </summary>
        private void guardarInstalaciónCompletaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var rm = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());

            // An empty tree means nothing is loaded, so only a message is shown.
            if (ucTreeView1.Nodes.Count == 0)
            {
                MessageBoxHelper.Show("Principal_NoInstalacion");
            }
            else
            {
                if (workingWithoutConnection)
                {
                    // Offline, the user is warned first, and choosing Cancel ends the save here.
                    if (MessageBoxHelper.Show("Principal_LosCambiosNoSeGuardaran", "General_Atencion", MessageBoxButtons.OKCancel) == DialogResult.Cancel) return;
                }

                //Mirar las posiciones de equipos repetidos
                if (chequearDireccionesRepetidas().Count > 0)
                    MessageBoxHelper.Show("Principal_CambiarConmutador", "Principal_DirecciónRepetida", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                {
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    // The defaults are the scm extension, a localized file name, and a start in
                    // the root of drive C.
                    saveFileDialog.DefaultExt = "scm";
                    saveFileDialog.FileName = rm.GetString("Principal_InstalacionCompleta", Application.CurrentCulture);
                    saveFileDialog.Filter = rm.GetString("Principal_ArchivoInstalacion", Application.CurrentCulture) + " (*.scm)|*.scm|" + rm.GetString("Principal_ArchivoInstalacion", Application.CurrentCulture) + " (*.*)|*.*";  //idioma
                    saveFileDialog.AddExtension = true;
                    saveFileDialog.RestoreDirectory = true;
                    saveFileDialog.Title = rm.GetString("Principal_GuardarInstalacionCompleta", Application.CurrentCulture);
                    saveFileDialog.InitialDirectory = @"C:/";

                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // An empty name after OK writes nothing, and the dialog is still disposed.
                        if (saveFileDialog.FileName != "")
                        {
                            pathFicheroParaGuardar = saveFileDialog.FileName;

                            // Offline, the data in memory is written at once. The flag stays false
                            // so no read-all end handler takes part in this save.
                            if (workingWithoutConnection)   //Sin conexión
                            {
                                this.guardandoInstalacionCompleta = false;

                                FileStream fileStream = (FileStream)saveFileDialog.OpenFile();
                                var instalacionCompleta = InstalacionCompletaToXMLBytes();
                                fileStream.Write(instalacionCompleta, 0, instalacionCompleta.Length);
                                fileStream.Close();
                            }
                            else
                            {

                                // Connected, the module lists are prepared and any earlier
                                // read-all window is disposed, then a new one is made with its
                                // handlers.
                                prepararVariablesParaLecturaInstalacion();

                                if (formLecturaParametrosTodosLosEquipos != null) formLecturaParametrosTodosLosEquipos.Dispose();
                                formLecturaParametrosTodosLosEquipos = new FormLecturaParametrosTodosLosEquipos(numerosBastidor, numerosEquipo);
                                formLecturaParametrosTodosLosEquipos.FinLecturaTodosLosEquiposEvent += formLecturaParametrosTodosLosEquipos_FinLecturaTodosLosEquiposEvent;
                                formLecturaParametrosTodosLosEquipos.LecturaEquipoEvent += formLecturaParametrosTodosLosEquipos_LecturaEquipoEvent;
                                // The flag must be set before ShowDialog because the dialog is
                                // modal and its read events fire while it is open.
                                this.guardandoInstalacionCompleta = true;
                                formLecturaParametrosTodosLosEquipos.ShowDialog();
                            }
                        }
                    }
                    saveFileDialog.Dispose();
                }
            }
        }

        /// <summary>
        /// Retorna la instalación de cabecera y equipos en formato xml
        /// </summary>
        /// <returns></returns>
        public byte[] InstalacionCompletaToXMLBytes()
        {
            // Builds the output as the headend's complete XML followed by one block per module, in
            // tree order, taken from the modules under the first root node.
            var xmlBytes = new ByteBuffer();
            xmlBytes.Append(Headend.ConfiguracionCabecera.ToXmlCompleteBytes());

            foreach (TreeNode nodePadre in ucTreeView1.Nodes[0].Nodes)
            {
                foreach (TreeNode nodoEquipo in nodePadre.Nodes)
                {
                    var equipo = (ucTreeNode)nodoEquipo;

                    var equipoVirtual = EquipoVirtual.ObtenerEquipoVirtual(equipo.RealModuleBase);

                    // Virtual devices that do not implement IToXmlBytes are skipped. A tree with
                    // two frames of three and two modules gives the header plus at most five
                    // blocks.
                    if (equipoVirtual is IToXmlBytes) xmlBytes.Append(((IToXmlBytes)equipoVirtual).ToXmlAllSectionsBytes());
                }
            }

            return xmlBytes.Bytes;
        }
    }
}
