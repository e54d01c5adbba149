/*
 * Keeps the main window in step with the serial link and the headend. It turns a module's reported
 * type into the matching virtual-equipment object and refreshes a module's LEDs on whichever panel
 * view is showing. It also updates connection icons and toolbar buttons, and sends informational
 * and progress messages to the main text box, the status bar or the active child window. It
 * handles the end of headend configuration read, program, memorize, recover and NIT-generation
 * operations. Nearly every handler first checks InvokeRequired and re-invokes itself on the UI
 * thread before touching controls. Shared fields such as lastInformationKey, desconexionManual,
 * tablaNitGenerada and isHeadendProgrammed carry state from one call to the next, and several
 * completions start further reads through lecturaParametrosGlobales or lecturaParametros.
 */
using CabeceraClases;
using CabeceraUserControls;
using QuanoLix;
using QuanoLix.Classes;
using static QuanoLix.Constants;
using QuanoLix.Sections;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using VisualizadorCabecera.Utils;

namespace VisualizadorCabecera
{
    public partial class FormPrincipal : Form
    {
        #region Parseo a equipo virtual
        /// <summary>
        /// Builds the virtual representation of a module by choosing the type-specific ParseEquipo
        /// factory from the real module's configured type, not from equipoBase. Some factories take
        /// both objects and others only equipoBase, so the real module serves as the type selector
        /// and, for most types, as a second input. Any type not listed falls to Equipo_Desconocido,
        /// so the method always returns the result of some factory.
        /// </summary>
        private EquipoVirtual parsearAEquipoVirtual(ModuleBase equipoBase, ModuleBase equipoReal)
        {
            EquipoVirtual equipoVirtual;

            // The switch key comes from equipoReal.Cfg, so equipoReal must be non-null even for
            // the types whose factory ignores it.
            switch (equipoReal.Cfg.ModuleType)
            {
                case ModuleTypes.Acm8000:
                    equipoVirtual = Equipo_ACM_8000.ParseEquipo(equipoBase, equipoReal);
                    break;
                case ModuleTypes.Cif8000:
                    equipoVirtual = Equipo_CIF_8000.ParseEquipo(equipoBase, equipoReal);
                    break;
                case ModuleTypes.CifTwin8000:
                    equipoVirtual = Equipo_CIF_TWIN_8000.ParseEquipo(equipoBase, equipoReal);
                    break;
                case ModuleTypes.Dmt8000:
                    equipoVirtual = Equipo_DMT_8000.ParseEquipo(equipoBase, equipoReal);
                    break;
                case ModuleTypes.Ecu8000:
                    // ECU, LPU-ETH, MCU, MCU-ETH, SAC-EqOL and SHA-EqOL factories receive only the
                    // base module.
                    equipoVirtual = Equipo_ECU_8000.ParseEquipo(equipoBase);
                    break;
                case ModuleTypes.Fransat8000:
                    equipoVirtual = Equipo_FRANSAT_8000.ParseEquipo(equipoBase, equipoReal);
                    break;
                case ModuleTypes.FransatD8000:
                    equipoVirtual = Equipo_FRANSAT_D_8000.ParseEquipo(equipoBase, equipoReal);
                    break;
                case ModuleTypes.IsoTwin8000:
                    equipoVirtual = Equipo_ISO_TWIN_8000.ParseEquipo(equipoBase, equipoReal);
                    break;
                case ModuleTypes.LpuEth8000:
                    equipoVirtual = Equipo_LPU_ETH_8000.ParseEquipo(equipoBase);
                    break;
                case ModuleTypes.Mcu8000:
                    equipoVirtual = Equipo_MCU_8000.ParseEquipo(equipoBase);
                    break;
                case ModuleTypes.McuEth8000:
                    equipoVirtual = Equipo_MCU_ETH_8000.ParseEquipo(equipoBase);
                    break;
                case ModuleTypes.SacEqOl8000:
                    equipoVirtual = Equipo_SAC_EqOL_8000.ParseEquipo(equipoBase);
                    break;
                case ModuleTypes.Sct8000:
                    equipoVirtual = Equipo_SCT_8000.ParseEquipo(equipoBase, equipoReal);
                    break;
                // The global::QuanoLix qualification names the same ModuleTypes enum that the
                // unqualified cases use through the using directive.
                case global::QuanoLix.ModuleTypes.SctCi8000:
                    equipoVirtual = Equipo_SCT_CI_8000.ParseEquipo(equipoBase, equipoReal);
                    break;
                case ModuleTypes.SctNit8000:
                    equipoVirtual = Equipo_SCT_NIT_8000.ParseEquipo(equipoBase, equipoReal);
                    break;
                case ModuleTypes.SctTwin8000:
                    equipoVirtual = Equipo_SCT_TWIN_8000.ParseEquipo(equipoBase, equipoReal);
                    break;
                case ModuleTypes.SctTwinCi8000:
                    equipoVirtual = Equipo_SCT_TWIN_CI_8000.ParseEquipo(equipoBase, equipoReal);
                    break;
                case ModuleTypes.Sdm8000:
                    equipoVirtual = Equipo_SDM_8000.ParseEquipo(equipoBase, equipoReal);
                    break;
                case global::QuanoLix.ModuleTypes.SdmCi8000:
                    equipoVirtual = Equipo_SDM_CI_8000.ParseEquipo(equipoBase, equipoReal);
                    break;
                case ModuleTypes.SdmMg8000:
                    equipoVirtual = Equipo_SDM_MG_8000.ParseEquipo(equipoBase, equipoReal);
                    break;
                case ModuleTypes.ShaEqOl8000:
                    equipoVirtual = Equipo_SHA_EqOL_8000.ParseEquipo(equipoBase);
                    break;
                case ModuleTypes.Sm8000:
                    equipoVirtual = Equipo_SM_8000.ParseEquipo(equipoBase, equipoReal);
                    break;
                case ModuleTypes.SmSg8000:
                    equipoVirtual = Equipo_SM_SG_8000.ParseEquipo(equipoBase, equipoReal);
                    break;
                case ModuleTypes.SmSgSt8000:
                    equipoVirtual = Equipo_SM_SG_ST_8000.ParseEquipo(equipoBase, equipoReal);
                    break;
                case ModuleTypes.SmSgW8000:
                    equipoVirtual = Equipo_SM_SG_W_8000.ParseEquipo(equipoBase, equipoReal);
                    break;
                case ModuleTypes.SmSt8000:
                    equipoVirtual = Equipo_SM_ST_8000.ParseEquipo(equipoBase, equipoReal);
                    break;
                case ModuleTypes.SmTwin8000:
                    equipoVirtual = Equipo_SM_TWIN_8000.ParseEquipo(equipoBase, equipoReal);
                    break;
                case ModuleTypes.SmTwinSt8000:
                    equipoVirtual = Equipo_SM_TWIN_ST_8000.ParseEquipo(equipoBase, equipoReal);
                    break;
                case ModuleTypes.SmTwinW8000:
                    equipoVirtual = Equipo_SM_TWIN_W_8000.ParseEquipo(equipoBase, equipoReal);
                    break;
                case ModuleTypes.Stt8000:
                    equipoVirtual = Equipo_STT_8000.ParseEquipo(equipoBase, equipoReal);
                    break;
                case global::QuanoLix.ModuleTypes.SttCi8000:
                    equipoVirtual = Equipo_STT_CI_8000.ParseEquipo(equipoBase, equipoReal);
                    break;
                case ModuleTypes.SttTwin8000:
                    equipoVirtual = Equipo_STT_TWIN_8000.ParseEquipo(equipoBase, equipoReal);
                    break;
                case global::QuanoLix.ModuleTypes.SttTwinCi8000:
                    equipoVirtual = Equipo_STT_TWIN_CI_8000.ParseEquipo(equipoBase, equipoReal);
                    break;
                case ModuleTypes.SttTwinMs8000:
                    equipoVirtual = Equipo_STT_TWIN_MS_8000.ParseEquipo(equipoBase, equipoReal);
                    break;
                case ModuleTypes.Tdm8000:
                    equipoVirtual = Equipo_TDM_8000.ParseEquipo(equipoBase, equipoReal);
                    break;
                case ModuleTypes.Ttt8000:
                    equipoVirtual = Equipo_TTT_8000.ParseEquipo(equipoBase, equipoReal);
                    break;
                case ModuleTypes.TttCi8000:
                    equipoVirtual = Equipo_TTT_CI_8000.ParseEquipo(equipoBase, equipoReal);
                    break;
                case ModuleTypes.TttTwin8000:
                    equipoVirtual = Equipo_TTT_TWIN_8000.ParseEquipo(equipoBase, equipoReal);
                    break;
                case ModuleTypes.TttTwinCi8000:
                    equipoVirtual = Equipo_TTT_TWIN_CI_8000.ParseEquipo(equipoBase, equipoReal);
                    break;
                default:
                    // Unrecognised module types still yield an object, built from equipoBase
                    // alone, rather than null or an exception.
                    equipoVirtual = Equipo_Desconocido.ParseEquipo(equipoBase);
                    break;
            }

            return equipoVirtual;
        }
        #endregion Parseo a equipo virtual
        #region Seguir monitorizando
        /// <summary>
        /// The object parameter gives this method the shape of a WaitCallback or TimerCallback, so
        /// it can run on a secondary thread. It waits two seconds and then starts another
        /// monitoring pass only if monitoring is still switched on. Clearing
        /// monitorizacionEquipoActiva during the wait is therefore enough to stop the next pass.
        /// </summary>
        private void seguirMonitorizando(Object stateInfo)
        {
            Console.WriteLine("FormPrincipal.seguirMonitorizando()");

            Thread.Sleep(2000);  //Número de milisegundos que queremos esperar en el hilo secundario antes de seguir monitorizando.

            Console.WriteLine("FormPrincipal.seguirMonitorizando() 2");
            Console.WriteLine("\tFormPrincipal.monitorizacionEquipoActiva == " + monitorizacionEquipoActiva);

            // The flag is read after the sleep, not before it, so a stop request made during the
            // two-second wait is honoured.
            if (monitorizacionEquipoActiva)
                ucEquipo1_MonitorizarEquipo();
        }
        #endregion Seguir monitorizando
        #region Actualizar LED
        /// <summary>
        /// Decodes the module status from equipoBase and pushes its Leds value into whichever
        /// control currently shows that frame and position. In frame view the frame number must
        /// match; in installation view the frame is found first and then the module inside it. In
        /// any other panel state, or when no control matches, nothing is updated. bastidor and
        /// posicion are narrowed with unchecked byte casts, so a value such as 256 becomes 0.
        /// </summary>
        private void actualizarLedEnEquipo(ModuleBase equipoBase, int bastidor, int posicion)
        {
            S02ModStatus s = S02ModStatus.Parse(equipoBase);

            switch (ucPanel1.State)
            {
                case PanelStates.ShowingModule:
                    // In module view the single module control is updated without checking that it
                    // shows this frame and position; the coordinates are only passed on to
                    // UpdateLed.
                    ucPanel1.ModuleControl.UpdateLed((byte)bastidor, (byte)posicion, s.Leds);
                    break;
                case PanelStates.ShowingFrame:
                    if (ucPanel1.FrameControl.FrameNumber == bastidor)
                    {
                        // Every child of the frame control is cast to ucImagenEquipo, so any other
                        // kind of child control would raise InvalidCastException here.
                        foreach (Control controlEquipo in ucPanel1.FrameControl.Controls)
                        {
                            ucImagenEquipo ucEquipo = (ucImagenEquipo)controlEquipo;

                            if (ucEquipo.Position == posicion)
                            {
                                ucEquipo.UpdateLed((byte)bastidor, (byte)posicion, s.Leds);
                                // Stops at the first control whose Position matches, so only one
                                // module image per position is updated.
                                break;
                            }
                        }
                    }
                    break;
                case PanelStates.ShowingInstallation:
                    // Installation view nests module images inside frame controls, so the search
                    // runs in two stages: find the frame by number, then find the module by
                    // position.
                    ucFrame ucFrameBastidor = null;

                    foreach (Control controlBastidor in ucPanel1.InstallationControl.Controls)
                    {
                        ucFrame ucFrameBastidor2 = (ucFrame)controlBastidor;

                        if (ucFrameBastidor2.FrameNumber == bastidor)
                        {
                            ucFrameBastidor = ucFrameBastidor2;
                            break;
                        }
                    }

                    // The target frame is not among the shown frames, so no LED can be updated.
                    if (ucFrameBastidor == null)
                        break;

                    //Obtenemos el usercontrol de la posición que nos llega por parámetros.
                    ucImagenEquipo u = null;

                    foreach (Control controlEquipo in ucFrameBastidor.Controls)
                    {
                        ucImagenEquipo ucEquipo = (ucImagenEquipo)controlEquipo;

                        if (ucEquipo.Position == posicion)
                        {
                            u = ucEquipo;
                            break;
                        }
                    }

                    // A frame with no module at that position is skipped silently.
                    if (u != null)
                        u.UpdateLed((byte)bastidor, (byte)posicion, s.Leds);
                    break;
            }
        }
        #endregion Actualizar LED
        #region Conexión puerto serie
        /// <summary>
        /// Reflects SerialManager.EstadoConexion in the toolbar. The tooltip reads connected only
        /// in the activated state, so the connecting state also shows the disconnected text.
        /// Connecting changes only the icon. Activation enables disconnect and refresh, leaves
        /// offline mode, shows the menus and hides the background image before calling
        /// SerialManager.Presentar. Deactivation clears the interface and, unless the disconnection
        /// was manual, logs it and shows a warning off the UI thread. Only NullReferenceException
        /// is caught; it is shown and logged.
        /// </summary>
        private void SerialManagerConnectionStatusChanged()
        {
            try
            {
                if (toolStrip2.InvokeRequired)
                {
                    // Invoke blocks until the UI thread has run this same method, which then takes
                    // the else branch because InvokeRequired is false there.
                    Invoke(new System.Action(SerialManagerConnectionStatusChanged));
                }
                else
                {
                    System.Globalization.CultureInfo cultureInfo = System.Windows.Forms.Application.CurrentCulture;
                    // A ResourceManager is built on each call over the assembly's main resources;
                    // translations follow the application's current culture.
                    System.Resources.ResourceManager rm = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetExecutingAssembly());

                    if (SerialManager.EstadoConexion == ESTADOCONEXION.ESTADO_CONEXION_ACTIVADA)
                        tslbEstadoConexion.ToolTipText = rm.GetString("Principal_Conectado", cultureInfo);
                    else
                        tslbEstadoConexion.ToolTipText = rm.GetString("Principal_Desconectado", cultureInfo);

                    // The three state checks are separate ifs, so each state only has to match its
                    // own branch.
                    if (SerialManager.EstadoConexion == ESTADOCONEXION.ESTADO_CONECTANDO)
                    {
                        System.Diagnostics.Debug.WriteLine("$$ >> CONECTANDO << $$");
                        tslbEstadoConexion.Image = imgConectando;
                    }

                    if (SerialManager.EstadoConexion == ESTADOCONEXION.ESTADO_CONEXION_ACTIVADA)
                    {
                        System.Diagnostics.Debug.WriteLine("$$ >> CONEXIÓN ACTIVADA << $$");

                        tsbtConectar.Enabled = false;
                        tsbtDesconectar.Enabled = true;
                        tsbtRefrescar.Enabled = true;

                        tslbEstadoConexion.Image = imgConectado;
                        Cursor = Cursors.Arrow;

                        workingWithoutConnection = false;

                        DisplayMenus();

                        pbFondo.Visible = false;

                        SerialManager.Presentar();
                    }

                    if (SerialManager.EstadoConexion == ESTADOCONEXION.ESTADO_CONEXION_DESACTIVADA)
                    {
                        System.Diagnostics.Debug.WriteLine("$$ >> CONEXIÓN DESACTIVADA << $$");

                        tslbEstadoConexion.Image = imgDesconectado;

                        // The interface is cleared on every deactivation, whether manual or not.
                        limpiarInterface();

                        // desconexionManual separates a user-requested disconnect from a lost
                        // link: only the latter is logged (and saved as a data frame when
                        // saveDataFrames is on) and reported to the user.
                        if (desconexionManual == false)
                        {
                            if (saveDataFrames)
                            {
                                TraceLogger.SaveDataFrame("Desconexión", string.Empty);

                            }
                            TraceLogger.SaveLog("Antes de mensaje desconexión", System.Environment.StackTrace);
                            // The disconnection message runs on a thread-pool thread, so this
                            // UI-thread handler returns without waiting for it.
                            System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(mostrarMensajeDesconexionMCU));
                        }
                        // The flag is reset on every deactivation, so the next disconnection
                        // counts as unexpected unless manual code sets it again first.
                        desconexionManual = false;

                        // Forces a collection of all generations right after the interface has
                        // been cleared.
                        GC.Collect();
                    }

                    if (SerialManager.EstadoConexion == ESTADOCONEXION.ESTADO_CONEXION_DESACTIVADA)
                    {
                        tslbEstadoConexion.Image = imgDesconectado;
                    }
                }
            }
            catch (NullReferenceException ex)
            {
                // The product version string is used as the message box caption, and the full
                // stack trace is both shown and logged.
                System.Windows.Forms.MessageBox.Show(ex.Message + Environment.NewLine + Environment.NewLine + ex.StackTrace, FormAcercaDe.Version);
                TraceLogger.SaveLog("Exception en función serialManager_ConnectionStatusChangedEvent()", ex);
            }
        }
        #endregion Conexión puerto serie
        #region datos
        /// <summary>
        /// Turns a hidden progress or information notice into a text fragment and appends it to the
        /// main log box or to the active child window. lastInformationKey groups a run of numbered
        /// notices on one line. Example with translated texts A and B: (A,"1") gives "A" and stores
        /// key A; (A,"2") and (A,"3") each give "."; then (B,"") sees a different stored key, so it
        /// gives a new line plus "B" and a new line, and clears the key. The result is "A.." on one
        /// line and "B" on the next.
        /// </summary>
        private void SerialManagerHiddenInformationUpdated(object sender, InformationData e)
        {
            if (tbInfo.InvokeRequired)
            {
                Invoke(new EventHandler<InformationData>(SerialManagerHiddenInformationUpdated), sender, e);
            }
            else
            {
                System.Globalization.CultureInfo cultureInfo = System.Windows.Forms.Application.CurrentCulture;
                System.Resources.ResourceManager rm = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetExecutingAssembly());
                // ResourceManager.GetString returns null for a key with no resource entry, and
                // null concatenates as an empty string, so an unknown key just adds no text.
                string claveTraducida = rm.GetString(e.Information, cultureInfo);
                string devolverInformacion = string.Empty;

                if (string.IsNullOrEmpty(e.ExtraInformation))
                {
                    // In this branch the key is cleared, not stored, so only numbered notices
                    // (ExtraInformation "1") start a group that later text must break away from.
                    if (lastInformationKey != string.Empty && lastInformationKey != e.Information)
                    {
                        lastInformationKey = string.Empty;
                        devolverInformacion = Environment.NewLine;
                    }

                    devolverInformacion += claveTraducida + Environment.NewLine;
                }
                else
                {
                    int numero;
                    if (int.TryParse(e.ExtraInformation, out numero))
                    {
                        // Count 1 opens a group: the text is written without a trailing new line,
                        // so the dots that follow stay on the same line.
                        if (numero == 1)
                        {
                            devolverInformacion = claveTraducida;

                            if (lastInformationKey != string.Empty && lastInformationKey != e.Information)
                                devolverInformacion = Environment.NewLine + devolverInformacion;

                            lastInformationKey = e.Information;
                        }
                        else
                        {
                            // Any other number, including 0 and negatives, adds a single dot
                            // regardless of its value or key.
                            devolverInformacion = ".";
                        }
                    }
                    else
                    {
                        // Non-numeric extra text is handled like the empty case but is written
                        // after the translated key and a space.
                        if (lastInformationKey != string.Empty && lastInformationKey != e.Information)
                        {
                            lastInformationKey = string.Empty;
                            devolverInformacion = Environment.NewLine;
                        }

                        devolverInformacion += claveTraducida + " " + e.ExtraInformation + Environment.NewLine;
                    }
                }

                // The main box receives text only when none of the listed windows or modes is
                // active. Otherwise the first active window in the order below gets it. When only
                // the EqOL output-level window, the programming-installation window or the
                // memorize/recover mode is active, the fragment is discarded.
                if (!IsInstallationDataWindowActive && !IsOutputChannelsWindowActive && !IsNitTablesWindowActive && !IsEqOlOutLevelWindowActive
                    && !IsProgrammingInstallationWindowActive && !alarmasActivo && !logsActivo && !memorizacionRecuperacionActiva && !IsOutputChannelsAutomaticAssignmentWindowActive)
                {
                    tbInfo.Text += devolverInformacion;
                    // Moving the caret to the end and scrolling keeps the newest text visible;
                    // Refresh repaints at once, without waiting for the next paint message.
                    tbInfo.SelectionStart = tbInfo.Text.Length;
                    tbInfo.ScrollToCaret();
                    tbInfo.Refresh();
                }
                else if (IsOutputChannelsWindowActive)
                {
                    outputChannelsWindow.ActualizarInformacion(devolverInformacion);
                }
                else if (IsNitTablesWindowActive)
                {
                    nitTablesWindow.ActualizarInformacion(devolverInformacion);
                }
                else if (IsOutputChannelsAutomaticAssignmentWindowActive)
                {
                    outputChannelsAutomaticAssignmentWindow.ActualizarInformacion(devolverInformacion);
                }
                else if (logsActivo)
                {
                    formLogs.ActualizarInformacion(devolverInformacion);
                }
                else if (alarmasActivo)
                {
                    formAlarmas.ActualizarInformacion(devolverInformacion);
                }
                else if (IsInstallationDataWindowActive)
                {
                    installationDataWindow.ActualizarInformacion(devolverInformacion);
                }
            }
        }

        /// <summary>
        /// Shows the latest notice in the status-bar label. A numeric ExtraInformation adds (number
        /// % 10) dots to the translated key, so 1, 2 or 3 give 1, 2 or 3 dots, 10 gives none, and
        /// 23 gives 3. Since C# remainder keeps the sign, a negative number gives a negative count
        /// and no dots. Non-numeric text is appended after a space.
        /// </summary>
        private void SerialManagerInformationUpdated(object sender, InformationData e)
        {
            if (statusStrip1.InvokeRequired)
            {
                Invoke(new EventHandler<InformationData>(SerialManagerInformationUpdated), sender, e);
            }
            else
            {
                // Replaces null with an empty string on the shared event args. An empty string
                // does not parse as an integer, so it gives the translated key followed by a
                // trailing space.
                if (string.IsNullOrEmpty(e.ExtraInformation))
                    e.ExtraInformation = string.Empty;

                System.Globalization.CultureInfo cultureInfo = System.Windows.Forms.Application.CurrentCulture;
                System.Resources.ResourceManager rm = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetExecutingAssembly());

                int numero;

                string clave = rm.GetString(e.Information, cultureInfo);                   

                if (int.TryParse(e.ExtraInformation, out numero))
                {
                    int puntos = numero % 10;

                    for (int i = 0; i < puntos; i++)
                        clave += ".";

                    toolStripStatusLabelMensaje.Text = clave;
                }
                else
                {
                    toolStripStatusLabelMensaje.Text = clave + " " + e.ExtraInformation;
                }
            }
        }

        /// <summary>
        /// Mirrors a progress report on the status-bar progress bar. A value above Maximum is first
        /// clamped to Maximum - 1. Any value at or above Maximum then resets the bar to 0, so with
        /// range 0 to 100 a report of 100 or 150 leaves the bar empty. A value below Minimum makes
        /// the ProgressBar.Value setter throw ArgumentOutOfRangeException.
        /// </summary>
        private void SerialManagerProgressValuesUpdated(object sender, ProgressData e)
        {
            if (statusStrip1.InvokeRequired)
            {
                Invoke(new EventHandler<ProgressData>(SerialManagerProgressValuesUpdated), sender, e);
            }
            else
            {
                toolStripProgressBar1.Minimum = e.Minimum;
                toolStripProgressBar1.Maximum = e.Maximum;

                if (e.Value > e.Maximum)
                    toolStripProgressBar1.Value = e.Maximum - 1;
                else
                    toolStripProgressBar1.Value = e.Value;

                if (e.Value >= e.Maximum)
                {
                    toolStripProgressBar1.Value = 0;
                }
            }
        }

        /// <summary>
        /// Routes firmware-update notices. While a UCF update runs they go, untranslated, to
        /// UpdateDeveloperInformation. Otherwise they go to the firmware update form and are
        /// dropped if that form does not exist. Numeric notices extend the current line with dots;
        /// others add a full log line. Either way the form's status line is rewritten as the
        /// translated module label, the current module and the latest text.
        /// </summary>
        private void SerialManagerFwUpdateInformationUpdated(object sender, InformationData e)
        {
            if (this.InvokeRequired)
            {
                Invoke(new EventHandler<InformationData>(SerialManagerFwUpdateInformationUpdated), sender, e);
            }
            else
            {
                if (updatingUcf)
                {
                    UpdateDeveloperInformation(e.Information, e.ExtraInformation);
                }
                else
                {
                    if (string.IsNullOrEmpty(e.ExtraInformation))
                        e.ExtraInformation = string.Empty;

                    System.Globalization.CultureInfo cultureInfo = System.Windows.Forms.Application.CurrentCulture;
                    System.Resources.ResourceManager rm = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetExecutingAssembly());

                    if (formActualizacionFirmware != null)
                    {
                        string actualizarInformacionStatus = string.Empty;

                        int numero;

                        // For a numeric ExtraInformation, 1 logs the translated key and any other
                        // value logs a single dot. The status line gets (number % 10) dots, so 13
                        // logs "." and shows the key followed by three dots.
                        if (int.TryParse(e.ExtraInformation, out numero))
                        {
                            //Quiere decir que ya está en mitad de la actualización y sólo hay que realizar una serie de puntos dependiendo del número que se manda por cada línea recibida.

                            string clave = rm.GetString(e.Information, cultureInfo);

                            if (numero == 1)
                                formActualizacionFirmware.ActualizarInformacion(clave);
                            else
                                formActualizacionFirmware.ActualizarInformacion(".");


                            int puntos = numero % 10;
                            string puntosFinales = string.Empty;
                            for (int i = 0; i < puntos; i++)
                                puntosFinales += ".";

                            actualizarInformacionStatus = rm.GetString("ActualizacionFW_Modulo", cultureInfo) + " " + formActualizacionFirmware.EquipoActual + ": ";

                            formActualizacionFirmware.ActualizarInformacionStatus(actualizarInformacionStatus + clave + puntosFinales);
                        }
                        else
                        {
                            // The start-of-module notice stores its extra text as the current
                            // module before the status line is built, so that status line already
                            // names the new module.
                            if (e.Information == "ActualizacionFW_InicioUpdateModulo")
                                formActualizacionFirmware.EquipoActual = e.ExtraInformation;

                            string clave = rm.GetString(e.Information, cultureInfo);

                            formActualizacionFirmware.ActualizarInformacion(clave + " " + e.ExtraInformation + Environment.NewLine);

                            actualizarInformacionStatus = rm.GetString("ActualizacionFW_Modulo", cultureInfo) + " " + formActualizacionFirmware.EquipoActual + ": ";

                            formActualizacionFirmware.ActualizarInformacionStatus(actualizarInformacionStatus + clave);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends firmware progress to the UCF update window while a UCF update runs, otherwise to
        /// the firmware update form. With neither, the report is ignored. Unlike the status-bar
        /// handler, values are passed on unclamped.
        /// </summary>
        private void SerialManagerFwUpdateProgressValuesUpdated(object sender, ProgressData e)
        {
            if (this.InvokeRequired)
            {
                Invoke(new EventHandler<ProgressData>(SerialManagerFwUpdateProgressValuesUpdated), sender, e);
            }
            else
            {
                if (updatingUcf)
                    updateUcfWindow.ActualizarValoresProgreso(e.Minimum, e.Maximum, e.Value);
                else if (formActualizacionFirmware != null)
                    formActualizacionFirmware.ActualizarProgressBar(e.Minimum, e.Maximum, e.Value);
            }
        }
        #endregion datos
        #region Cabecera de un equipo
        /// <summary>
        /// Runs when the headend's global parameters have arrived. It optionally saves the raw text
        /// as a data frame, then closes the sending window. If the text is not empty it decodes it
        /// as UTF-8, skips its first line and parses the rest into a HeadendConfiguration, which is
        /// merged into Headend.ConfiguracionCabecera. The installation name is then refreshed, and
        /// the first visible workflow window, checked in priority order, gets its follow-up.
        /// Finally the analogue standard check is copied to ucEquipo1.
        /// </summary>
        private void SerialManagerHeadendConfigurationReceived()
        {
            if (this.InvokeRequired)
            {
                Invoke(new System.Action(SerialManagerHeadendConfigurationReceived));
            }
            else
            {
                if (saveDataFrames)
                {
                    TraceLogger.SaveDataFrame("Datos parametros globales", SerialManager.Datos_Parametros_Globales);
                }

                //Cierro la ventana que había hasta ahora de lectura para esta opción porque me han llegado los parámetros generales de la cabecera.
                if (IsDataSendingWindowActive)
                    dataSendingWindow.Close();

                // A null or empty payload leaves the stored configuration unchanged, but the name
                // refresh and the follow-ups below still run.
                if (!string.IsNullOrEmpty(SerialManager.Datos_Parametros_Globales))
                {
                    using (ByteStreamReader sr = new ByteStreamReader(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(SerialManager.Datos_Parametros_Globales))))
                    {
                        // The first line is read and discarded, so HeadendConfiguration.Parse
                        // starts reading at the second line.
                        sr.ReadLine();

                        //Parámetros globales de la cabecera
                        HeadendConfiguration configuracionCabecera = HeadendConfiguration.Parse(sr);

                        Headend.ConfiguracionCabecera.ProcesarParametros(configuracionCabecera);
                    }
                }

                //Leemos el nombre de la instalacion
                UpdateInstallationName();

                // The memorize/recover form takes priority over the other windows, and only one
                // follow-up runs per call because the branches are else-ifs.
                if (formMemorizarRecuperarInstalacion != null && formMemorizarRecuperarInstalacion.Visible)
                {   
                    System.Globalization.CultureInfo cultureInfo = System.Windows.Forms.Application.CurrentCulture;
                    System.Resources.ResourceManager rm = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetExecutingAssembly());

                    formMemorizarRecuperarInstalacion.ActualizarInformacion(rm.GetString("InfoFinRestauracionCabecera", cultureInfo));
                    formMemorizarRecuperarInstalacion.OperacionesRealizadas++;

                    // Calls the form's recover handler directly, which chains the next step of the
                    // restore sequence after the headend parameters have been read back.
                    formMemorizarRecuperarInstalacion_RecuperarEquiposEvent();
                }
                else if (installationDataWindow != null && installationDataWindow.Visible)
                {
                    if (ProgramacionDatosInstalacionChangedEvent != null)
                        ProgramacionDatosInstalacionChangedEvent();
                }
                else if (nitTablesWindow != null && nitTablesWindow.Visible)
                {
                    nitTablesWindow.ActualizarVrNIT();

                    // tablaNitGenerada is set by SerialManagerGlobalNitTableBuilt. When it is
                    // true, this read-back came from generating the global NIT table, so the NIT
                    // change event is not raised. The flag is then cleared so the next read raises
                    // the event normally.
                    if (ProgramacionTablasNITCabeceraChangedEvent != null && tablaNitGenerada == false)
                        ProgramacionTablasNITCabeceraChangedEvent();

                    if (tablaNitGenerada)
                        tablaNitGenerada = false;
                }
                else if (programmingInstallationWindow != null && programmingInstallationWindow.Visible)
                {
                    // Counts each completed programming round-trip on the programming-installation
                    // window before raising its change event.
                    programmingInstallationWindow.ProgramacionesRealizadas++;

                    if (ProgramacionInstalacionChangedEvent != null)
                        ProgramacionInstalacionChangedEvent();
                }

                if (ucEquipo1 != null)
                {
                    // Runs after the branches, so the module control always receives the standard
                    // check stored in the shared configuration, even when no payload was parsed.
                    ucEquipo1.StandardCheck = Headend.ConfiguracionCabecera.StandardAnalogico.StandardCheck;
                }
            }
        }

        /// <summary>
        /// Runs when the headend confirms a programming request. The headend is marked as
        /// programmed and the memorize and restore buttons are enabled. The follow-up then depends
        /// on the active window: the installation data window re-reads only DATOS and the NIT
        /// window re-reads only the two NIT sections. The output-channels and EqOL windows raise
        /// their change events, and the programming-installation window re-reads all six sections.
        /// Only the first four branches show the finished message.
        /// </summary>
        private void SerialManagerHeadendConfigurationProgrammingResponseReceived()
        {
            if (this.InvokeRequired)
            {
                Invoke(new System.Action(SerialManagerHeadendConfigurationProgrammingResponseReceived));
            }
            else
            {
                //Cierro la ventana que había hasta ahora de lectura para esta opción porque me han llegado los parámetros generales de la cabecera.
                if (IsDataSendingWindowActive)
                    dataSendingWindow.Close();

                isHeadendProgrammed = true;
                tsbtMemorizarInstalacion.Enabled = true;
                tsbtRestaurarInstalacion.Enabled = true;

                System.Globalization.CultureInfo cultureInfo = System.Windows.Forms.Application.CurrentCulture;
                System.Resources.ResourceManager rm = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetExecutingAssembly());

                string actualizarInformacion = rm.GetString("InfoProgramacionCabeceraFin", cultureInfo) + Environment.NewLine;

                if (IsInstallationDataWindowActive)
                {
                    installationDataWindow.ActualizarInformacion(actualizarInformacion);

                    //Sólo leemos la parte que ha cambiado, en este caso, los parámetros generales de la cabecera.
                    HeadendSections headendSections = HeadendSections.DATOS;

                    // The sections to read are bit flags combined with bitwise OR, so the request
                    // covers exactly the sections that can have changed.
                    lecturaParametrosGlobales(headendSections, 2);
                }
                else if (IsOutputChannelsWindowActive)
                {
                    outputChannelsWindow.ActualizarInformacion(actualizarInformacion);

                    if (ProgramacionChannelCheckChangedEvent != null)
                        ProgramacionChannelCheckChangedEvent();
                }
                else if (IsNitTablesWindowActive)
                {
                    nitTablesWindow.ActualizarInformacion(actualizarInformacion);

                    Debug.WriteLine("En serialManager_ProgramacionParametrosGlobalesChangedEvent()");
                    //Sólo leemos la parte que ha cambiado, en este caso, las tablas NIT.
                    HeadendSections headendSections = HeadendSections.TABLAS_NIT_DVB_T | HeadendSections.TABLAS_NIT_DVB_C;

                    lecturaParametrosGlobales(headendSections, 2);
                }
                else if (IsEqOlOutLevelWindowActive)
                {
                    eqOlOutLevelWindow.ActualizarInformacion(actualizarInformacion);

                    if (ProgramacionNivelesSalidaEqOLCabeceraChangedEvent != null)
                        ProgramacionNivelesSalidaEqOLCabeceraChangedEvent();
                }
                else if (programmingInstallationWindow != null && programmingInstallationWindow.Visible)
                {
                    //Como dejamos de programar, leo en la cabecera todos los parámetros de nuevo para así actualizar en el visualizador también todos los datos.
                    HeadendSections headendSections = HeadendSections.DATOS | HeadendSections.STANDARD_ANALOGICO | HeadendSections.TABLAS_NIT_DVB_T | HeadendSections.TABLAS_NIT_DVB_C | HeadendSections.EQOL | HeadendSections.ALARMAS;

                    lecturaParametrosGlobales(headendSections, 2);
                }
            }
        }

        /// <summary>
        /// Runs when memorizing the headend configuration has finished. It closes the sending
        /// window, clears isHeadendProgrammed and refreshes the memorize/recover visuals. If the
        /// memorize/recover form is visible, it logs the end of the step, counts it and calls the
        /// form's module-memorizing handler directly to continue the sequence.
        /// </summary>
        private void SerialManagerHeadendConfigurationMemorizeFinished()
        {
            if (this.InvokeRequired)
            {
                Invoke(new System.Action(SerialManagerHeadendConfigurationMemorizeFinished));
            }
            else
            {
                //Cierro la ventana que había hasta ahora de lectura para esta opción.
                if (IsDataSendingWindowActive)
                    dataSendingWindow.Close();

                isHeadendProgrammed = false;
                UpdateMemorizeRecoverInstallationVisuals();

                if (formMemorizarRecuperarInstalacion != null && formMemorizarRecuperarInstalacion.Visible)
                {
                    System.Globalization.CultureInfo cultureInfo = System.Windows.Forms.Application.CurrentCulture;
                    System.Resources.ResourceManager rm = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetExecutingAssembly());

                    formMemorizarRecuperarInstalacion.ActualizarInformacion(rm.GetString("InfoFinMemorizacionCabecera", cultureInfo));
                    formMemorizarRecuperarInstalacion.OperacionesRealizadas++;

                    formMemorizarRecuperarInstalacion_MemorizarEquiposEvent();
                }
            }
        }

        /// <summary>
        /// Se ejecuta cuando ha terminado de recibir la respuesta con la confirmación de la recuperación o cuando el equipo ha salido del modo Servicio
        /// </summary>
        private void SerialManagerHeadendConfigurationRecoveryFinished()
        {
            // Clears isHeadendProgrammed as the memorize handler does. When the memorize/recover
            // form is visible it requests all six sections again so every shown parameter reflects
            // the recovered configuration; otherwise nothing is read.
            if (this.InvokeRequired)
            {
                Invoke(new System.Action(SerialManagerHeadendConfigurationRecoveryFinished));
            }
            else
            {
                //Cierro la ventana que había hasta ahora de lectura para esta opción.
                if (IsDataSendingWindowActive)
                    dataSendingWindow.Close();

                isHeadendProgrammed = false;
                UpdateMemorizeRecoverInstallationVisuals();

                if (formMemorizarRecuperarInstalacion != null && formMemorizarRecuperarInstalacion.Visible)
                {
                    //Leemos los parámetros globales para actualizar en el visualizador de cabecera todos los parámetros.
                    HeadendSections headendSections = HeadendSections.DATOS | HeadendSections.STANDARD_ANALOGICO | HeadendSections.TABLAS_NIT_DVB_T | HeadendSections.TABLAS_NIT_DVB_C | HeadendSections.EQOL | HeadendSections.ALARMAS;

                    lecturaParametrosGlobales(headendSections, 2);
                }
            }
        }

        /// <summary>
        /// Reacts to the global NIT table being built. The window's InvokeRequired is used for the
        /// thread check, so nitTablesWindow must exist when this runs. Work is done only while the
        /// sending window is open: it is closed and tablaNitGenerada is set, so the read-back is
        /// not taken as a user change. Then both NIT sections are read again.
        /// </summary>
        private void SerialManagerGlobalNitTableBuilt()
        {
            if (nitTablesWindow.InvokeRequired)
            {
                Invoke(new System.Action(SerialManagerGlobalNitTableBuilt));
            }
            else
            {
                //Cierro la ventana que había hasta ahora de lectura para esta opción.
                if (IsDataSendingWindowActive)
                {
                    dataSendingWindow.Close();

                    tablaNitGenerada = true;

                    Debug.WriteLine("En serialManager_GeneracionTablaGlobalNITChangedEvent()");

                    HeadendSections headendSections = HeadendSections.TABLAS_NIT_DVB_T | HeadendSections.TABLAS_NIT_DVB_C;

                    lecturaParametrosGlobales(headendSections, 2);
                }
            }
        }

        /// <summary>
        /// Runs when the analogue standard check has finished. It does nothing while the
        /// installation data window does not exist, and otherwise works only when that window is
        /// visible. It ends the window's programming state and restores the arrow cursor. If the
        /// selected tree node is a module of one of the eight SM types listed, it requests a full
        /// parameter read of that module at its frame and position.
        /// </summary>
        private void SerialManagerAnalogueStandardCheckingFinished()
        {
            //Hecho para evitar problemas con el threading...
            if (installationDataWindow == null)
                return;

            if (installationDataWindow.InvokeRequired)
            {
                Invoke(new System.Action(SerialManagerAnalogueStandardCheckingFinished));
            }
            else
            {
                if (installationDataWindow != null && installationDataWindow.Visible)
                {
                    installationDataWindow.Programando = false;

                    this.Cursor = Cursors.Arrow;

                    //Obtenemos el TreeNode seleccionado del TreeView de Equipo.
                    ucTreeNode nodoSeleccionado = (ucTreeNode)ucTreeView1.SelectedNode;

                    if (nodoSeleccionado.NodeType == TreeNodeTypes.Module
                        && (nodoSeleccionado.RealModuleBase.Cfg.ModuleType == ModuleTypes.Sm8000 || nodoSeleccionado.RealModuleBase.Cfg.ModuleType == ModuleTypes.SmSt8000
                            || nodoSeleccionado.RealModuleBase.Cfg.ModuleType == ModuleTypes.SmTwin8000 || nodoSeleccionado.RealModuleBase.Cfg.ModuleType == ModuleTypes.SmTwinSt8000
                            || nodoSeleccionado.RealModuleBase.Cfg.ModuleType == ModuleTypes.SmTwinW8000 || nodoSeleccionado.RealModuleBase.Cfg.ModuleType == ModuleTypes.SmSg8000
                            || nodoSeleccionado.RealModuleBase.Cfg.ModuleType == ModuleTypes.SmSgSt8000 || nodoSeleccionado.RealModuleBase.Cfg.ModuleType == ModuleTypes.SmSgW8000))
                    {
                        // Both flags are set before the read is requested, so they are already
                        // true when the module's answer arrives.
                        actualizarStandard = true;
                        actualizarDatos = true;

                        // Convert.ToByte is range-checked, so a frame or position number outside 0
                        // to 255 raises OverflowException here rather than wrapping as the casts
                        // in actualizarLedEnEquipo do.
                        byte bastidor = Convert.ToByte(nodoSeleccionado.RealModuleBase.Cfg.FrameNumber);
                        byte posicion = Convert.ToByte(nodoSeleccionado.RealModuleBase.Cfg.PositionNumber);

                        // Converting -1 unchecked sets every bit of the enum's underlying value,
                        // so every Sections flag is requested without naming each one.
                        Sections sectionParameters = unchecked((Sections)(-1));

                        lecturaParametros(bastidor, posicion, sectionParameters, 2);
                    }
                }
            }
        }
        #endregion Cabecera de un equipo
    }
}
