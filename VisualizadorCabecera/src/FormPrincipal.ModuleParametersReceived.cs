/*
 * Handles a module-parameter frame received by SerialManager. It moves itself onto the UI thread,
 * parses the frame bytes into a ModuleBase, and then picks one branch from the form's operation
 * flags. The branches cover whole-installation save, copy or report; a monitoring status reply;
 * memorize/restore; the output-channels window; the NIT tables window; section 11 reads; section
 * 21 reads; and a plain parameter read of the selected node. Each branch stores the parsed module
 * on a tree node, updates LEDs and controls, and may start the next read or raise an event. Flags
 * are tested in a fixed order, so earlier modes take precedence.
 */
using CabeceraClases;
using CabeceraUserControls;
using QuanoLix;
using QuanoLix.Classes;
using QuanoLix.Sections;
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using VisualizadorCabecera.Utils;

namespace VisualizadorCabecera
{
    /// <summary>
    /// Formulario que muestra el visualizador de cabecera 8000
    /// </summary>
    public partial class FormPrincipal : Form
    {
        /// <summary>
        /// Called when SerialManager reports that a parameter frame is ready. It reads the frame
        /// from SerialManager.Datos_Parametro_b and the target address from lastReadAddress, not
        /// from arguments. Any exception is caught, logged and shown to the user, so the serial
        /// side never sees a failure.
        /// </summary>
        private void SerialManagerModuleParametersReceived()
        {
            try
            {
                // Off the UI thread, the method calls itself again through Invoke. Invoke waits
                // until the UI thread has run that nested call, and the nested call does all the
                // work in the else branch. Its exceptions are handled by the nested call's own try
                // block.
                if (ucTreeView1.InvokeRequired)
                {
                    this.Invoke((Action)SerialManagerModuleParametersReceived);
                }
                else
                {
                    // When no section 21 or section 11 read sequence is running, a received frame
                    // ends the wait shown by an open data-sending window, so that window is closed
                    // first.
                    if (!hayLecturas21 && !hayLecturas11 && IsDataSendingWindowActive)
                    {
                        dataSendingWindow.Close();
                    }

                    ucTreeNode ucTreeNodeActual;

                    EquipoVirtual equipoParseadoVirtual;
                    ModuleBase modulo;

                    // The buffer is taken into a local once, and all parsing uses that copy. The
                    // raw frame is also written to the trace log, but only while saveDataFrames is
                    // set.
                    byte[] datosParametro = SerialManager.Datos_Parametro_b;
                    if (saveDataFrames)
                        TraceLogger.SaveDataFrameBytes("Datos parametros", SerialManager.Datos_Parametro_b);

                    // An empty buffer, or one whose first byte is zero, is ignored. Nothing is
                    // parsed and no state changes, so a frame starting with 0x00 leaves every flag
                    // and control as it was.
                    if (datosParametro.Length != 0 && datosParametro[0] != 0)
                    {
                        using (MemoryStream ms = new MemoryStream(datosParametro))
                        using (ByteStreamReader reader = new ByteStreamReader(ms))
                        {
                            // readColon is true only for a plain read: no UI status reply pending,
                            // no mod status pending, output-channels window not visible, and no
                            // section 21 or 11 reads pending. Only then is one leading line
                            // consumed, and the same flag is passed to Parse. For example, with
                            // pendienteRecibirUIStatus set, readColon is false and Parse starts at
                            // the first byte.
                            bool readColon = !pendienteRecibirUIStatus && !modStatusIsPendingToReceive && (outputChannelsWindow == null || !outputChannelsWindow.Visible) && !hayLecturas21 && !hayLecturas11;
                            if (readColon)
                                reader.ReadLine();

                            // Parse reads from the reader opened on the local buffer. The reader
                            // and stream are disposed when the using block closes, before the
                            // result is used.
                            modulo = ModuleBase.Parse(reader, readColon);
                        }

                        // A frame that does not parse into a module ends the handler silently.
                        // Pending flags are not cleared, so any wait tied to them stays open.
                        if (modulo == null)
                            return;

                        // Bulk installation operations (full save, copy, or report generation).
                        // The address comes from lastReadAddress, set when the read was requested,
                        // and is stamped onto both the parsed module and its virtual equipment.
                        if (guardandoInstalacionCompleta || copiandoInstalacion || generandoInforme)
                        {

                            modulo.Cfg.PositionNumber = lastReadAddress.Position;
                            modulo.Cfg.FrameNumber = lastReadAddress.Frame;

                            // In this branch the virtual equipment is built from the parsed module
                            // alone. The plain-read branch below also hands its per-type parsers
                            // the node's previous module.
                            equipoParseadoVirtual = EquipoVirtual.ObtenerEquipoVirtual(modulo);
                            equipoParseadoVirtual.cfg.Position = lastReadAddress.Position;
                            equipoParseadoVirtual.cfg.Frame = lastReadAddress.Frame;

                            // The installation node for the same frame and position receives the
                            // virtual equipment as Module and the parsed frame as RealModuleBase.
                            // Later reads of that node therefore see this data.
                            var nodo2 = BuscarEquipoEnNodoDeInstalación(lastReadAddress.Frame, lastReadAddress.Position);
                            nodo2.Module = equipoParseadoVirtual;
                            nodo2.RealModuleBase = modulo;

                            // The tree LED is updated only when a status can be parsed from the
                            // module. A module without one leaves the LED unchanged.
                            var modStatus = S02ModStatus.Parse(modulo);
                            if (modStatus != null)
                                ucTreeView1.UpdateLed(lastReadAddress, modStatus.Leds);
                            // Bumping the read counter and raising LecturaInstalacionChangedEvent
                            // tells the progress form that one more module of the installation has
                            // been read.
                            formLecturaParametrosTodosLosEquipos.LecturasRealizadas++;
                            LecturaInstalacionChangedEvent?.Invoke();
                        }
                        else
                        {
                            if (modulo != null)
                            {
                                // Reply to a monitoring status request. The pending flag is
                                // cleared first, so a later frame is not taken for the same reply,
                                // and the busy cursor is reset.
                                if (pendienteRecibirUIStatus)
                                {
                                    pendienteRecibirUIStatus = false;
                                    this.Cursor = Cursors.Arrow;

                                    UpdateDeveloperInformation(VisualizadorCabecera.Principal_Info_LecturaFinal);
                                    UpdateStatusBarInformation(VisualizadorCabecera.Principal_Info_LecturaFinal);

                                    // Communication status and tabs are refreshed only if the
                                    // selected tree node is a module at the exact frame and
                                    // position just read. For any other selection, only the
                                    // monitoring continuation below runs.
                                    ucTreeNodeActual = (ucTreeNode)ucTreeView1.SelectedNode;
                                    if (ucTreeNodeActual != null && ucTreeNodeActual.NodeType == TreeNodeTypes.Module
                                            && ucTreeNodeActual.RealModuleBase.Cfg.FrameNumber == lastReadAddress.Frame
                                            && ucTreeNodeActual.RealModuleBase.Cfg.PositionNumber == lastReadAddress.Position)
                                    {
                                        // The tabs use the module type stored on the selected
                                        // node, not the type in the new frame, so the tab layout
                                        // stays that of the node as already known.
                                        ucEquipo1.ComStat = S01ComStat.Parse(modulo);
                                        ucEquipo1.UpdateTabs(modulo, ucTreeNodeActual.RealModuleBase.Cfg.ModuleType);

                                        var modStatus = S02ModStatus.Parse(modulo);
                                        if (modStatus != null)
                                        {
                                            ucTreeView1.UpdateLed(lastReadAddress, modStatus.Leds);
                                            // The LED on the panel module control is updated only
                                            // while the panel is in ShowingModule state; otherwise
                                            // only the tree LED changes.
                                            if (ucPanel1.State == PanelStates.ShowingModule)
                                                ucPanel1.ModuleControl.UpdateLed(lastReadAddress.Frame, lastReadAddress.Position, modStatus.Leds);
                                        }
                                    }

                                    // While monitoring is active, the next poll is queued on the
                                    // thread pool. The UI handler returns at once, and the
                                    // follow-on work runs off the UI thread.
                                    if (monitorizacionEquipoActiva)
                                    {
                                        ThreadPool.QueueUserWorkItem(new WaitCallback(seguirMonitorizando));
                                    }
                                    else
                                    {
                                        System.Diagnostics.Debug.WriteLine("\tlecturachanged => FormPrincipal.pararMonitorizacionDesdeArbol: " + pararMonitorizacionDesdeArbol);
                                        // A stop requested from the tree is handled once: its flag
                                        // is cleared here. Unless a question is pending, a full
                                        // read of the last address follows. actualizarDatos is
                                        // forced false, so the plain-read branch reinitializes the
                                        // control instead of only refreshing tabs. If a question
                                        // is pending, that flag is cleared instead and no read is
                                        // sent.
                                        if (pararMonitorizacionDesdeArbol)
                                        {
                                            pararMonitorizacionDesdeArbol = false;
                                            if (!pendienteEsperaPregunta)
                                            {
                                                // Casting -1 unchecked to Constants.Sections sets
                                                // every bit of the enum's underlying type, so the
                                                // read asks for all sections. The trailing 2 is
                                                // passed through unchanged.
                                                Constants.Sections secciones = unchecked((Constants.Sections)(-1));
                                                actualizarDatos = false;
                                                lecturaParametros(lastReadAddress.Frame, lastReadAddress.Position, secciones, 2);
                                            }
                                            else
                                                pendienteEsperaPregunta = false;
                                        }
                                        else if (pendienteEsperaParaDesconectar || pendienteDesconectar || pendienteRefrescar || pendienteMemorizarInstalacion || pendienteRestaurarInstalacion || pararMonitorizacionMenu)
                                        {
                                            // Pending operations are served in a fixed order:
                                            // disconnect (immediate or waiting), refresh,
                                            // memorize, restore, then stop-from-menu. Only the
                                            // first one set runs for a given frame.
                                            if (pendienteDesconectar || pendienteEsperaParaDesconectar)
                                            {
                                                System.Diagnostics.Debug.WriteLine("$$ $$ Pendiente desconectar $$ $$");
                                                // Disconnection happens only when the headend is not
                                                // programmed and programmedModules is empty.
                                                // Otherwise the disconnect flags stay set, and a
                                                // later frame tests them again.
                                                if (!isHeadendProgrammed && programmedModules.Count == 0)
                                                    desconectar();
                                            }
                                            else if (pendienteRefrescar)
                                            {
                                                System.Diagnostics.Debug.WriteLine("En respuesta monitorización OK, pendiente refrescar");

                                                // actualizarDatos is cleared before refreshing, so
                                                // the refresh leaves no stale request to update tabs
                                                // in place.
                                                actualizarDatos = false;
                                                refrescar();
                                            }
                                            else if (pendienteMemorizarInstalacion)
                                            {
                                                memorizarInstalacion();
                                            }
                                            else if (pendienteRestaurarInstalacion)
                                            {
                                                restaurarInstalacion();
                                            }
                                            else if (pararMonitorizacionMenu)
                                            {
                                                // A stop issued from the menu only clears its flag.
                                                // No further read is sent, so monitoring simply ends
                                                // here.
                                                pararMonitorizacionMenu = false;
                                            }
                                        }
                                        else
                                        {
                                            // Monitoring stopped with no pending operation: a full
                                            // read of the last address is sent unless a question
                                            // is pending, in which case that flag is cleared
                                            // instead. Unlike the tree-stop case, actualizarDatos
                                            // is left as it is.
                                            if (!pendienteEsperaPregunta)
                                            {
                                                Constants.Sections secciones = unchecked((Constants.Sections)(-1));
                                                lecturaParametros(lastReadAddress.Frame, lastReadAddress.Position, secciones, 2);
                                            }
                                            else
                                                pendienteEsperaPregunta = false;
                                        }
                                    }
                                }
                                else if (!modStatusIsPendingToReceive)
                                {
                                    // Everything below runs only when no mod status is pending; a
                                    // frame arriving while one is pending changes nothing.
                                    // Memorize/restore handling is skipped while section 11 reads
                                    // are pending, so those reads keep their own branch.
                                    if (memorizacionRecuperacionActiva && !hayLecturas11)
                                    {
                                        var culture = Application.CurrentCulture;
                                        // Resource strings are looked up for the current UI
                                        // culture from the VisualizadorCabecera resources of this
                                        // assembly.
                                        var rm = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetExecutingAssembly());
                                        ucTreeNode nodoActual = (ucTreeNode)ucTreeView1.SelectedNode;
                                        // The restored address can differ from lastReadAddress.
                                        // LEDs use the restored address, while the node update and
                                        // the address stamped on the module further down use
                                        // lastReadAddress.
                                        Address direccionRecuperada = this.lastRecoveredModule;

                                        // The tabs, accept/cancel buttons and module list are
                                        // refreshed only when the selected module node is the
                                        // restored one.
                                        if (nodoActual != null && nodoActual.NodeType == TreeNodeTypes.Module &&
                                            nodoActual.FrameNumber == direccionRecuperada.Frame && nodoActual.PositionNumber == direccionRecuperada.Position)
                                        {
                                            ucEquipo1.UpdateTabs(modulo, ((ucTreeNode)ucTreeView1.SelectedNode).RealModuleBase.Cfg.ModuleType);
                                            ucEquipo1.InitializeAcceptCancelButtons();
                                            ucEquipo1.UpdateModuleList(ModuleList);
                                        }

                                        var modStatus = S02ModStatus.Parse(modulo);
                                        ucTreeView1.UpdateLed(direccionRecuperada, modStatus.Leds);
                                        actualizarLedEnEquipo(modulo, direccionRecuperada.Frame, direccionRecuperada.Position);

                                        ucPanel1.UpdateLed(direccionRecuperada, modStatus.Leds);

                                        // The node at lastReadAddress supplies its current
                                        // RealModuleBase to parsearAEquipoVirtual before both the
                                        // node's Module and RealModuleBase are replaced with the
                                        // new data.
                                        ucTreeNode nodoUC = ucTreeView1.GetNode(lastReadAddress);
                                        equipoParseadoVirtual = parsearAEquipoVirtual(modulo, nodoUC.RealModuleBase);
                                        equipoParseadoVirtual.cfg.Position = lastReadAddress.Position;
                                        equipoParseadoVirtual.cfg.Frame = lastReadAddress.Frame;

                                        modulo.Cfg.PositionNumber = lastReadAddress.Position;
                                        modulo.Cfg.FrameNumber = lastReadAddress.Frame;
                                        nodoUC.Module = equipoParseadoVirtual;
                                        nodoUC.RealModuleBase = modulo;

                                        this.Cursor = Cursors.Arrow;
                                        // After the counter and the status text are updated, the
                                        // restore handler is called directly, which moves the
                                        // memorize/restore form on to its next module.
                                        formMemorizarRecuperarInstalacion.OperacionesRealizadas++;
                                        formMemorizarRecuperarInstalacion.ActualizarInformacion(rm.GetString("InfoRestauracionFin", culture));
                                        this.formMemorizarRecuperarInstalacion_RecuperarEquiposEvent();
                                    }
                                    else if (IsOutputChannelsWindowActive)
                                    {
                                        // Output-channels window branch: the LED is updated, the
                                        // module is stored through UpdateModuleInHeadendAndTree,
                                        // and the window's module list is refreshed before
                                        // ProgramacionCanalSalidaChangedEvent is raised.
                                        this.Cursor = Cursors.Arrow;
                                        var modStatus = S02ModStatus.Parse(modulo);
                                        if (modStatus != null)
                                            ucTreeView1.UpdateLed(lastReadAddress, modStatus.Leds);
                                        UpdateModuleInHeadendAndTree(modulo, lastReadAddress);

                                        ucTreeNode nodo;
                                        nodo = (ucTreeNode)ucTreeView1.SelectedNode;
                                        if (nodo != null && nodo.NodeType == TreeNodeTypes.Module &&
                                            nodo.FrameNumber == lastReadAddress.Frame && nodo.PositionNumber == lastReadAddress.Position)
                                        {
                                            // The tabs are filled from the module the tree node
                                            // holds after UpdateModuleInHeadendAndTree, using the
                                            // selected node's module type.
                                            ucEquipo1.UpdateTabs(ucTreeView1.GetNode(lastReadAddress).RealModuleBase, ((ucTreeNode)ucTreeView1.SelectedNode).RealModuleBase.Cfg.ModuleType);
                                            ucEquipo1.UpdateModuleList(ModuleList);
                                        }
                                        outputChannelsWindow.ListaEquipos = ModuleList;
                                        ProgramacionCanalSalidaChangedEvent?.Invoke();
                                    }
                                    else if (IsNitTablesWindowActive)
                                    {
                                        // NIT tables window branch: same storing and LED update as
                                        // the output-channels case, but no tab refresh. The NIT
                                        // window gets the module list, then
                                        // ProgramacionGlobalNITChangedEvent is raised.
                                        this.Cursor = Cursors.Arrow;
                                        var modStatus = S02ModStatus.Parse(modulo);
                                        if (modStatus != null)
                                            ucTreeView1.UpdateLed(lastReadAddress, modStatus.Leds);
                                        UpdateModuleInHeadendAndTree(modulo, lastReadAddress);

                                        nitTablesWindow.ListaEquipos = ModuleList;
                                        ProgramacionGlobalNITChangedEvent?.Invoke();
                                    }
                                    else if ((installationDataWindow != null && installationDataWindow.Visible && !actualizarStandard) || hayLecturas11)
                                    {
                                        // Reached for a visible installation-data window (unless a
                                        // standard update is pending) or for pending section 11
                                        // reads. After storing the module, the counter grows by
                                        // one and lecturaSeccion11 is called, which chains the
                                        // section 11 read sequence frame by frame.
                                        var modStatus = S02ModStatus.Parse(modulo);
                                        if (modStatus != null)
                                            ucTreeView1.UpdateLed(lastReadAddress, modStatus.Leds);
                                        UpdateModuleInHeadendAndTree(modulo, lastReadAddress);

                                        ucTreeNode nodo;
                                        nodo = (ucTreeNode)ucTreeView1.SelectedNode;
                                        if (nodo != null && nodo.NodeType == TreeNodeTypes.Module &&
                                            nodo.FrameNumber == lastReadAddress.Frame && nodo.PositionNumber == lastReadAddress.Position)
                                        {
                                            ucEquipo1.UpdateTabs(ucTreeView1.GetNode(lastReadAddress).RealModuleBase, ((ucTreeNode)ucTreeView1.SelectedNode).RealModuleBase.Cfg.ModuleType);
                                            ucEquipo1.UpdateModuleList(ModuleList);
                                        }

                                        numeroLecturasS11Realizadas++;
                                        lecturaSeccion11();
                                    }
                                    else if (hayLecturas21)
                                    {
                                        // Section 21 reads only store the module and chain the
                                        // next read. No LED or tab update happens in this branch.
                                        UpdateModuleInHeadendAndTree(modulo, lastReadAddress);

                                        numeroLecturasS21Realizadas++;
                                        lecturaSeccion21();
                                    }
                                    // Lectura de parametros
                                    else
                                    {
                                        // Plain parameter read of the selected node. The node is
                                        // used without a check here, so this path expects a module
                                        // node to be selected.
                                        ucTreeNodeActual = (ucTreeNode)ucTreeView1.SelectedNode;

                                        if (pendienteRefrescarEquipo)
                                            pendienteRefrescarEquipo = false;

                                        // The address is stamped on the parsed module before the
                                        // switch, so every ParseEquipo call below receives a
                                        // module that already carries the read frame and position.
                                        modulo.Cfg.PositionNumber = lastReadAddress.Position;
                                        modulo.Cfg.FrameNumber = lastReadAddress.Frame;

                                        // The parser is chosen by the module type already stored
                                        // on the selected node, not by the type in the new frame.
                                        // Most parsers also get the node's previous module. The
                                        // Ecu, LpuEth, Mcu, McuEth, SacEqOl and ShaEqOl cases and
                                        // the default get only the new module.
                                        switch (ucTreeNodeActual.RealModuleBase.Cfg.ModuleType)
                                        {
                                            case ModuleTypes.Acm8000:
                                                equipoParseadoVirtual = Equipo_ACM_8000.ParseEquipo(modulo, ucTreeNodeActual.RealModuleBase);
                                                break;
                                            case ModuleTypes.Cif8000:
                                                equipoParseadoVirtual = Equipo_CIF_8000.ParseEquipo(modulo, ucTreeNodeActual.RealModuleBase);
                                                break;
                                            case ModuleTypes.CifTwin8000:
                                                equipoParseadoVirtual = Equipo_CIF_TWIN_8000.ParseEquipo(modulo, ucTreeNodeActual.RealModuleBase);
                                                break;
                                            case ModuleTypes.Dmt8000:
                                                equipoParseadoVirtual = Equipo_DMT_8000.ParseEquipo(modulo, ucTreeNodeActual.RealModuleBase);
                                                break;
                                            case ModuleTypes.Ecu8000:
                                                equipoParseadoVirtual = Equipo_ECU_8000.ParseEquipo(modulo);
                                                break;
                                            case ModuleTypes.Fransat8000:
                                                equipoParseadoVirtual = Equipo_FRANSAT_8000.ParseEquipo(modulo, ucTreeNodeActual.RealModuleBase);
                                                break;
                                            case ModuleTypes.FransatD8000:
                                                equipoParseadoVirtual = Equipo_FRANSAT_D_8000.ParseEquipo(modulo, ucTreeNodeActual.RealModuleBase);
                                                break;
                                            case ModuleTypes.IsoTwin8000:
                                                equipoParseadoVirtual = Equipo_ISO_TWIN_8000.ParseEquipo(modulo, ucTreeNodeActual.RealModuleBase);
                                                break;
                                            case ModuleTypes.LpuEth8000:
                                                equipoParseadoVirtual = Equipo_LPU_ETH_8000.ParseEquipo(modulo);
                                                break;
                                            case ModuleTypes.Mcu8000:
                                                equipoParseadoVirtual = Equipo_MCU_8000.ParseEquipo(modulo);
                                                break;
                                            case ModuleTypes.McuEth8000:
                                                equipoParseadoVirtual = Equipo_MCU_ETH_8000.ParseEquipo(modulo);
                                                break;
                                            case ModuleTypes.SacEqOl8000:
                                                equipoParseadoVirtual = Equipo_SAC_EqOL_8000.ParseEquipo(modulo);
                                                break;
                                            case ModuleTypes.Sct8000:
                                                equipoParseadoVirtual = Equipo_SCT_8000.ParseEquipo(modulo, ucTreeNodeActual.RealModuleBase);
                                                break;
                                            case ModuleTypes.SctCi8000:
                                                equipoParseadoVirtual = Equipo_SCT_CI_8000.ParseEquipo(modulo, ucTreeNodeActual.RealModuleBase);
                                                break;
                                            case ModuleTypes.SctNit8000:
                                                equipoParseadoVirtual = Equipo_SCT_NIT_8000.ParseEquipo(modulo, ucTreeNodeActual.RealModuleBase);
                                                break;
                                            case ModuleTypes.SctTwin8000:
                                                equipoParseadoVirtual = Equipo_SCT_TWIN_8000.ParseEquipo(modulo, ucTreeNodeActual.RealModuleBase);
                                                break;
                                            case ModuleTypes.SctTwinCi8000:
                                                equipoParseadoVirtual = Equipo_SCT_TWIN_CI_8000.ParseEquipo(modulo, ucTreeNodeActual.RealModuleBase);
                                                break;
                                            case ModuleTypes.Sdm8000:
                                                equipoParseadoVirtual = Equipo_SDM_8000.ParseEquipo(modulo, ucTreeNodeActual.RealModuleBase);
                                                break;
                                            case ModuleTypes.SdmCi8000:
                                                equipoParseadoVirtual = Equipo_SDM_CI_8000.ParseEquipo(modulo, ucTreeNodeActual.RealModuleBase);
                                                break;
                                            case ModuleTypes.SdmMg8000:
                                                equipoParseadoVirtual = Equipo_SDM_MG_8000.ParseEquipo(modulo, ucTreeNodeActual.RealModuleBase);
                                                break;
                                            case ModuleTypes.ShaEqOl8000:
                                                equipoParseadoVirtual = Equipo_SHA_EqOL_8000.ParseEquipo(modulo);
                                                break;
                                            case ModuleTypes.Sm8000:
                                                equipoParseadoVirtual = Equipo_SM_8000.ParseEquipo(modulo, ucTreeNodeActual.RealModuleBase);
                                                break;
                                            case ModuleTypes.SmSg8000:
                                                equipoParseadoVirtual = Equipo_SM_SG_8000.ParseEquipo(modulo, ucTreeNodeActual.RealModuleBase);
                                                break;
                                            case ModuleTypes.SmSgSt8000:
                                                equipoParseadoVirtual = Equipo_SM_SG_ST_8000.ParseEquipo(modulo, ucTreeNodeActual.RealModuleBase);
                                                break;
                                            case ModuleTypes.SmSgW8000:
                                                equipoParseadoVirtual = Equipo_SM_SG_W_8000.ParseEquipo(modulo, ucTreeNodeActual.RealModuleBase);
                                                break;
                                            case ModuleTypes.SmSt8000:
                                                equipoParseadoVirtual = Equipo_SM_ST_8000.ParseEquipo(modulo, ucTreeNodeActual.RealModuleBase);
                                                break;
                                            case ModuleTypes.SmTwin8000:
                                                equipoParseadoVirtual = Equipo_SM_TWIN_8000.ParseEquipo(modulo, ucTreeNodeActual.RealModuleBase);
                                                break;
                                            case ModuleTypes.SmTwinSt8000:
                                                equipoParseadoVirtual = Equipo_SM_TWIN_ST_8000.ParseEquipo(modulo, ucTreeNodeActual.RealModuleBase);
                                                break;
                                            case ModuleTypes.SmTwinW8000:
                                                equipoParseadoVirtual = Equipo_SM_TWIN_W_8000.ParseEquipo(modulo, ucTreeNodeActual.RealModuleBase);
                                                break;
                                            case ModuleTypes.Stt8000:
                                                equipoParseadoVirtual = Equipo_STT_8000.ParseEquipo(modulo, ucTreeNodeActual.RealModuleBase);
                                                break;
                                            case ModuleTypes.SttCi8000:
                                                equipoParseadoVirtual = Equipo_STT_CI_8000.ParseEquipo(modulo, ucTreeNodeActual.RealModuleBase);
                                                break;
                                            case ModuleTypes.SttTwin8000:
                                                equipoParseadoVirtual = Equipo_STT_TWIN_8000.ParseEquipo(modulo, ucTreeNodeActual.RealModuleBase);
                                                break;
                                            case ModuleTypes.SttTwinCi8000:
                                                equipoParseadoVirtual = Equipo_STT_TWIN_CI_8000.ParseEquipo(modulo, ucTreeNodeActual.RealModuleBase);
                                                break;
                                            case ModuleTypes.SttTwinMs8000:
                                                equipoParseadoVirtual = Equipo_STT_TWIN_MS_8000.ParseEquipo(modulo, ucTreeNodeActual.RealModuleBase);
                                                break;
                                            case ModuleTypes.Tct8000:
                                                equipoParseadoVirtual = Equipo_TCT_8000.ParseEquipo(modulo, ucTreeNodeActual.RealModuleBase);
                                                break;
                                            case ModuleTypes.TctCi8000:
                                                equipoParseadoVirtual = Equipo_TCT_CI_8000.ParseEquipo(modulo, ucTreeNodeActual.RealModuleBase);
                                                break;
                                            case ModuleTypes.Tdm8000:
                                                equipoParseadoVirtual = Equipo_TDM_8000.ParseEquipo(modulo, ucTreeNodeActual.RealModuleBase);
                                                break;
                                            case ModuleTypes.Ttt8000:
                                                equipoParseadoVirtual = Equipo_TTT_8000.ParseEquipo(modulo, ucTreeNodeActual.RealModuleBase);
                                                break;
                                            case ModuleTypes.TttCi8000:
                                                equipoParseadoVirtual = Equipo_TTT_CI_8000.ParseEquipo(modulo, ucTreeNodeActual.RealModuleBase);
                                                break;
                                            case ModuleTypes.TttTwin8000:
                                                equipoParseadoVirtual = Equipo_TTT_TWIN_8000.ParseEquipo(modulo, ucTreeNodeActual.RealModuleBase);
                                                break;
                                            case ModuleTypes.TttTwinCi8000:
                                                equipoParseadoVirtual = Equipo_TTT_TWIN_CI_8000.ParseEquipo(modulo, ucTreeNodeActual.RealModuleBase);
                                                break;
                                            // Any type not listed above, including Unknown, is
                                            // parsed as Equipo_Desconocido from the new module
                                            // alone.
                                            default:
                                                equipoParseadoVirtual = Equipo_Desconocido.ParseEquipo(modulo);
                                                break;
                                        }

                                        // The equipment control is hidden while the node and the
                                        // control are refilled, and shown again once that is done.
                                        ucEquipo1.Visible = false;

                                        equipoParseadoVirtual.cfg.Position = lastReadAddress.Position;
                                        equipoParseadoVirtual.cfg.Frame = lastReadAddress.Frame;
                                        ucTreeNodeActual.Module = equipoParseadoVirtual;
                                        ucTreeNodeActual.RealModuleBase = modulo;

                                        // A node turns black only when the parsed type is known.
                                        // For an Unknown module the node keeps whatever color it
                                        // had.
                                        if (modulo.Cfg.ModuleType != ModuleTypes.Unknown)
                                            ucTreeNodeActual.ForeColor = System.Drawing.Color.Black;

                                        // With actualizarDatos set, only the tabs and module list
                                        // are refreshed in place. Otherwise the status label is
                                        // set to "frame.position name" (frame 2, position 5 gives
                                        // "2.5" followed by the name) and the control is fully
                                        // reinitialized.
                                        if (actualizarDatos)
                                        {
                                            ucEquipo1.StandardCheck = Headend.ConfiguracionCabecera.StandardAnalogico.StandardCheck;
                                            ucEquipo1.UpdateTabs(modulo, modulo.Cfg.ModuleType);
                                            ucEquipo1.UpdateModuleList(ModuleList);
                                        }
                                        else
                                        {
                                            ucEquipo1.StandardCheck = Headend.ConfiguracionCabecera.StandardAnalogico.StandardCheck;
                                            tslbEquipo.Text = $"{ucTreeNodeActual.Module.cfg.Frame}.{ucTreeNodeActual.Module.cfg.Position} {ucTreeNodeActual.Module.cfg.Name}";
                                            ucEquipo1.Initialize(ucTreeNodeActual.Module, ModuleList, Headend.ConfiguracionCabecera.Datos.ChannelCheck);
                                        }

                                        // actualizarDatos is one-shot: it is reset after each
                                        // plain read, so the next read initializes the control
                                        // unless the flag is set again.
                                        actualizarDatos = false;
                                        // The programmed marker is true only when
                                        // programmedModules contains this equipment's address.
                                        ucEquipo1.IsProgrammed = programmedModules.Contains(equipoParseadoVirtual.cfg.Address);
                                        ucEquipo1.Visible = true;
                                        ucEquipo1.BringToFront();

                                        // ShowModule takes the position first and the frame
                                        // second, both cast to int from the module's stored
                                        // numbers.
                                        ucPanel1.ShowModule((int)ucTreeNodeActual.RealModuleBase.Cfg.PositionNumber, (int)ucTreeNodeActual.RealModuleBase.Cfg.FrameNumber);

                                        // The tree and the panel LEDs are updated at the virtual
                                        // equipment's address, which was set from lastReadAddress
                                        // above.
                                        var modStatus = S02ModStatus.Parse(modulo);
                                        ucTreeView1.UpdateLed(equipoParseadoVirtual.cfg.Address, modStatus.Leds);
                                        actualizarLedEnEquipo(modulo, equipoParseadoVirtual.cfg.Frame, equipoParseadoVirtual.cfg.Position);

                                        ucPanel1.UpdateLed(equipoParseadoVirtual.cfg.Address, modStatus.Leds);

                                        this.Cursor = Cursors.Arrow;

                                        UpdateDeveloperInformation(VisualizadorCabecera.Principal_Info_LecturaFinal);
                                        UpdateStatusBarInformation(VisualizadorCabecera.Principal_Info_LecturaFinal);

                                        // A pending standard update is consumed once: its flag is
                                        // cleared and ProgramacionDatosInstalacionChangedEvent is
                                        // raised after the plain read.
                                        if (actualizarStandard)
                                        {
                                            actualizarStandard = false;

                                            ProgramacionDatosInstalacionChangedEvent?.Invoke();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On any exception the message and stack trace go to debug output. The user
                // message is queued on the thread pool with those details, so this handler returns
                // without waiting for it, and the exception is also written to the trace log.
                System.Diagnostics.Debug.WriteLine(ex.Message);
                System.Diagnostics.Debug.WriteLine(ex.StackTrace);

                string details = ex.Message + Environment.NewLine + Environment.NewLine + ex.StackTrace;

                ThreadPool.QueueUserWorkItem(new WaitCallback(mostrarMensajeExcepcion), details);
                TraceLogger.SaveLog("Exception en función serialManager_LecturaParametrosChangedEvent()", ex);
            }
        }
    }
}
