/*
 * Handles the reply that the serial manager delivers after a module has been programmed, always
 * finishing on the UI thread. The raw reply bytes are optionally logged and then parsed into a
 * generic module. The COMSTAT result is routed to whichever auxiliary window is active, or to the
 * main form. Placeholder parameters are added to some sections depending on the type of the module
 * selected in the tree. The module is then merged into the headend and tree, LEDs and tabs are
 * refreshed, and any running installation or automatic-assignment sequence continues. The handler
 * reads and clears form state shared with the request side: lastProcess, lastProgrammedAddress and
 * modStatusIsPendingToReceive. The message-box helpers are queued on the thread pool and re-enter
 * the UI thread through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;

using VisualizadorCabecera.Utils;
using QuanoLix;
using QuanoLix.Classes;
using static QuanoLix.Constants;
using QuanoLix.Sections;

using CabeceraUserControls;
using CabeceraUserControls.Utils;

namespace VisualizadorCabecera
{
    /// <summary>
    /// Form principal de la aplicación
    /// </summary>
    public partial class FormPrincipal : Form
    {
        #region Eventos

        /// <summary>
        /// Can be raised from the serial reading thread. When it is, it calls itself again through
        /// Invoke, so every piece of real work below runs on the UI thread.
        /// </summary>
        private void SerialManagerModuleParametersProgrammingResponseReceived()
        {
            // Control.Invoke is synchronous, so the calling serial thread waits here until the
            // UI-thread pass of this same method has completed.
            if (InvokeRequired) {
                // Ejecución del método en el thread principal
                Invoke(new Action(SerialManagerModuleParametersProgrammingResponseReceived));
            }
            else {
                // Ejecución del método en el thread principal

                lastProcess = -1;
                
                // The raw bytes are dumped before any parsing, so a reply that later fails to
                // parse is still in the trace.
                if (saveDataFrames) TraceLogger.SaveDataFrameBytes("Datos respuesta programacion", SerialManager.Datos_Respuesta_Programacion_b);
                // The "sending data" window is closed as soon as any reply arrives, even an empty
                // one.
                if (IsDataSendingWindowActive) dataSendingWindow.Close();

                // An empty reply, or one whose first byte is zero, skips all parsing and updates.
                // Execution falls through to the cursor and status-bar reset at the end, so the UI
                // still leaves its busy state.
                if (SerialManager.Datos_Respuesta_Programacion_b.Length != 0
                    && SerialManager.Datos_Respuesta_Programacion_b[0] != 0) {
                    // Any exception from parsing, window updates or tree refresh aborts the
                    // remaining steps of this block. It is reported through a queued message box
                    // and the trace log, and the cursor and status text below are still reset.
                    try {
                        // Both the stream and the reader are disposed when the block ends, after
                        // every use of the parsed module inside it.
                        using (var dataStream = new MemoryStream(SerialManager.Datos_Respuesta_Programacion_b)) {
                            using (var reader = new ByteStreamReader(dataStream)) {
                                // Se genera el módulo genérico a partir de los datos leídos
                                var programingResponseModule = ModuleBase.Parse(reader, false);

                                // A veces viene el S03 pero el tipo de la sección en realidad es un S10
                                var modSettings = S03ModSettings.Parse(programingResponseModule);
                                // Both parsers run on the same parsed module. Each added section
                                // below depends only on its own parser finding a Standard value,
                                // so one, both or neither section may be appended.
                                var standard = S10Standard.Parse(programingResponseModule);
                                // When the settings parser yields a standard, a STANDARD section
                                // carrying it as text-list parameter 1 is appended to the response
                                // module.
                                if (modSettings != null && modSettings.Standard != null)
                                {
                                    var newStandardSection = new SectionBase((int)Sections.Standard, "STANDARD");
                                    newStandardSection.Parameters.Add(Parameter.GetTextListParameter(1, "STANDARD", modSettings.Standard));
                                    programingResponseModule.Sections.Add(newStandardSection);
                                }
                                // In the reverse case, the standard parser's value is appended as
                                // a MODSETTINGS section with text-list parameter 2. If both
                                // parsers succeed, two new sections are added.
                                if (standard != null && standard.Standard != null)
                                {
                                    var newStandardSection = new SectionBase((int)Sections.ModSettings, "MODSETTINGS");
                                    newStandardSection.Parameters.Add(Parameter.GetTextListParameter(2, "STANDARD", standard.Standard));
                                    programingResponseModule.Sections.Add(newStandardSection);
                                }

                                // comStatSection is null when the reply has no COMSTAT section,
                                // so every branch below checks it before showing the status text.
                                var comStatSection = S01ComStat.Parse(programingResponseModule);
                                // This is an else-if chain, so only the first active window in
                                // this order gets the result: output channels, NIT tables, EqOL
                                // levels, installation data, installation programming, and
                                // otherwise the main form.
                                if (IsOutputChannelsWindowActive) {
                                    // La información de la programación va hacia la ventana de canales de salida
                                    if (comStatSection != null) outputChannelsWindow.ActualizarInformacion("COMSTAT: " + comStatSection.StatCode + " - " + comStatSection.StatString + Environment.NewLine);
                                    outputChannelsWindow.ActualizarInformacion(VisualizadorCabecera.InfoProgramacionTerminada + Environment.NewLine);
                                    FormCanalesSalida.ProgramacionesRealizadas++;

                                    // Vuelve a leer los valores en caso de CH OUT o NIT
                                    Sections section = Sections.RfOutput;
                                    // The RfOutput section of the just-programmed address is read
                                    // back so the output-channels window shows the values the
                                    // module actually accepted.
                                    lecturaParametros(lastProgrammedAddress.Frame, lastProgrammedAddress.Position, section, 2);
                                }
                                else if (IsNitTablesWindowActive) {
                                    // La información de la programación va hacia la ventana de tablas NIT
                                    if (comStatSection != null) nitTablesWindow.ActualizarInformacion("COMSTAT: " + comStatSection.StatCode + " - " + comStatSection.StatString + Environment.NewLine);
                                    nitTablesWindow.ActualizarInformacion(VisualizadorCabecera.InfoProgramacionTerminada + Environment.NewLine);
                                    nitTablesWindow.ProgramacionesRealizadas++;

                                    // Vuelve a leer los valores en caso de CH OUT o NIT
                                    Sections section = Sections.PsiEdit;
                                    // Same read-back as above, but for the PsiEdit section after a
                                    // NIT table was programmed.
                                    lecturaParametros(lastProgrammedAddress.Frame, lastProgrammedAddress.Position, section, 2);
                                }
                                else if (IsEqOlOutLevelWindowActive) {
                                    // La información de la programación va hacia la ventana de niveles de salida EqOL
                                    if (comStatSection != null) eqOlOutLevelWindow.ActualizarInformacion("COMSTAT: " + comStatSection.StatCode + " - " + comStatSection.StatString + Environment.NewLine);
                                    eqOlOutLevelWindow.ActualizarInformacion(VisualizadorCabecera.InfoProgramacionTerminada + Environment.NewLine);
                                    eqOlOutLevelWindow.ProgramacionesRealizadas++;

                                    // The event is raised only when something is subscribed; it
                                    // signals that an EqOL level programming has completed.
                                    if (ProgramacionNivelesSalidaEqOLChangedEvent != null) {
                                        ProgramacionNivelesSalidaEqOLChangedEvent();
                                    }
                                }
                                else if (IsInstallationDataWindowActive) {
                                    // The key is built as "frame.position"; for example, frame 3
                                    // position 5 gives "3.5". It must match the format of the
                                    // entries in listaEquiposParaProgramar.
                                    string equipoActual = lastProgrammedAddress.Frame.ToString() + "." + lastProgrammedAddress.Position.ToString();
                                    // The finished device is removed from the pending list before
                                    // programarParametroStandard runs, so that call sees the list
                                    // without it.
                                    listaEquiposParaProgramar.Remove(equipoActual);

                                    // La información de la programación va hacia la ventana de datos de instalación
                                    if (comStatSection != null) installationDataWindow.ActualizarInformacion("COMSTAT: " + comStatSection.StatCode + " - " + comStatSection.StatString + Environment.NewLine);
                                    installationDataWindow.ActualizarInformacion(VisualizadorCabecera.InfoProgramacionTerminada + Environment.NewLine);

                                    // In the installation-data flow, each reply directly triggers
                                    // the next programming step from here.
                                    programarParametroStandard();
                                }
                                else if (this.IsProgrammingInstallationWindowActive) {
                                    // La información de la programación va hacia la ventana de programación de equipos
                                    if (comStatSection != null) programmingInstallationWindow.ActualizarInformacion("COMSTAT: " + comStatSection.StatCode + " - " + comStatSection.StatString + Environment.NewLine);
                                    // This window gets its own completion text instead of the
                                    // generic InfoProgramacionTerminada used by the other windows.
                                    programmingInstallationWindow.ActualizarInformacion(VisualizadorCabecera.ProgramandoInstalacion_ProgramacionTerminada + Environment.NewLine);
                                    programmingInstallationWindow.ProgramacionesRealizadas++;
                                }
                                else {
                                    // La información de la programación va hacia el propio programa
                                    ucEquipo1.ComStat = comStatSection;
                                    // Only the main-form branch stores the COMSTAT on the
                                    // equipment control and shows it in developer info. A reply
                                    // without a COMSTAT section leaves ComStat set to null.
                                    if (comStatSection != null) {
                                        UpdateDeveloperInformation(comStatSection.StatCode + Environment.NewLine + comStatSection.StatString);

                                        // Status is compared as text. Any code other than exactly
                                        // "CODE: 0" produces a warning dialog.
                                        if (comStatSection.StatCode != "CODE: 0") {
                                            var mensajes = new List<string>();
                                            mensajes.Add(comStatSection.StatCode);
                                            try {
                                                // Substring(6) drops the first six characters, for
                                                // example "CODE: 12" becomes "12". If the lookup
                                                // throws, including for a code shorter than six
                                                // characters, the catch below uses the module's own
                                                // StatString as the dialog text instead.
                                                string msgAlarm = AlarmStrings.GetAlarmStringMessage(comStatSection.StatCode.Substring(6));
                                                mensajes.Add(msgAlarm);
                                            }
                                            catch {
                                                mensajes.Add(comStatSection.StatString);
                                            }

                                            // The dialog is queued on the thread pool instead of
                                            // being shown here. mostrarMensajeError re-enters the
                                            // UI thread through Invoke, so the modal box appears
                                            // after this handler returns and does not stall the
                                            // remaining updates. The list holds the caption at
                                            // index 0 and the text at index 1.
                                            ThreadPool.QueueUserWorkItem(new WaitCallback(mostrarMensajeError), mensajes);
                                        }
                                    }
                                }

                                // Los módulos que tienen MER/BER en la programación hay que añadir estos campos
                                var selectedTreeNode = (ucTreeNode)ucTreeView1.SelectedNode;

                                // MulticanalOUT / MulticanalOUT IP
                                if (selectedTreeNode != null
                                    && (selectedTreeNode.NodeType == CabeceraUserControls.TreeNodeTypes.Module)
                                    && ((selectedTreeNode.Module.cfg.Type == ModuleTypes.MulticanalOUT)
                                    || (selectedTreeNode.Module.cfg.Type == ModuleTypes.RF_Multi_OUT)
                                    || (selectedTreeNode.Module.cfg.Type == ModuleTypes._5CHANNEL_IP_FROM_ATV_QAM16)
                                    || (selectedTreeNode.Module.cfg.Type == ModuleTypes.IP_5_Channels)
                                    || (selectedTreeNode.Module.cfg.Type == ModuleTypes.OutIP_Multi))
                                    ) {
                                    // These type checks use the node currently selected in the
                                    // tree, not lastProgrammedAddress. Each parameter is added
                                    // only when the reply lacks it, so values the module did send
                                    // are never overwritten.
                                    var comPar_Section = programingResponseModule.GetSection((int)Sections.ComPar);
                                    if (comPar_Section != null) {
                                        if (comPar_Section.GetParameter(6) == null) comPar_Section.AddOrUpdateParameter(Parameter.GetTextParameter(6, "BER", ParameterTypes.Str));
                                        if (comPar_Section.GetParameter(7) == null) comPar_Section.AddOrUpdateParameter(Parameter.GetTextParameter(7, "S/N (dB)", ParameterTypes.Str));
                                        if (comPar_Section.GetParameter(8) == null) comPar_Section.AddOrUpdateParameter(Parameter.GetTextParameter(8, "Modulation", ParameterTypes.Str));
                                    }
                                }
                                // MulticanalOUT HET
                                else if (selectedTreeNode != null
                                    && selectedTreeNode.NodeType == CabeceraUserControls.TreeNodeTypes.Module
                                    && ModuleBase.IsTwinModuleWithS18OrS19AndS21(selectedTreeNode.Module.cfg.Type)) {
                                    // For twin modules, ComPar receives per-output placeholders
                                    // for S/N, modulation, DVB mode and roll-off (ids 7–8 and
                                    // 19–25), plus input power for both inputs (ids 26–27).
                                    var comPar_Section = programingResponseModule.GetSection((int)Sections.ComPar);
                                    if (comPar_Section != null) {
                                        // S/N
                                        if (comPar_Section.GetParameter(7) == null) comPar_Section.AddOrUpdateParameter(Parameter.GetTextParameter(7, "S/N 1(dB)", ParameterTypes.Str));
                                        if (comPar_Section.GetParameter(8) == null) comPar_Section.AddOrUpdateParameter(Parameter.GetTextParameter(8, "Modulation 1", ParameterTypes.Str));

                                        // DVB Mode
                                        if (comPar_Section.GetParameter(19) == null) comPar_Section.AddOrUpdateParameter(Parameter.GetTextParameter(19, "DVB Mode 1", ParameterTypes.Str));

                                        // Roll Off
                                        if (comPar_Section.GetParameter(20) == null) comPar_Section.AddOrUpdateParameter(Parameter.GetTextParameter(20, "Roll Off 1", ParameterTypes.Str));

                                        // S/N 2
                                        if (comPar_Section.GetParameter(22) == null) comPar_Section.AddOrUpdateParameter(Parameter.GetTextParameter(22, "S/N 2(dB)", ParameterTypes.Str));
                                        if (comPar_Section.GetParameter(23) == null) comPar_Section.AddOrUpdateParameter(Parameter.GetTextParameter(23, "Modulation 2", ParameterTypes.Str));

                                        // DVB Mode 2
                                        if (comPar_Section.GetParameter(24) == null) comPar_Section.AddOrUpdateParameter(Parameter.GetTextParameter(24, "DVB Mode 2", ParameterTypes.Str));

                                        // Roll Off
                                        if (comPar_Section.GetParameter(25) == null) comPar_Section.AddOrUpdateParameter(Parameter.GetTextParameter(25, "Roll Off 2", ParameterTypes.Str));

                                        // Potencia de entrada
                                        if (comPar_Section.GetParameter(26) == null) comPar_Section.AddOrUpdateParameter(Parameter.GetTextParameter(26, "In Power(dBuV)", ParameterTypes.Str));
                                        if (comPar_Section.GetParameter(27) == null) comPar_Section.AddOrUpdateParameter(Parameter.GetTextParameter(27, "In Power 2(dBuV)", ParameterTypes.Str));

                                        // This module type additionally gets two integer code
                                        // fields defaulting to 0 (ids 28–29) and two text-list MIS
                                        // fields defaulting to an empty string (ids 30–31).
                                        if (selectedTreeNode.Module.cfg.Type == ModuleTypes._4ch_IP_ones_x_RF)
                                        {
                                            if (comPar_Section.GetParameter(28) == null) comPar_Section.AddOrUpdateParameter(Parameter.GetIntegerParameter(28, "1> Code", 0));
                                            if (comPar_Section.GetParameter(29) == null) comPar_Section.AddOrUpdateParameter(Parameter.GetIntegerParameter(29, "2> Code", 0));
                                            if (comPar_Section.GetParameter(30) == null) comPar_Section.AddOrUpdateParameter(Parameter.GetTextListParameter(30, "1> MIS", ""));
                                            if (comPar_Section.GetParameter(31) == null) comPar_Section.AddOrUpdateParameter(Parameter.GetTextListParameter(31, "2> MIS", ""));
                                        }
                                    }
                                }
                                
                                // DemuxIP, DemuxIP CBR
                                if (selectedTreeNode != null
                                    && (selectedTreeNode.NodeType == CabeceraUserControls.TreeNodeTypes.Module)
                                    && ((selectedTreeNode.Module.cfg.Type == ModuleTypes._220_x_IP)
                                    || (selectedTreeNode.Module.cfg.Type == ModuleTypes.D_IP_22_old)
                                    || (selectedTreeNode.Module.cfg.Type == ModuleTypes._220_x_IP_22_x_IP)
                                    || (selectedTreeNode.Module.cfg.Type == ModuleTypes._22_x_IP))
                                    ) {
                                    // This is an independent if, not part of the chain above. For
                                    // these demux types, ComOut4 gets text placeholders for ids
                                    // 5–11, covering reception quality and DVB-T parameters.
                                    var com_Out4 = programingResponseModule.GetSection((int)Sections.ComOut4);
                                    if (com_Out4 != null) {
                                        if (com_Out4.GetParameter(5) == null) com_Out4.AddOrUpdateParameter(Parameter.GetTextParameter(5, "BER", ParameterTypes.Str));
                                        if (com_Out4.GetParameter(6) == null) com_Out4.AddOrUpdateParameter(Parameter.GetTextParameter(6, "SNR", ParameterTypes.Str));
                                        if (com_Out4.GetParameter(7) == null) com_Out4.AddOrUpdateParameter(Parameter.GetTextParameter(7, "DVB-T Mode", ParameterTypes.Str));
                                        if (com_Out4.GetParameter(8) == null) com_Out4.AddOrUpdateParameter(Parameter.GetTextParameter(8, "QAM Mode", ParameterTypes.Str));
                                        if (com_Out4.GetParameter(9) == null) com_Out4.AddOrUpdateParameter(Parameter.GetTextParameter(9, "Code Rate", ParameterTypes.Str));
                                        if (com_Out4.GetParameter(10) == null) com_Out4.AddOrUpdateParameter(Parameter.GetTextParameter(10, "Guard Interval", ParameterTypes.Str));
                                        if (com_Out4.GetParameter(11) == null) com_Out4.AddOrUpdateParameter(Parameter.GetTextParameter(11, "Bandwidth(MHz)", ParameterTypes.Str));
                                    }
                                }

                                // D-IP 2.2 x IP Twin (Demod)
                                if (selectedTreeNode != null
                                    && selectedTreeNode.NodeType == CabeceraUserControls.TreeNodeTypes.Module
                                    && (selectedTreeNode.Module.cfg.Type == ModuleTypes.D_TRAN_DIGITAL_X_2_old || selectedTreeNode.Module.cfg.Type == ModuleTypes.T_Demod)
                                    ) {
                                    // For these two demodulator types, ComOut4 gets BER/SNR for
                                    // both inputs (ids 5, 6, 17, 18), DVB mode (21, 22) and
                                    // modulation (25, 26).
                                    var com_Out4 = programingResponseModule.GetSection((int)Sections.ComOut4);
                                    if (com_Out4 != null) {
                                        if (com_Out4.GetParameter(5) == null) com_Out4.AddOrUpdateParameter(Parameter.GetTextParameter(5, "BER", ParameterTypes.Str));
                                        if (com_Out4.GetParameter(6) == null) com_Out4.AddOrUpdateParameter(Parameter.GetTextParameter(6, "SNR", ParameterTypes.Str));
                                        if (com_Out4.GetParameter(17) == null) com_Out4.AddOrUpdateParameter(Parameter.GetTextParameter(17, "BER 2", ParameterTypes.Str));
                                        if (com_Out4.GetParameter(18) == null) com_Out4.AddOrUpdateParameter(Parameter.GetTextParameter(18, "SNR 2", ParameterTypes.Str));
                                        if (com_Out4.GetParameter(21) == null) com_Out4.AddOrUpdateParameter(Parameter.GetTextParameter(21, "DVB Mode 1", ParameterTypes.Str));
                                        if (com_Out4.GetParameter(22) == null) com_Out4.AddOrUpdateParameter(Parameter.GetTextParameter(22, "DVB Mode 2", ParameterTypes.Str));
                                        if (com_Out4.GetParameter(25) == null) com_Out4.AddOrUpdateParameter(Parameter.GetTextParameter(25, "1> Modulation", ParameterTypes.Str));
                                        if (com_Out4.GetParameter(26) == null) com_Out4.AddOrUpdateParameter(Parameter.GetTextParameter(26, "2> Modulation", ParameterTypes.Str));
                                    }
                                }

                                // Todos los módulos menos los que no tengan ese campo
                                if (selectedTreeNode != null
                                    && (selectedTreeNode.NodeType == CabeceraUserControls.TreeNodeTypes.Module)
                                    && (selectedTreeNode.Module.cfg.Type != ModuleTypes._22_IP_EqOat)
                                    && (selectedTreeNode.Module.cfg.Type != ModuleTypes.Mod_SAT_OAT_2_PSK)
                                    && (selectedTreeNode.Module.cfg.Type != ModuleTypes.Mod_SAT_OAT_8_PSK)
                                    && (selectedTreeNode.Module.cfg.Type != ModuleTypes.TS_over_RF)
                                    && (selectedTreeNode.Module.cfg.Type != ModuleTypes.SAT_over_RF)
                                    && (selectedTreeNode.Module.cfg.Type != ModuleTypes.MulticanalOUT)
                                    && (selectedTreeNode.Module.cfg.Type != ModuleTypes.RF_Multi_OUT)
                                    && (selectedTreeNode.Module.cfg.Type != ModuleTypes._5CHANNEL_IP_FROM_ATV_QAM16)
                                    && (selectedTreeNode.Module.cfg.Type != ModuleTypes.IP_5_Channels)
                                    && (selectedTreeNode.Module.cfg.Type != ModuleTypes.OutIP_Multi)
                                    && (selectedTreeNode.Module.cfg.Type != ModuleTypes._4ch_IP_ones_x_RF)
                                    && (selectedTreeNode.Module.cfg.Type != ModuleTypes._4ch_IP_ones_x_RF_DTT)
                                    && (selectedTreeNode.Module.cfg.Type != ModuleTypes._220_x_IP)
                                    && (selectedTreeNode.Module.cfg.Type != ModuleTypes.D_IP_22_old)
                                    && (selectedTreeNode.Module.cfg.Type != ModuleTypes._220_x_IP_22_x_IP)
                                    && (selectedTreeNode.Module.cfg.Type != ModuleTypes._22_x_IP)
                                    && (selectedTreeNode.Module.cfg.Type != ModuleTypes.D_TRAN_DIGITAL_X_2_old)
                                    && (selectedTreeNode.Module.cfg.Type != ModuleTypes.T_Demod)
                                    ) {
                                    // Every module type not excluded above gets an "Output Mux
                                    // BW(%)" field with id 10 and default "0.0" in ComOut9, but
                                    // only if the reply contains that section.
                                    var com_Out9 = programingResponseModule.GetSection((int)Sections.ComOut9);
                                    if (com_Out9 != null) {
                                        if (com_Out9.GetParameter(10) == null) com_Out9.AddOrUpdateParameter(Parameter.GetTextParameter(10, "Output Mux BW(%)", ParameterTypes.Str, "0.0"));
                                    }
                                }

                                // Módulos con doble salida HET (2 * Mux size BW)
                                if (selectedTreeNode != null
                                    && (selectedTreeNode.NodeType == CabeceraUserControls.TreeNodeTypes.Module)
                                    && ModuleBase.IsTwinModuleWithS18OrS19AndS21(selectedTreeNode.Module.cfg.Type)) {
                                    // Twin modules additionally get the second output's mux
                                    // bandwidth as id 17 in ComOut9. This check is separate from
                                    // the exclusion list, so both ComOut9 additions can apply to
                                    // the same module.
                                    var com_Out9 = programingResponseModule.GetSection((int)Sections.ComOut9);
                                    if (com_Out9 != null) {
                                        if (com_Out9.GetParameter(17) == null) com_Out9.AddOrUpdateParameter(Parameter.GetTextParameter(17, "Out2 Mux BW(%)", ParameterTypes.Str, "0.0"));
                                    }
                                }

                                // The augmented module is merged into the headend and tree first.
                                // The tab refresh below reads it back through ucTreeView1.GetNode,
                                // so this order must be kept.
                                UpdateModuleInHeadendAndTree(programingResponseModule, lastProgrammedAddress);
                                SaveLastProgrammedAddressInList();

                                // Actualiza el status del módulo,
                                var modStatusSection = S02ModStatus.Parse(programingResponseModule);
                                // LEDs in the tree and the panel are updated only when the reply
                                // carries a MODSTATUS section; otherwise they keep their previous
                                // state.
                                if (modStatusSection != null)
                                {
                                    // Actualizar el LED del módulo en el ucTreeView
                                    ucTreeView1.UpdateLed(lastProgrammedAddress, modStatusSection.Leds);

                                    // Actualizar el LED del módulo en el ucPanel
                                    ucPanel1.UpdateLed(lastProgrammedAddress, modStatusSection.Leds);
                                }

                                // The pending MODSTATUS flag is cleared whether or not a status
                                // section was present in the reply.
                                modStatusIsPendingToReceive = false;

                                // Se actualiza la interfaz de usuario en caso de que sea necesario, ya que este módulo está seleccionado en el árbol
                                if (selectedTreeNode != null
                                    && selectedTreeNode.NodeType == CabeceraUserControls.TreeNodeTypes.Module
                                    && selectedTreeNode.FrameNumber == lastProgrammedAddress.Frame
                                    && selectedTreeNode.PositionNumber == lastProgrammedAddress.Position) {
                                    // Actualiza las pestañas
                                    ucEquipo1.UpdateTabs(ucTreeView1.GetNode(lastProgrammedAddress).RealModuleBase, ((ucTreeNode)ucTreeView1.SelectedNode).RealModuleBase.Cfg.ModuleType);

                                    // Inicializa los botones
                                    ucEquipo1.InitializeAcceptCancelButtons();

                                    // Actualiza la lista de módulos en uso
                                    ucEquipo1.UpdateModuleList(this.ModuleList);
                                }

                                // These follow-ups run after the tree has been updated, so
                                // handlers that check programmed devices see the new values.
                                if (IsProgrammingInstallationWindowActive) {
                                    // Si proviene de la ventana de programación de instalación hay que comprobar el resto de equipos
                                    // Evento para comprobar los parámetros de los equipos programados
                                    if (ProgramacionInstalacionChangedEvent != null) ProgramacionInstalacionChangedEvent();
                                }
                                else if (IsOutputChannelsAutomaticAssignmentWindowActive) {
                                    // Asignación automática de los canales de salida para los módulos modulares y retirados y colocados
                                    if (IsDataSendingWindowActive) dataSendingWindow.Visible = false;
                                    // The automatic-assignment window receives its COMSTAT text
                                    // here rather than in the routing chain above, which has no
                                    // branch for it.
                                    if (comStatSection != null) outputChannelsAutomaticAssignmentWindow.ActualizarInformacion("COMSTAT: " + comStatSection.StatCode + " - " + comStatSection.StatString + Environment.NewLine);
                                    outputChannelsAutomaticAssignmentWindow.ActualizarInformacion(VisualizadorCabecera.InfoProgramacionTerminada + Environment.NewLine);

                                    // Continues the automatic output-channel assignment, driven by
                                    // each reply that reaches this point.
                                    outputChannelsAutomaticAssignmentWindow.ProgramacionCanalesSalida();
                                }
                            }
                        }
                    }
                    catch(System.Exception ex) {
                        // The message and stack trace go to the debug output, a user-facing box
                        // and the trace log.
                        Debug.WriteLine(ex.Message + Environment.NewLine + ex.StackTrace);
                        var message = "Exception en función serialManager_ProgramacionParametrosChangedEvent()" + Environment.NewLine + Environment.NewLine 
                            + ex.Message + Environment.NewLine + Environment.NewLine + ex.StackTrace;
                        // As with warnings, the exception box is queued so it is shown on the UI
                        // thread after this handler returns.
                        ThreadPool.QueueUserWorkItem(new WaitCallback(mostrarMensajeExcepcion), message);

                        TraceLogger.SaveLog("Exception en función serialManager_ProgramacionParametrosChangedEvent()", ex);
                    }
                }

                // Se cambia el cursor a su estado normal
                Cursor = Cursors.Arrow;

                // Debug y info
                UpdateDeveloperInformation(VisualizadorCabecera.Principal_Info_ProgramacionFinal);
                UpdateStatusBarInformation(VisualizadorCabecera.Principal_Info_ProgramacionFinal);
            }
        }

        /// <summary>
        /// Has the WaitCallback signature so it can be passed to ThreadPool.QueueUserWorkItem. When
        /// called from a pool thread it re-invokes itself on the UI thread. stateInfo must be a
        /// string, or the cast throws.
        /// </summary>
        private void mostrarMensajeExcepcion(object stateInfo)
        {
            if (InvokeRequired) {
                // Ejecución del método en el thread principal
                Invoke(new WaitCallback(mostrarMensajeExcepcion), stateInfo);
            }
            else {
                // Ejecución del método en el thread principal
                string mensaje = (string)stateInfo;
                // The application version string is used as the dialog caption.
                MessageBox.Show(this, mensaje, FormAcercaDe.Version);
            }
        }

        /// <summary>
        /// Expects stateInfo to be a List&lt;string&gt; with at least two items: index 0 is the
        /// caption, here the status code, and index 1 is the message text.
        /// </summary>
        private void mostrarMensajeError(object stateInfo)
        {
            if (InvokeRequired) {
                // Ejecución del método en el thread principal
                Invoke(new WaitCallback(mostrarMensajeError), stateInfo);
            }
            else {
                // Ejecución del método en el thread principal
                var mensajes = (List<string>)(stateInfo);
                MessageBox.Show(this, mensajes[1], mensajes[0], MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Ignores stateInfo. It shows a localized lost-connection error using resource keys passed
        /// to MessageBoxHelper, then logs where it was raised.
        /// </summary>
        private void mostrarMensajeDesconexionMCU(object stateInfo)
        {
            if (InvokeRequired) {
                // Ejecución del método en el thread principal
                Invoke(new WaitCallback(mostrarMensajeDesconexionMCU), stateInfo);
            }
            else {
                // Ejecución del método en el thread principal
                MessageBoxHelper.Show(this, "Principal_ConexionPerdida", "General_Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // Environment.StackTrace captures the current call stack, so the log shows which
                // code path reported the disconnection.
                TraceLogger.SaveLog("Mensaje desconexión", Environment.StackTrace);
            }
        }

        /// <summary>
        /// Like the other helpers, it can be queued from any thread and runs its body only on the
        /// UI thread.
        /// </summary>
        private void mostrarMensajeTimeout(object stateInfo)
        {
            if (InvokeRequired) {
                // Ejecución del método en el thread principal
                Invoke(new WaitCallback(mostrarMensajeTimeout), stateInfo);
            }
            else {
                var currentCulture = Application.CurrentCulture;
                // A ResourceManager is created on each call and reads the text and caption from
                // the application's main resource file, using the current application culture.
                var rm = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetExecutingAssembly());
                var mensaje = rm.GetString("Principal_AvisoTimeout", currentCulture);
                var titulo = rm.GetString("General_Atencion", currentCulture);

                // The timeout warning is modal with respect to the main form and blocks the UI
                // thread until it is closed.
                MessageBox.Show(this, mensaje, titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion Eventos
    }
}
