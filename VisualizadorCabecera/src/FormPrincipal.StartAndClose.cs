/*
 * Sets the main form's texts in the current language, builds the timeout settings for the active
 * connection mode, shuts the form down, and handles events raised by SerialManager. Shutdown takes
 * two passes. The first close request is cancelled, and ClosingTasksAsync then restores energy
 * options, disconnects and disposes the serial link, the panel and every open child window, and
 * sets doClose. A one-shot timer then calls Close a second time, and FormClosing lets that call
 * through. The SerialManager handlers first move to the UI thread with Invoke. They then update
 * tree nodes, child windows and menu state, or raise the form's own firmware events. The handlers
 * share updatingUcf, lastFwType, ultimaVersionFW, programmedModules and lastRecoveredModule.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Diagnostics;
using System.IO.Ports;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using QuanoLix;
using CabeceraUserControls;
using CabeceraUserControls.Utils;
using VisualizadorCabecera.Utils;
using static QuanoLix.Constants;

namespace VisualizadorCabecera
{
    public partial class FormPrincipal : Form
    {
        /// <summary>
        /// Reads every text from the resource table for Application.CurrentCulture, so a culture
        /// applied by SetCulture shows up here without rebuilding the form. It then asks ucEquipo1
        /// (when it exists) and ucTreeView1 to relabel themselves. The connection-status tooltip is
        /// chosen from SerialManager.EstadoConexion as it stands at the moment of the call.
        /// </summary>
        private void InitializeLanguage()
        {
            CultureInfo culture = Application.CurrentCulture;
            // The base name must match the full name of the embedded resources. GetString returns
            // null for a key that neither this culture nor its fallback cultures define.
            ResourceManager resources = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());

            archivoToolStripMenuItem.Text = resources.GetString("MenuPrincipal_Archivo", culture);
            ediciónToolStripMenuItem.Text = resources.GetString("MenuPrincipal_Edicion", culture);
            configuraciónToolStripMenuItem.Text = resources.GetString("MenuPrincipal_Configuracion", culture);
            instalaciónToolStripMenuItem.Text = resources.GetString("MenuPrincipal_Instalacion", culture);
            ayudaToolStripMenuItem.Text = resources.GetString("MenuPrincipal_Ayuda", culture);

            // Subelementos de Archivo
            abrirInstalaciónToolStripMenuItem.Text = resources.GetString("MenuArchivo_AbrirInstalacion", culture);
            cerrarInstalaciónToolStripMenuItem.Text = resources.GetString("MenuArchivo_CerrarInstalacion", culture);
            guardarInstalaciónBásicaToolStripMenuItem.Text = resources.GetString("MenuArchivo_GuardarInstalacionBasica", culture);
            guardarInstalaciónCompletaToolStripMenuItem.Text = resources.GetString("MenuArchivo_GuardarInstalacionCompleta", culture);
            guardarMóduloToolStripMenuItem.Text = resources.GetString("MenuArchivo_GuardarModulo", culture);
            informeDeLaInstalaciónToolStripMenuItem.Text = resources.GetString("MenuArchivo_InformeInstalacion", culture);
            imprimirInstalaciónToolStripMenuItem.Text = resources.GetString("MenuArchivo_ImprimirInstalacion", culture);
            salirToolStripMenuItem.Text = resources.GetString("General_Salir", culture);

            // Subelementos de Edición.
            copiarModuloToolStripMenuItem.Text = resources.GetString("MenuEdicion_CopiarModulo", culture);
            pegarModuloToolStripMenuItem.Text = resources.GetString("MenuEdicion_PegarModulo", culture);
            importarMóduloToolStripMenuItem.Text = resources.GetString("MenuEdicion_ImportarModulo", culture);
            copiarInstalaciónToolStripMenuItem.Text = resources.GetString("MenuEdicion_CopiarInstalacion", culture);
            pegarInstalaciónToolStripMenuItem.Text = resources.GetString("MenuEdicion_PegarInstalacion", culture);
            importarInstalaciónToolStripMenuItem.Text = resources.GetString("MenuEdicion_ImportarInstalacion", culture);

            // Subelementos de Configuración.
            conexiónMCULPUToolStripMenuItem.Text = resources.GetString("Principal_ConexionMCU", culture);
            localUSBToolStripMenuItem.Text = resources.GetString("Principal_LocalUsb", culture);
            localLANToolStripMenuItem.Text = resources.GetString("Principal_LocalLan", culture);
            establecerIPLocalToolStripMenuItem.Text = resources.GetString("MenuConfiguracion_EstablecerIpLocal", culture);
            remotaToolStripMenuItem.Text = resources.GetString("Principal_Remota", culture);
            comunicacionesToolStripMenuItem.Text = resources.GetString("MenuConfiguracion_Comunicaciones", culture);
            idiomaToolStripMenuItem.Text = resources.GetString("MenuConfiguracion_Idiomas", culture);
            chequearLCNsToolStripMenuItem.Text = resources.GetString("MenuConfiguracion_ChequearLCNs", culture);
            chequearSIDToolStripMenuItem.Text = resources.GetString("MenuConfiguracion_ChequearSIDs", culture);
            guardarTramasToolStripMenuItem.Text = resources.GetString("MenuConfiguracion_GuardarTramas", culture);

            // Subelementos de Instalación.
            datosDeLaInstalaciónToolStripMenuItem.Text = resources.GetString("MenuInstalacion_DatosInstalacion", culture);
            configuraciónRemotaToolStripMenuItem.Text = resources.GetString("MenuInstalacion_ConfiguracionRemota", culture);
            canalesDeSalidaToolStripMenuItem.Text = resources.GetString("MenuInstalacion_CanalesSalida", culture);
            nivelDeSalidaEqOLToolStripMenuItem.Text = resources.GetString("MenuInstalacion_NivelSalidaEqOL", culture);
            tablasNITToolStripMenuItem.Text = resources.GetString("MenuInstalacion_TablasNIT", culture);
            actualizaciónDelFirmwareToolStripMenuItem.Text = resources.GetString("MenuInstalacion_ActualizacionFW", culture);
            monitorizarToolStripMenuItem.Text = resources.GetString("MenuInstalacion_Monitorizacion", culture);
            monitorizaciónToolStripMenuItem.Text = resources.GetString("MenuMonitorizacion_Monitorizacion", culture);
            alarmasToolStripMenuItem.Text = resources.GetString("MenuMonitorizacion_Alarmas", culture);
            logsToolStripMenuItem.Text = resources.GetString("MenuMonitorizacion_Logs", culture);
            // This item has no menu key of its own: it reuses the AACS_Titulo text and appends an
            // ellipsis to it.
            asignacionAutomaticaDeCanalesDeSalidaToolStripMenuItem.Text = resources.GetString("AACS_Titulo", culture) + "...";
            memorizarInstalaciónToolStripMenuItem.Text = resources.GetString("MenuInstalacion_MemorizarInstalacion", culture);
            recuperarDatosInicialesToolStripMenuItem.Text = resources.GetString("MenuInstalacion_RestaurarInstalacion", culture);
            generarInformeToolStripMenuItem.Text = resources.GetString("Principal_GenerarInforme", culture);

            // Subelementos de Ayuda.
            ayudaToolStripMenuItem1.Text = resources.GetString("MenuAyuda_Ayuda", culture);
            abrirManualToolStripMenuItem.Text = resources.GetString("MenuAyuda_AbrirManual", culture);
            acercaDeToolStripMenuItem.Text = resources.GetString("MenuAyuda_AcercaDe", culture);

            // Usuario
            cerrarSesiónToolStripMenuItem.Text = resources.GetString("MenuUsuario_CerrarSesion", culture);

            // ToolBar
            if (SerialManager.EstadoConexion == ESTADOCONEXION.ESTADO_CONEXION_ACTIVADA)
                tslbEstadoConexion.ToolTipText = resources.GetString("Principal_Conectado", culture);
            else
                tslbEstadoConexion.ToolTipText = resources.GetString("Principal_Desconectado", culture);
            tsbtConectar.ToolTipText = resources.GetString("General_Conectar", culture);
            tsbtDesconectar.ToolTipText = resources.GetString("General_Desconectar", culture);
            tsbtRefrescar.ToolTipText = resources.GetString("General_Refrescar", culture);
            tsbtMemorizarInstalacion.ToolTipText = resources.GetString("Principal_MemorizarInstalacion", culture);
            tsbtRestaurarInstalacion.ToolTipText = resources.GetString("Principal_RecuperarDatosIniciales", culture);

            // Context menu strip.
            copiarMóduloContextToolStripMenuItem.Text = resources.GetString("MenuEdicion_CopiarModulo", culture);
            pegarMóduloContextToolStripMenuItem.Text = resources.GetString("MenuEdicion_PegarModulo", culture);
            guardarMóduloToolStripMenuItem1.Text = resources.GetString("MenuArchivo_GuardarModulo", culture);
            importarMóduloContextToolStripMenuItem.Text = resources.GetString("MenuEdicion_ImportarModulo", culture);
            guardarInstalaciónBásicaToolStripMenuItem1.Text = resources.GetString("MenuArchivo_GuardarInstalacionBasica", culture);
            guardarInstalaciónCompletaToolStripMenuItem1.Text = resources.GetString("MenuArchivo_GuardarInstalacionCompleta", culture);
            importarInstalaciónToolStripMenuItem1.Text = resources.GetString("MenuEdicion_ImportarInstalacion", culture);

            // EQUIPO
            if (ucEquipo1 != null) ucEquipo1.InitializeLanguage();

            // ÁRBOL DE EQUIPOS
            ucTreeView1.InitializeLanguage();
        }
        /// <summary>
        /// Builds a new TimeoutConfiguration on each call from the application settings. It takes
        /// the remote set when OpcionDeConexion equals RemoteConnectionOption and the local set for
        /// any other value. The result is a snapshot, so later changes to the settings do not reach
        /// a configuration that was already built.
        /// </summary>
        private TimeoutConfiguration GetTimeoutConfiguration()
        {
            TimeoutConfiguration config = new TimeoutConfiguration();
            if (Properties.Settings.Default.OpcionDeConexion == RemoteConnectionOption)
            {
                config.SyncTime = Properties.Settings.Default.TiempoSincronizacionRemoto;
                config.SyncTimeout = Properties.Settings.Default.TiempoEsperaSincronizacionRemoto;
                config.ConnectionTimeout = Properties.Settings.Default.TimeoutConexionRemoto;
                config.PresentationTimeout = Properties.Settings.Default.TimeoutPresentacionRemoto;
                config.RefreshTimeout = Properties.Settings.Default.TimeoutRefrescoRemoto;
                config.ReadParametersTimeout = Properties.Settings.Default.TimeoutLecturaParametrosRemoto;
                config.ReadGlobalParametersTimeout = Properties.Settings.Default.TimeoutLecturaParametrosGlobalesRemoto;
                config.ProgramParametersTimeout = Properties.Settings.Default.TimeoutProgramacionParametrosRemoto;
                config.ProgramGlobalParametersTimeout = Properties.Settings.Default.TimeoutProgramacionParametrosGlobalesRemoto;
                config.MemorizeParametersTimeout = Properties.Settings.Default.TimeoutMemorizacionRemoto;
                config.MemorizeGlobalParametersTimeout = Properties.Settings.Default.TimeoutMemorizacionParametrosGlobalesRemoto;
                config.RecoveryParametersTimeout = Properties.Settings.Default.TimeoutRestauracionRemoto;
                config.RecoveryGlobalParametersTimeout = Properties.Settings.Default.TimeoutRestauracionParametrosGlobalesRemoto;
                config.UpdateTimeout = Properties.Settings.Default.TimeoutUpdateRemoto;
                config.ReadLogsTimeout = Properties.Settings.Default.TimeoutLeerLogsRemoto;
                config.CleanLogsTimeout = Properties.Settings.Default.TimeoutBorrarLogsRemoto;
                config.ReadAlarmsTimeout = Properties.Settings.Default.TimeoutLeerAlarmasRemoto;
                config.CleanAlarmsTimeout = Properties.Settings.Default.TimeoutBorrarAlarmasRemoto;
                config.BuildNitTableTimeout = Properties.Settings.Default.TimeoutGenerarTablaNitRemoto;
                config.CheckAnalogueStandardTimeout = Properties.Settings.Default.TimeoutChequeoStandardAnalogicoRemoto;
                // ResetTimeout reads the same TimeoutReset setting in both branches, so it has no
                // separate remote value.
                config.ResetTimeout = Properties.Settings.Default.TimeoutReset;
            }
            else
            {
                config.SyncTime = Properties.Settings.Default.TiempoSincronizacion;
                config.SyncTimeout = Properties.Settings.Default.TiempoEsperaSincronizacion;
                config.ConnectionTimeout = Properties.Settings.Default.TimeoutConexion;
                config.PresentationTimeout = Properties.Settings.Default.TimeoutPresentacion;
                config.RefreshTimeout = Properties.Settings.Default.TimeoutRefresco;
                config.ReadParametersTimeout = Properties.Settings.Default.TimeoutLecturaParametros;
                config.ReadGlobalParametersTimeout = Properties.Settings.Default.TimeoutLecturaParametrosGlobales;
                config.ProgramParametersTimeout = Properties.Settings.Default.TimeoutProgramacionParametros;
                config.ProgramGlobalParametersTimeout = Properties.Settings.Default.TimeoutProgramacionParametrosGlobales;
                config.MemorizeParametersTimeout = Properties.Settings.Default.TimeoutMemorizacion;
                config.MemorizeGlobalParametersTimeout = Properties.Settings.Default.TimeoutMemorizacionParametrosGlobales;
                config.RecoveryParametersTimeout = Properties.Settings.Default.TimeoutRestauracion;
                config.RecoveryGlobalParametersTimeout = Properties.Settings.Default.TimeoutRestauracionParametrosGlobales;
                config.UpdateTimeout = Properties.Settings.Default.TimeoutUpdate;
                config.ReadLogsTimeout = Properties.Settings.Default.TimeoutLeerLogs;
                config.CleanLogsTimeout = Properties.Settings.Default.TimeoutBorrarLogs;
                config.ReadAlarmsTimeout = Properties.Settings.Default.TimeoutLeerAlarmas;
                config.CleanAlarmsTimeout = Properties.Settings.Default.TimeoutBorrarAlarmas;
                config.BuildNitTableTimeout = Properties.Settings.Default.TimeoutGenerarTablaNit;
                config.CheckAnalogueStandardTimeout = Properties.Settings.Default.TimeoutChequeoStandardAnalogico;
                config.ResetTimeout = Properties.Settings.Default.TimeoutReset;
            }
            // The cloud connection timeout is set after the branch, so local and remote modes
            // share it. The setting is read under its name TimoeutConexionALaNube, spelled as it
            // stands.
            config.ConnectToCloudTimeout = Properties.Settings.Default.TimoeutConexionALaNube;

            return config;
        }
        /// <summary>
        /// Applies the culture to the application, to the resource class VisualizadorCabecera and
        /// to AlarmString, then stores culture.Name (for example "es-ES") in IdiomaSeleccionado. It
        /// does not relabel controls that already exist; InitializeLanguage does that.
        /// </summary>
        public void SetCulture(CultureInfo culture)
        {
            Application.CurrentCulture = culture;
            VisualizadorCabecera.Culture = culture;
            AlarmString.Culture = culture;

            // Only the saving step is guarded. If the save fails, the culture stays changed in
            // memory for this session, and the error is shown to the user, logged through
            // TraceLogger and written to debug output.
            try
            {
                Properties.Settings.Default.IdiomaSeleccionado = culture.Name;
                Properties.Settings.Default.Save();
            }
            catch (Exception ex)
            {
                string errorMessage = "Error setting language.";
                MessageBox.Show(errorMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                TraceLogger.SaveLog(errorMessage, ex);
                Debug.Write(ex.Message);
                Debug.Write(ex.StackTrace);
            }
        }
        /// <summary>
        /// Visualizador cabecera Load.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormPrincipalLoad(object sender, EventArgs e)
        {
            // On load the current energy options are saved; ClosingTasksAsync restores them at
            // shutdown.
            SaveEnergyOptions();
        }
        /// <summary>
        /// Visualizador cabecera FormClosing.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void FormPrincipalFormClosing(object sender, FormClosingEventArgs e)
        {
            // On the first close request doClose is false, so the close is cancelled and the
            // cleanup runs. Cancel must be set before the await, because WinForms reads the event
            // arguments as soon as the handler returns at its first await. Once cleanup sets
            // doClose, the Close call made from the timer passes through this handler untouched.
            if (!doClose)
            {
                e.Cancel = true;
                await ClosingTasksAsync();
            }
        }
        private async Task ClosingTasksAsync()
        {
            // Runs the cleanup in a fixed order: restore energy options, mark the disconnection as
            // manual, free the serial link and child windows, then allow the close and schedule
            // it.
            RestoreEnergyOptions();

            // Desconectamos.
            desconexionManual = true;
            // desconexionManual is raised before the serial link is released, so it is already set
            // while the disconnection takes place.
            await FreeResourcesAsync();

            // doClose is set only after resources are freed, so the second Close reaches a form
            // whose serial link and child windows are already released.
            doClose = true;

            // Close is not called directly. A new timer is made for each run, and with AutoReset
            // false its Elapsed event fires once, 50 ms later. Because the tick must Invoke onto
            // the UI thread, the second Close always runs after the current FormClosing handler
            // has returned.
            doCloseTimer = new System.Timers.Timer();
            doCloseTimer.AutoReset = false;
            doCloseTimer.Interval = 50;
            doCloseTimer.Elapsed += DoCloseTimerTick;
            doCloseTimer.Start();
        }
        /// <summary>
        /// This is the blocking twin of FreeResourcesAsync and follows the same steps, but
        /// Thread.Sleep(200) stalls the calling thread instead of awaiting. The serial manager is
        /// disconnected (if active) and disposed only when Headend is non-null. ucPanel1 and the
        /// child windows are released in every case.
        /// </summary>
        public void FreeResources()
        {
            // Desconectamos.
            if (Headend != null)
            {
                if (SerialManager.EstadoConexion == ESTADOCONEXION.ESTADO_CONEXION_ACTIVADA)
                {
                    SerialManager.Desconectar();
                    // A 200 ms pause separates Desconectar from Dispose of the serial manager.
                    Thread.Sleep(200);
                }
                SerialManager.Dispose();
            }

            ucPanel1.Dispose();

            // Se cierra el formulario en el que estemos.
            CloseWindows();
        }
        /// <summary>
        /// Used by ClosingTasksAsync. Awaiting Task.Delay(200) keeps the UI thread pumping messages
        /// during the pause. When the method is called from the UI thread, the code after the await
        /// also runs there, so ucPanel1.Dispose and CloseWindows stay on the UI thread.
        /// </summary>
        public async Task FreeResourcesAsync()
        {
            // Desconectamos.
            if (Headend != null)
            {
                if (SerialManager.EstadoConexion == ESTADOCONEXION.ESTADO_CONEXION_ACTIVADA)
                {
                    SerialManager.Desconectar();
                    await Task.Delay(200);
                }
                SerialManager.Dispose();
            }

            // The panel is disposed whether or not a Headend is loaded.
            ucPanel1.Dispose();

            // Se cierra el formulario en el que estemos.
            CloseWindows();
        }
        /// <summary>
        /// Each child-window field that is non-null is closed and then disposed, so that window's
        /// closing events run before its resources are released. A null field means that window was
        /// never created and is skipped.
        /// </summary>
        private void CloseWindows()
        {
            if (installationDataWindow != null)
            {
                installationDataWindow.Close();
                installationDataWindow.Dispose();
            }
            if (outputChannelsWindow != null)
            {
                outputChannelsWindow.Close();
                outputChannelsWindow.Dispose();
            }
            if (eqOlOutLevelWindow != null)
            {
                eqOlOutLevelWindow.Close();
                eqOlOutLevelWindow.Dispose();
            }
            if (nitTablesWindow != null)
            {
                nitTablesWindow.Close();
                nitTablesWindow.Dispose();
            }
            if (formActualizacionFirmware != null)
            {
                formActualizacionFirmware.Close();
                formActualizacionFirmware.Dispose();
            }
            if (formAlarmas != null)
            {
                formAlarmas.Close();
                formAlarmas.Dispose();
            }
            if (formMonitorizacion != null)
            {
                formMonitorizacion.Close();
                formMonitorizacion.Dispose();
            }
            if (formLogs != null)
            {
                formLogs.Close();
                formLogs.Dispose();
            }
            if (outputChannelsAutomaticAssignmentWindow != null)
            {
                outputChannelsAutomaticAssignmentWindow.Close();
                outputChannelsAutomaticAssignmentWindow.Dispose();
            }
            if (formLecturaParametrosTodosLosEquipos != null)
            {
                formLecturaParametrosTodosLosEquipos.Close();
                formLecturaParametrosTodosLosEquipos.Dispose();
            }
            if (programmingInstallationWindow != null)
            {
                programmingInstallationWindow.Close();
                programmingInstallationWindow.Dispose();
            }
            if (formMemorizarRecuperarInstalacion != null)
            {
                formMemorizarRecuperarInstalacion.Close();
                formMemorizarRecuperarInstalacion.Dispose();
            }
            if (formAcercaDe != null)
            {
                formAcercaDe.Close();
                formAcercaDe.Dispose();
            }
            if (formIdiomas != null)
            {
                formIdiomas.Close();
                formIdiomas.Dispose();
            }
            if (dataSendingWindow != null)
            {
                dataSendingWindow.Close();
                dataSendingWindow.Dispose();
            }
            if (formAvisoConmutador != null)
            {
                formAvisoConmutador.Close();
                formAvisoConmutador.Dispose();
            }
            if (updateUcfWindow != null)
            {
                updateUcfWindow.Close();
                updateUcfWindow.Dispose();
            }
            if (formConfiguracionRemota != null)
            {
                formConfiguracionRemota.Close();
                formConfiguracionRemota.Dispose();
            }
            if (formEstablecerIpLocal != null)
            {
                formEstablecerIpLocal.Close();
                formEstablecerIpLocal.Dispose();
            }
            if (formSeleccionarPuertoCom != null)
            {
                formSeleccionarPuertoCom.Close();
                formSeleccionarPuertoCom.Dispose();
            }
        }
        /// <summary>
        /// With no SynchronizingObject set, the timer raises Elapsed on a thread-pool thread. The
        /// handler takes EventArgs, which accepts ElapsedEventArgs. Invoke carries the Stop and
        /// Close calls to the UI thread, where Close re-enters FormPrincipalFormClosing with
        /// doClose already true.
        /// </summary>
        private void DoCloseTimerTick(object sender, EventArgs e)
        {
            Invoke((Action)delegate ()
            {
                doCloseTimer.Stop();
                Close();
            });
        }
        /// <summary>
        /// Shows a Yes/No box built from resource keys and returns true only when the user picks
        /// Yes; any other result yields false. The box is shown synchronously, before the await, on
        /// whatever thread raised the event; the Task.Run only copies the answer into returnResult.
        /// </summary>
        private async Task<bool> SerialManagerAskIfMcuIsConnected(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBoxHelper.Show("SerialManager_PreguntaConexionMCU", "SerialManager_ConexionMCU", MessageBoxButtons.YesNo);
            bool returnResult = false;
            await Task.Run(() =>
            {
                if (dialogResult == DialogResult.Yes)
                    returnResult = true;
            });

            return returnResult;
        }
        /// <summary>
        /// Moves itself to the UI thread with Invoke, then uses updatingUcf to pick the mode.
        /// During a UCF update it clears the flag and closes updateUcfWindow if it is visible.
        /// Otherwise it raises FirmwareUpdateChangedEvent for the ordinary firmware update.
        /// </summary>
        private void SerialManagerFwUpdateFinished()
        {
            if (InvokeRequired) Invoke(new Action(SerialManagerFwUpdateFinished));
            else
            {
                if (updatingUcf)
                {
                    updatingUcf = false;
                    if (updateUcfWindow != null && updateUcfWindow.Visible) updateUcfWindow.Close();
                }
                else FirmwareUpdateChangedEvent?.Invoke();
            }
        }
        /// <summary>
        /// Does nothing while a UCF update is running. Otherwise it writes ultimaVersionFW into the
        /// firmware slot chosen by lastFwType (1 to 4) on the node's RealModuleBase config, and on
        /// its Module config when Module is loaded. For example, lastFwType 3 sets Fw3Version on
        /// both. Any other lastFwType value, or a node that cannot be found, updates no version.
        /// The event is raised with the frame and position either way.
        /// </summary>
        private void SerialManagerFwUpdateModuleStatusChanged(object sender, Address address)
        {
            if (InvokeRequired)
                Invoke(new EventHandler<Address>(SerialManagerFwUpdateModuleStatusChanged), sender, address);
            else
            {
                if (!updatingUcf)
                {
                    ucTreeNode node = ucTreeView1.GetNode(address);
                    if (node != null)
                    {
                        switch (lastFwType)
                        {
                            case 1:
                                node.RealModuleBase.Cfg.Fw1Version = ultimaVersionFW;
                                if (node.Module != null)
                                    node.Module.cfg.Fw1Version = ultimaVersionFW;
                                break;
                            case 2:
                                node.RealModuleBase.Cfg.Fw2Version = ultimaVersionFW;
                                if (node.Module != null)
                                    node.Module.cfg.Fw2Version = ultimaVersionFW;
                                break;
                            case 3:
                                node.RealModuleBase.Cfg.Fw3Version = ultimaVersionFW;
                                if (node.Module != null)
                                    node.Module.cfg.Fw3Version = ultimaVersionFW;
                                break;
                            case 4:
                                node.RealModuleBase.Cfg.Fw4Version = ultimaVersionFW;
                                if (node.Module != null)
                                    node.Module.cfg.Fw4Version = ultimaVersionFW;
                                break;
                        }
                    }
                    FirmwareUpdateModuleChangedEvent?.Invoke(address.Frame, address.Position);
                }
            }
        }
        /// <summary>
        /// Moves to the UI thread, then passes the failing module's frame and position to
        /// FirmwareUpdateModuleErrorEvent.
        /// </summary>
        private void SerialManagerFwUpdateModuleErrorOcurred(object sender, Address e)
        {
            if (InvokeRequired)
                Invoke(new EventHandler<Address>(SerialManagerFwUpdateModuleErrorOcurred), sender, e);
            else FirmwareUpdateModuleErrorEvent?.Invoke(e.Frame, e.Position);
        }
        /// <summary>
        /// Uses updatingUcf to pick the mode: a cancelled UCF update closes updateUcfWindow, and
        /// any other cancelled update raises CancelarFirmwareUpdateEvent, once the handler is on
        /// the UI thread.
        /// </summary>
        private void SerialManagerFwUpdateCanceled()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(SerialManagerFwUpdateCanceled));
            }
            else
            {
                if (updatingUcf)
                    updateUcfWindow.Close();
                else
                    CancelarFirmwareUpdateEvent?.Invoke();
            }
        }
        /// <summary>
        /// The error box is owned by this form and is shown only after moving to the UI thread.
        /// </summary>
        private void SerialManagerRemoteConnectionProblemOcurred()
        {
            if (InvokeRequired)
                Invoke(new Action(SerialManagerRemoteConnectionProblemOcurred));
            else
                MessageBoxHelper.Show(this, "Conectar_ErrorDeConexión", "General_Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// Acceptance of the user name takes no action here; the connection call is made in
        /// SerialManagerImeiAcceptedByCloud.
        /// </summary>
        private void SerialManagerUserNameAcceptedByCloud()
        {
        }
        /// <summary>
        /// When the cloud accepts the IMEI, conectar is called directly on the thread that raised
        /// the event.
        /// </summary>
        private void SerialManagerImeiAcceptedByCloud()
        {
            conectar();
        }
        /// <summary>
        /// Maps the refusal reason to a title and a message. An unknown user, and any reason not
        /// listed, use the cloud title. A check in progress, an installation serving another user
        /// and an unreachable installation use the installation title. For example,
        /// SIRVIENDO_A_OTRO_USUARIO pairs ConexionCloud_NoSePuedeConectarInstalacion with
        /// ConexionCloud_SirviendoAOtroUsuario.
        /// </summary>
        private void SerialManagerCantConnectToCloud(object sender, QuanoLix.Constants.RAZON_NO_SE_PUEDE_CONECTAR e)
        {
            string errorTitle;
            string errorMessage;
            switch (e)
            {
                case QuanoLix.Constants.RAZON_NO_SE_PUEDE_CONECTAR.USUARIO_DESCONOCIDO:
                    errorTitle = VisualizadorCabecera.ConexionCloud_NoSePuedeConectarNube;
                    errorMessage = VisualizadorCabecera.ConexionCloud_UsuarioDesconocido;
                    break;
                case QuanoLix.Constants.RAZON_NO_SE_PUEDE_CONECTAR.CHEQUEO_EN_CURSO:
                    errorTitle = VisualizadorCabecera.ConexionCloud_NoSePuedeConectarInstalacion;
                    errorMessage = VisualizadorCabecera.ConexionCloud_ChequeoEnCurso;
                    break;
                case QuanoLix.Constants.RAZON_NO_SE_PUEDE_CONECTAR.SIRVIENDO_A_OTRO_USUARIO:
                    errorTitle = VisualizadorCabecera.ConexionCloud_NoSePuedeConectarInstalacion;
                    errorMessage = VisualizadorCabecera.ConexionCloud_SirviendoAOtroUsuario;
                    break;
                case QuanoLix.Constants.RAZON_NO_SE_PUEDE_CONECTAR.INALCANZABLE:
                    errorTitle = VisualizadorCabecera.ConexionCloud_NoSePuedeConectarInstalacion;
                    errorMessage = VisualizadorCabecera.ConexionCloud_InstalacionInalcanzable;
                    break;
                default:
                    errorTitle = VisualizadorCabecera.ConexionCloud_NoSePuedeConectarNube;
                    errorMessage = VisualizadorCabecera.ConexionCloud_ErrorDesconocido;
                    break;
            }
            // The list holds the title first and the message second. mostrarMensajeError is queued
            // to the thread pool, so this handler returns without waiting for the message to be
            // shown.
            List<string> errorMessageTexts = new List<string>(new string[] { errorTitle, errorMessage });
            ThreadPool.QueueUserWorkItem(mostrarMensajeError, errorMessageTexts);
        }
        /// <summary>
        /// Checks ucTreeView1.InvokeRequired and, when needed, moves the call to the UI thread. It
        /// then closes the data-sending window if it is active and drops the recovered module from
        /// programmedModules. It refreshes the memorize/recover controls and clears any pending
        /// device restore. If the tree selection is that module, it resets its buttons, cursor and
        /// status texts. Last, it reads the module's parameters again.
        /// </summary>
        private void SerialManagerModuleRecoveryFinished()
        {
            if (ucTreeView1.InvokeRequired)
                Invoke(new Action(SerialManagerModuleRecoveryFinished));
            else
            {
                if (IsDataSendingWindowActive)
                    dataSendingWindow.Close();

                // After the recovered address is removed, that module no longer counts as
                // programmed, which can disable the memorize/recover controls below.
                programmedModules.Remove(lastRecoveredModule);

                UpdateMemorizeRecoverInstallationVisuals();

                // Cierre por error de programación de recuperación de parámetros del equipo.
                if (pendienteRestaurarEquipo)
                    pendienteRestaurarEquipo = false;

                // Actualizamos parámetros del equipo que se acaba de recuperar.
                Address address = lastRecoveredModule;
                ucTreeNode selectedNode = (ucTreeNode)ucTreeView1.SelectedNode;
                if (selectedNode != null &&
                    selectedNode.NodeType == TreeNodeTypes.Module &&
                    selectedNode.FrameNumber == address.Frame && selectedNode.PositionNumber == address.Position)
                {
                    ucEquipo1.InitializeAcceptCancelButtons();
                    this.Cursor = Cursors.Arrow;
                    UpdateDeveloperInformation(VisualizadorCabecera.Principal_Info_RestauracionFinal);
                    UpdateStatusBarInformation(VisualizadorCabecera.Principal_Info_RestauracionFinal);
                }

                // An unchecked cast of -1 sets every bit of the Sections value, so any flag that
                // Sections defines is included in the read.
                Constants.Sections sections = unchecked((Constants.Sections)(-1));
                lecturaParametros(address.Frame, address.Position, sections, 2);
            }
        }
        /// <summary>
        /// Enables the two menu items and the two toolbar buttons together when at least one module
        /// is in programmedModules or the headend is marked programmed. For example, an empty list
        /// with isHeadendProgrammed false disables all four.
        /// </summary>
        private void UpdateMemorizeRecoverInstallationVisuals()
        {
            bool enable = programmedModules.Count > 0 || isHeadendProgrammed;
            memorizarInstalaciónToolStripMenuItem.Enabled = enable;
            recuperarDatosInicialesToolStripMenuItem.Enabled = enable;
            tsbtMemorizarInstalacion.Enabled = enable;
            tsbtRestaurarInstalacion.Enabled = enable;
        }
        /// <summary>
        /// Checks ucTreeView1 for the thread switch, then calls SerialManager.Presentar on the UI
        /// thread once a refresh completes.
        /// </summary>
        private void SerialManagerRefreshFinished()
        {
            if (ucTreeView1.InvokeRequired)
                Invoke(new Action(SerialManagerRefreshFinished));
            else
                SerialManager.Presentar();
        }
    }
}
