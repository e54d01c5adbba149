/*
 * Reacts on the main form to data and error frames that the headend sends over the serial link.
 * mostrarMensajeMCUError turns an error frame into a localized message box, and
 * UpdateModuleInHeadendAndTree merges a module's newly read sections into the tree node's stored
 * module. SerialManagerPresentationReceived loads a new presentation, refreshes the view,
 * recomputes McuIsPresent and, if LCN or editable-ID checks are on, starts a chain of section 21
 * reads. That chain shares hayLecturas21, numeroLecturasS21Realizadas and two parallel byte lists.
 * chequearLecturasSeccion21 fills them, lecturaSeccion21 reads the entry at the current index, and
 * after the last entry the duplicate LCN and ID checks are queued on the thread pool.
 */
#define DEBUG
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Reflection;
using System.Diagnostics;
using QuanoLix;
using QuanoLix.Classes;
using QuanoLix.Sections;
using CabeceraClases;
using CabeceraUserControls;
using VisualizadorCabecera.Properties;
using VisualizadorCabecera.Utils;
using System.Resources;
using System.Drawing;

namespace VisualizadorCabecera
{
    public partial class FormPrincipal : Form
    {
        #region Eventos

        /// <summary>
        /// Mensaje de error de transmisión recibido
        /// </summary>
        /// <param name="stateInfo"></param>
        private void mostrarMensajeMCUError(object stateInfo)
        {
            // The method has the WaitCallback shape, so it can arrive from a worker thread. Invoke
            // runs it again on the UI thread with the same state and blocks until it finishes, and
            // only that second pass reaches the else branch.
            if (InvokeRequired)
            {
                Invoke(new WaitCallback(mostrarMensajeMCUError), new object[] { stateInfo });
            }

            else
            {
                CultureInfo ci = Application.CurrentCulture;

                // Byte 0 of the frame is the command that failed and byte 1 is its error code. A
                // frame shorter than two bytes throws as soon as one of the listed commands is
                // matched.
                byte[] datos = (byte[])stateInfo;
                string errorname = "";
                string errortype = "";
                // This is the fallback resource key. It stays in use when Enum.GetName returns
                // null because the error code matches no named member of the chosen enum.
                string errorkey = "UNKNOWN_ERROR";

                // Holds the texts for each error, keyed by the enum member name with its
                // per-command prefix removed. The UI texts come from a separate resource set
                // further down.
                ResourceManager resourcesstr = new ResourceManager("VisualizadorCabecera.AlarmString", Assembly.GetExecutingAssembly());

                // Each case picks the error enum for the command and the prefix that all of that
                // enum's member names are expected to begin with.
                switch ((COMANDOS)datos[0])
                {
                    case COMANDOS.UPDATE_SERIE:
                        Constants.ERROR_UPDATE error_update = (Constants.ERROR_UPDATE)datos[1];
                        errorname = Enum.GetName(typeof(Constants.ERROR_UPDATE), error_update);
                        errortype = "ERROR_UPDATE_";
                        break;

                    case COMANDOS.PRESENTACION_SERIE:
                        Constants.ERROR_PRESENT error_present = (Constants.ERROR_PRESENT)datos[1];
                        errorname = Enum.GetName(typeof(Constants.ERROR_PRESENT), error_present);
                        errortype = "ERROR_PRESENT_";
                        break;

                    case COMANDOS.LECTURA_PARAMETROS_SERIE:
                        Constants.ERROR_LECTURA error_lectura = (Constants.ERROR_LECTURA)datos[1];
                        errorname = Enum.GetName(typeof(Constants.ERROR_LECTURA), error_lectura);
                        errortype = "ERROR_LECTURA_";
                        break;

                    case COMANDOS.PROGRAMACION_PARAMETROS_SERIE:
                        Constants.ERROR_PROGRAM error_program = (Constants.ERROR_PROGRAM)datos[1];
                        errorname = Enum.GetName(typeof(Constants.ERROR_PROGRAM), error_program);
                        errortype = "ERROR_PROGRAM_";
                        break;

                    case COMANDOS.MEMORIZACION_CONFIGURACION_SERIE:
                        Constants.ERROR_MEM error_mem = (Constants.ERROR_MEM)datos[1];
                        errorname = Enum.GetName(typeof(Constants.ERROR_MEM), error_mem);
                        errortype = "ERROR_MEM_";
                        break;

                    case COMANDOS.RESTAURACION_CONFIGURACION_SERIE:
                        Constants.ERROR_REST error_rest = (Constants.ERROR_REST)datos[1];
                        errorname = Enum.GetName(typeof(Constants.ERROR_REST), error_rest);
                        errortype = "ERROR_REST_";
                        break;

                    case COMANDOS.LECTURA_PARAMETROS_GLOBALES_SERIE:
                        Constants.ERROR_LECT_PARAM_GLOB error_lect_prgm = (Constants.ERROR_LECT_PARAM_GLOB)datos[1];
                        errorname = Enum.GetName(typeof(Constants.ERROR_LECT_PARAM_GLOB), error_lect_prgm);
                        errortype = "ERROR_LECT_PARAM_GLOB_";
                        break;

                    case COMANDOS.CONFIG_PARAMETROS_GLOBALES_SERIE:
                        Constants.ERROR_PROG_PARAM_GLOB error_prog_prgm = (Constants.ERROR_PROG_PARAM_GLOB)datos[1];
                        errorname = Enum.GetName(typeof(Constants.ERROR_PROG_PARAM_GLOB), error_prog_prgm);
                        errortype = "ERROR_PROG_PARAM_GLOB_";
                        break;

                    case COMANDOS.MEMORIZACION_PARAM_GLOBALES_SERIE:
                        Constants.ERROR_MEM_GLOB error_mem_glob = (Constants.ERROR_MEM_GLOB)datos[1];
                        errorname = Enum.GetName(typeof(Constants.ERROR_MEM_GLOB), error_mem_glob);
                        errortype = "ERROR_MEM_GLOB_";
                        break;

                    case COMANDOS.RESTAURACION_PARAM_GLOBALES_SERIE:
                        Constants.ERROR_REST_GLOB error_rest_glob = (Constants.ERROR_REST_GLOB)datos[1];
                        errorname = Enum.GetName(typeof(Constants.ERROR_REST_GLOB), error_rest_glob);
                        errortype = "ERROR_REST_GLOB_";
                        break;

                    case COMANDOS.READ_LOG_INFO_SERIE:
                        Constants.ERROR_READ_LOG error_read_log = (Constants.ERROR_READ_LOG)datos[1];
                        errorname = Enum.GetName(typeof(Constants.ERROR_READ_LOG), error_read_log);
                        errortype = "ERROR_READ_LOG_";
                        break;

                    case COMANDOS.ERASE_LOG_INFO_SERIE:
                        Constants.ERROR_ERASE_LOG error_erase_log = (Constants.ERROR_ERASE_LOG)datos[1];
                        errorname = Enum.GetName(typeof(Constants.ERROR_ERASE_LOG), error_erase_log);
                        errortype = "ERROR_ERASE_LOG_";
                        break;
                    case COMANDOS.READ_ALARM_INFO_SERIE:
                        Constants.ERROR_READ_ALARM error_read_alarm = (Constants.ERROR_READ_ALARM)datos[1];
                        errorname = Enum.GetName(typeof(Constants.ERROR_READ_ALARM), error_read_alarm);
                        errortype = "ERROR_READ_ALARM_";
                        break;
                    case COMANDOS.ERASE_ALARM_INFO_SERIE:
                        Constants.ERROR_ERASE_ALARM error_erase_alarm = (Constants.ERROR_ERASE_ALARM)datos[1];
                        errorname = Enum.GetName(typeof(Constants.ERROR_ERASE_ALARM), error_erase_alarm);
                        errortype = "ERROR_ERASE_ALARM_";
                        break;
                    default:
                        break;
                }

                // The prefix is stripped to form the resource key. For example, with errortype
                // "ERROR_PRESENT_" (14 characters), a name made of that prefix plus a suffix
                // yields just the suffix. A name shorter than the prefix would make Substring
                // throw.
                if (errorname != null)
                    errorkey = errorname.Substring(errortype.Length);
                ResourceManager rmv = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());
                // ResourceManager.GetString returns null for a missing key, and concatenating null
                // adds nothing. An unknown key therefore leaves only the generic header in the
                // message.
                string mensaje = rmv.GetString("Principal_MCUError", ci) + Environment.NewLine + Environment.NewLine +
                    resourcesstr.GetString(errorkey, ci);
                string tituloVentana = rmv.GetString("General_Error", ci);
                // The message box is modal and owned by this form, so the UI thread waits here
                // until the user closes it.
                System.Windows.Forms.MessageBox.Show(this, mensaje, tituloVentana, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Datos de alguno de los módulos han cambiado. Actualizar lista de equipos
        /// </summary>
        /// <param name="moduleBase"></param>
        /// <param name="address"></param>
        private void UpdateModuleInHeadendAndTree(ModuleBase moduleBase, Address address)
        {
            // The node is looked up by the module's address. If the tree has no node for that
            // address, the whole merge is skipped.
            ucTreeNode nodoEquipo = ucTreeView1.GetNode(address);
            if (nodoEquipo != null)
            {
                #region REGION - Cambiar el estilo de letra al nodo (de equipo ausente a equipo presente)

                // This only turns the label black once the module type is known. A later Unknown
                // type never greys the node again.
                if (moduleBase.Cfg.ModuleType != ModuleTypes.Unknown)
                    nodoEquipo.ForeColor = Color.Black;
                #endregion

                #region REGION - Cambios a las secciones de los Headend.ListaEquipos

                Debug.WriteLine("- Seciones nuevas: " + moduleBase.Sections.Count.ToString());
                foreach (SectionBase seccion in moduleBase.Sections)
                {
                    Debug.WriteLine("\t- Sección " + seccion.Name);
                    // Sections are matched by number, not by name. An incoming section with no
                    // stored counterpart is appended whole, so the incoming object itself becomes
                    // part of the stored module.
                    SectionBase seccionAnterior = nodoEquipo.RealModuleBase.GetSection(seccion.Number);

                    if (seccionAnterior == null)
                    {
                        nodoEquipo.RealModuleBase.Sections.Add(seccion);
                        continue;
                    }
                    else
                    {
                        Debug.WriteLine("\t\t- Anteriormente existía");
                    }


                    #region REGION - RECORRIDO DE PARAMETROS

                    // Merges each received parameter into the stored section one at a time.
                    // Parameters that were not received keep their previous stored values.
                    foreach (Parameter parametro in seccion.Parameters)
                    {
                        Debug.WriteLine("\t\t\t- Parámetro " + parametro.Name + ": " + parametro.TextValue);
                        seccionAnterior.AddOrUpdateParameter(parametro);
                    }

                    #endregion

                    #region REGION - Cambio de estado de srvicios activos - PARA LAS SECCIONES 21
                    // Section 21 holds the output service lists. They need extra handling because
                    // a reply may carry only part of the lists.
                    if (seccion.Number == 21)
                    {

                        Parameter listaNueva1 = null, listaAnterior1 = null, listaNueva2 = null, listaAnterior2 = null;
                        // This parses the stored module after the general merge above. The LCN, HD
                        // and editable-ID limits used for any empty group therefore reflect the
                        // values just received.
                        S21OutputServices s21 =S21OutputServices.Parse(nodoEquipo.RealModuleBase);


                        // Twin modules keep two service lists, as parameter groups 4 and 16.
                        // Single modules keep only group 4.
                        if (ModuleBase.IsTwinModule(nodoEquipo.RealModuleBase.Cfg.ModuleType))
                        {

                            bool hay1 = seccion.Parameters.Where(p => p.Number == 4).ToList().Count > 0;
                            bool hay2 = seccion.Parameters.Where(p => p.Number == 16).ToList().Count > 0;

                            // If only one of the two lists arrived, an empty group is built for
                            // the missing one and added to both the incoming and the stored
                            // section. For example, a reply holding only group 16 gets an empty
                            // group 4 named "1> List Services", so both sides end up with both
                            // lists.
                            if (!hay1 && hay2)
                            {
                                Parameter param =  Parameter.GetEmptyParameterGroup(4, "1> List Services", s21.LcnMin, s21.LcnMax, s21.LcnInc, s21.HdMin, s21.HdMax, s21.HdInc, s21.IdEditableMin, s21.IdEditablMax, s21.IdEditablInc);
                                
                                seccion.Parameters.Add(param);
                                seccionAnterior.AddOrUpdateParameter(param);
                            }
                            else if (!hay2 && hay1)
                            {
                               Parameter param= Parameter.GetEmptyParameterGroup(16, "2> List Services", s21.LcnMin, s21.LcnMax, s21.LcnInc, s21.HdMin, s21.HdMax, s21.HdInc, s21.IdEditableMin, s21.IdEditablMax, s21.IdEditablInc);

                                seccion.Parameters.Add(param);
                                seccionAnterior.AddOrUpdateParameter(param);
                            }

                            listaAnterior1 = seccionAnterior.GetParameter(4);
                            listaNueva1 = seccion.GetParameter(4);
                            listaAnterior2 = seccionAnterior.GetParameter(16);
                            listaNueva2 = seccion.GetParameter(16);


                            // These are fallbacks in case neither group arrived. A missing list is
                            // then replaced by an empty group built from the limits parsed above.
                            if (listaNueva1 == null)
                                listaNueva1 = Parameter.GetEmptyParameterGroup(4, "1> List Services", s21.LcnMin, s21.LcnMax, s21.LcnInc, s21.HdMin, s21.HdMax, s21.HdInc, s21.IdEditableMin, s21.IdEditablMax, s21.IdEditablInc);

                            if (listaNueva2 == null)
                                listaNueva2 = Parameter.GetEmptyParameterGroup(16, "2> List Services", s21.LcnMin, s21.LcnMax, s21.LcnInc, s21.HdMin, s21.HdMax, s21.HdInc, s21.IdEditableMin, s21.IdEditablMax, s21.IdEditablInc);

                            // A stored list is replaced only where one already existed. A missing
                            // stored group is not created by these two steps.
                            if (listaAnterior1 != null)
                                seccionAnterior.AddOrUpdateParameter(listaNueva1);

                            if (listaAnterior2 != null)
                                seccionAnterior.AddOrUpdateParameter(listaNueva2);
                        }
                        else
                        {
                            // Group 4 is fetched from both sides before the reset below, so the
                            // reset clears the stored group's options before the new group is
                            // merged.
                            Parameter listaAnterior =seccionAnterior.GetParameter(4);

                            Parameter listaNueva =seccion.GetParameter(4);

                            
                            // On single modules, the stored option table is reset before merging.
                            // This keeps options from the previous read from mixing with the new
                            // ones. A section without group 4 leaves the stored list empty, as the
                            // twin branch does.
                            if (listaAnterior != null)
                            {
                                listaAnterior.ParameterGroupOptions = new List<List<Parameter>>();
                                if (listaNueva != null)
                                    seccionAnterior.AddOrUpdateParameter(listaNueva);
                            }
                        }

                    }
                    #endregion 

                }
                #region REGION - MODULO VIRTUAL DESTRUIDO. Nueva revisión
                // A node without a virtual module keeps none. Otherwise the virtual module is
                // rebuilt from the merged stored module, so it reflects the sections just
                // received.
                if (nodoEquipo.Module == null)
                    return;
                nodoEquipo.Module = EquipoVirtual.ObtenerEquipoVirtual(nodoEquipo.RealModuleBase);
                #endregion
                #endregion

            }
        }

        /// <summary>
        /// Records the address of the last module programmed, adding it only once, so
        /// programmedModules holds no duplicates.
        /// </summary>
        private void SaveLastProgrammedAddressInList()
        {
            if (!programmedModules.Contains(lastAddressToBeProgrammed))
                programmedModules.Add(lastAddressToBeProgrammed);

            //If at least one equipment is programmed, we can store the installation
            memorizarInstalaciónToolStripMenuItem.Enabled = true;
            recuperarDatosInicialesToolStripMenuItem.Enabled = true;
            tsbtMemorizarInstalacion.Enabled = true;
            tsbtRestaurarInstalacion.Enabled = true;

        }

        /// <summary>
        /// La cabecera ha enviado la presentación por RS-485. Cargamos la información
        /// </summary>
        private void SerialManagerPresentationReceived()
        {
            // The check is made on the tree control, but the re-entry is invoked on the form. Both
            // belong to the UI thread, so the else branch always runs there.
            if (ucTreeView1.InvokeRequired)
            {
                Invoke(new Action(SerialManagerPresentationReceived));
            }
            else
            {
                // The raw presentation bytes are traced before they are parsed, so the frame is
                // saved even if parsing later throws.
                if (saveDataFrames)
                    TraceLogger.SaveDataFrameBytes("Datos presentacion", SerialManager.Datos_Presentacion_b);

                // The sending window is closed before the status bar is updated, whether or not
                // the presentation holds any data.
                if (IsDataSendingWindowActive)
                    dataSendingWindow.Close();

                UpdateStatusBarInformation(VisualizadorCabecera.Principal_Info_PresentacionFinal);

                // An empty presentation text loads nothing. Only the window close and the status
                // update above take effect. Parsing, however, reads the byte form of the data.
                if (!string.IsNullOrEmpty(SerialManager.Datos_Presentacion))
                {

                    #region REGION - Nueva presentación leída de la cabecera

                    using (ByteStreamReader streamReader =
                       new ByteStreamReader(new MemoryStream(SerialManager.Datos_Presentacion_b)))
                    {

                        // The order matters: the data is loaded first, then its parameters are
                        // processed, and only then is the handler attached to the configuration
                        // object that now exists.
                        Headend.LoadData(streamReader);
                        Headend.ConfiguracionCabecera.ProcesarParametros();
                        Headend.ConfiguracionCabecera.ChannelCheckChangedEvent += configuracionCabecera_ChannelCheckChangedEvent;
                    }
                    #endregion

                    #region REGION - Actualizar la ventana

                    //Nuevo temporizador de tiempo de presentación
                    secondCounterTimer.Stop();
                    // The elapsed-second counter is zeroed between Stop and Start, so the timer
                    // counts from this presentation.
                    elapsedSeconds = 0;
                    secondCounterTimer.Start();

                    //Hacer Visible el panel para una presentación correcta
                    ucPanel1.Visible = true;

                    // Already on the UI thread at this point, so Invoke runs
                    // UpdatePresentationData synchronously before the next line.
                    this.Invoke(new Action(UpdatePresentationData));

                    // A received presentation means the headend is connected, so both the form and
                    // the module control leave offline mode.
                    workingWithoutConnection = false;
                    ucEquipo1.WorkingWithoutConnection = false;

                    UpdateInstallationName();

                    #endregion

                    // McuIsPresent is recomputed on each presentation and becomes true if any
                    // module is one of the three MCU types. CheckStandard depends on this value.
                    McuIsPresent = false;
                    foreach (ModuleBase modul in ModuleList)
                    {
                        if (modul.Cfg.ModuleType == ModuleTypes.MCU_0xCF ||
                            modul.Cfg.ModuleType == ModuleTypes.Mcu8000 ||
                            modul.Cfg.ModuleType == ModuleTypes.McuEth8000)
                        {
                            McuIsPresent = true;
                            break;
                        }
                    }

                    //Activar o no las opciones de menú en funcion de los datos de estándar y tipo de canal
                    DisplayMenus();

                    //Chequeo en los equipos de salida que no puede haber LCN's y/o Id's Editables del mismo valor
                    if (chequearLCNs || chequearIdEditables)
                    {
                        // Builds the list of addresses to read. If any were queued, a wait message
                        // is shown from a worker thread and the first section 21 read is started.
                        chequearLecturasSeccion21();
                        if (hayLecturas21)
                        {
                            ThreadPool.QueueUserWorkItem(new WaitCallback(mostrarMensajeEspera), "Principal_LeyendoDatos");
                            lecturaSeccion21();
                        }
                    }
                    // The monitoring view is refreshed only while monitoring is active, and only
                    // after the new data has been loaded; the window gets the new module list first.
                    if(monitorizacionCabeceraActiva)
                    {
                        formMonitorizacion.ListaEquipos = ModuleList;
                        RefrescoMonitorizacionCabeceraChangedEvent?.Invoke();
                    }


                }
            }
        }

        /// <summary>
        /// Passes the channel-check value to the module control only while the installation node is
        /// selected. Other node types ignore the change.
        /// </summary>
        private void configuracionCabecera_ChannelCheckChangedEvent()
        {
            if (((ucTreeNode)ucTreeView1.SelectedNode).NodeType == TreeNodeTypes.Installation)
                ucEquipo1.UpdateChannelCheck(Headend.ConfiguracionCabecera.Datos.ChannelCheck);
        }
        #endregion

        /// <summary>
        /// Enables the output-channel menu as soon as any module falls outside the excluded types:
        /// amplifiers, MCUs, MY_CA and the analog output encoder. An empty list, or one holding
        /// only excluded types, disables it.
        /// </summary>
        private void CheckOutputChannel()
        {
            #region REGION - Mostrar o no el menú de canales de salida
            foreach (ModuleBase module in ModuleList)
            {
                if (module.Cfg.ModuleType != ModuleTypes.AMPLI_ANALOGICO
                    && module.Cfg.ModuleType != ModuleTypes.AMPLI_ELECTRONICO
                    && module.Cfg.ModuleType != ModuleTypes.Mcu8000
                    && module.Cfg.ModuleType != ModuleTypes.McuEth8000
                    && module.Cfg.ModuleType != ModuleTypes.MCU_0xCF
                    && module.Cfg.ModuleType != ModuleTypes.MY_CA
                    && module.Cfg.ModuleType != ModuleTypes.OUTPUT_ANALOG_ENCODER)
                {
                    canalesDeSalidaToolStripMenuItem.Enabled = true;
                    return;
                }
            }
            canalesDeSalidaToolStripMenuItem.Enabled = false;
            #endregion
        }

        /// <summary>
        /// The NIT table menu needs an MCU and at least one non-excluded module whose section 3,
        /// parameter 2 reads "DVB-T" or "DVB-C". Every such module is checked until one matches.
        /// For example, modules reading "ISDB-T" and then "DVB-C" enable the menu on the second
        /// one.
        /// </summary>
        private void CheckStandard()
        {
            #region REGION - Mostrar o no el menú de la tabla NIT
            if (McuIsPresent)
            {
                foreach (ModuleBase module in ModuleList)
                {
                    if (module.Cfg.ModuleType != ModuleTypes.AMPLI_ANALOGICO
                        && module.Cfg.ModuleType != ModuleTypes.AMPLI_ELECTRONICO
                        && module.Cfg.ModuleType != ModuleTypes.Mcu8000
                        && module.Cfg.ModuleType != ModuleTypes.McuEth8000
                        && module.Cfg.ModuleType != ModuleTypes.MCU_0xCF
                        && module.Cfg.ModuleType != ModuleTypes.MY_CA
                        && module.Cfg.ModuleType != ModuleTypes.OUTPUT_ANALOG_ENCODER)
                    {
                        // This expects every non-excluded module to carry section 3 with parameter
                        // 2.
                        String std = module.GetSection(3).GetParameter(2).TextValue;
                        if (std == "DVB-T" || std == "DVB-C")
                        {
                            tablasNITToolStripMenuItem.Enabled = true;
                            return;
                        }
                    }
                }
                tablasNITToolStripMenuItem.Enabled = false;
            }
            else
            {
                tablasNITToolStripMenuItem.Enabled = false;
            }
            #endregion
        }

        #region REGION - LCN e ID's Editables Repetidos
        /// <summary>
        /// Resets the whole read chain before filling it, so a new presentation never resumes an
        /// earlier chain's index or lists.
        /// </summary>
        private void chequearLecturasSeccion21()
        {
            hayLecturas21 = false;
            numeroLecturasS21Realizadas = 0;
            listaLecturasS21Bastidores = new List<byte>();
            listaLecturasS21Posiciones = new List<byte>();

            // Addresses shared by more than one module are left out of the reads, because a
            // frame.position pair would then name more than one module.
            List<string> direccionesRepetidas = chequearDireccionesRepetidas();

            foreach (ModuleBase module in ModuleList)
            {
                switch (module.Cfg.ModuleType)
                {
                    case ModuleTypes.HD_ENCODER:
                    case ModuleTypes.MULTICAST_GATEWAY:
                    case ModuleTypes.OUTPUT_10:
                    case ModuleTypes.OUTPUT_10_9:
                    case ModuleTypes.OUTPUT_11:
                    case ModuleTypes.OUTPUT_13:
                    case ModuleTypes.OUTPUT_9:
                    case ModuleTypes.OUTPUT_A_10S:
                    case ModuleTypes.OUTPUT_ATSC_9:
                    case ModuleTypes.OUTPUT_GENERIC_ATSC:
                    case ModuleTypes.OUTPUT_GENERIC_DVBC:
                    case ModuleTypes.OUTPUT_GENERIC_DVBT:
                    case ModuleTypes.OUTPUT_GENERIC_ISDBT:
                    case ModuleTypes.OUTPUT_TETRA_HEIGHT_11S:
                    case ModuleTypes.OUTPUT_TETRA_HEIGHT_13S:
                    case ModuleTypes.OUTPUT_TETRA_HEIGHT2_11S:
                    case ModuleTypes.OUTPUT_TETRA_HEIGHT2_13S:
                        // The two lists are kept in parallel: entry i of the frames list and entry
                        // i of the positions list together form one address.
                        byte bastidor = module.Cfg.FrameNumber;
                        byte posicion = module.Cfg.PositionNumber;
                        // The address key is "frame.position". For example, frame 1, position 5
                        // gives "1.5", the same format chequearDireccionesRepetidas uses.
                        string direccion = bastidor + "." + posicion;
                        if(!direccionesRepetidas.Contains(direccion))
                        {
                            listaLecturasS21Bastidores.Add(bastidor);
                            listaLecturasS21Posiciones.Add(posicion);
                        }
                        break;
                    default:
                        // The 8000 modules that carry output services (section 21) are read too.
                        if (EquipoVirtual.ObtenerEquipoVirtual(module) is IS21)
                            goto case ModuleTypes.HD_ENCODER;
                        break;
                }

            }
            // The flag is set only when at least one address was queued. With none, no read or
            // duplicate check is started.
            if (listaLecturasS21Posiciones.Count > 0)
                hayLecturas21 = true;
        }

        /// <summary>
        /// Scans Headend.ListaEquipos and returns each address seen more than once, listed a single
        /// time. For example, "1.2", "1.3", "1.2", "1.2" gives ["1.2"].
        /// </summary>
        private List<String> chequearDireccionesRepetidas()
        {
            List<String> todasDirecciones = new List<string>();
            List<string> direccionesRepetidas = new List<string>();
            foreach (ModuleBase module in Headend.ListaEquipos)
            {
                string direccion = module.Cfg.FrameNumber + "." + module.Cfg.PositionNumber;
                if (todasDirecciones.Contains(direccion))
                {
                    if (!direccionesRepetidas.Contains(direccion))
                        direccionesRepetidas.Add(direccion);
                }
                else
                {
                    todasDirecciones.Add(direccion);
                }
            }
            return direccionesRepetidas;
        }

        /// <summary>
        /// Reads the entry at index numeroLecturasS21Realizadas. This method does not advance the
        /// index, so the next entry is read only when the counter has moved on and the method is
        /// called again.
        /// </summary>
        private void lecturaSeccion21()
        {
            if (numeroLecturasS21Realizadas < listaLecturasS21Bastidores.Count)
            {
                byte bastidor = listaLecturasS21Bastidores[numeroLecturasS21Realizadas];
                byte posicion = listaLecturasS21Posiciones[numeroLecturasS21Realizadas];
                QuanoLix.Constants.Sections seccion = Constants.Sections.OutputServices;
                // Requests the output services section for this address, the same section 21 data
                // that UpdateModuleInHeadendAndTree merges.
                lecturaParametros(bastidor, posicion, seccion, 2);

            }
            else
            {
                // Once the index reaches the list length, the chain ends: the flag is cleared, the
                // cursor restored and the wait window closed before the checks start.
                hayLecturas21 = false;
                this.Cursor = Cursors.Arrow;


                if (IsDataSendingWindowActive)
                    dataSendingWindow.Close();


                // Each check is queued on the thread pool and re-enters the UI thread itself
                // through Invoke.
                if (chequearLCNs)
                    ThreadPool.QueueUserWorkItem(new WaitCallback(chequeoInicialLCNs), null);
                if (chequearIdEditables)
                    ThreadPool.QueueUserWorkItem(new WaitCallback(chequeoInicialSIDs), null);
            }
        }

        /// <summary>
        /// For every reachable module, each active service with a non-zero LCN is compared against
        /// the active services of every module at another address. The first clash found adds one
        /// line for that service, under a single header naming the module's address. Both sides of
        /// a clash report it. For example, LCN 5 on modules 1.2 and 1.4 lists 1.2 under its own
        /// header and 1.4 under its own.
        /// </summary>
        private void chequeoInicialLCNs(object stateInfo)
        {
            if (InvokeRequired)
            {
                Invoke(new WaitCallback(chequeoInicialLCNs), new object[] { stateInfo });
            }
            else
            {
                CultureInfo ci = Application.CurrentCulture;
                ResourceManager rmv = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());
                String mensaje = String.Empty;
                String posiblesLCNs = String.Empty;

                foreach (ModuleBase moduleBase in ListaDeEquiposAlcanzables)
                {
                    S21OutputServices svcInfo = S21OutputServices.Parse(moduleBase);
                    // Multicast gateways and HD encoders in pass-through are skipped, as are
                    // modules with no parsed service list or no active services.
                    if (moduleBase.Cfg.ModuleType == ModuleTypes.MULTICAST_GATEWAY && svcInfo != null && svcInfo.PassThrough)
                    {
                        continue;
                    }
                    // ====== HDENC título pass_mode ==========
                    if (moduleBase.Cfg.ModuleType == ModuleTypes.HD_ENCODER && svcInfo != null && svcInfo.PassThrough)
                    {
                        continue;
                    }
                    List<S21OutputServices.ProgramStruct> canalesActivos = null;
                    if (svcInfo != null && svcInfo.ListOfServices != null)
                        canalesActivos = obtenerCanalesActivos(svcInfo);
                    else
                        continue;
                    if (canalesActivos.Count == 0)
                    {
                        continue;
                    }
                    // The text is reset for each module, so each header and its lines belong to
                    // one module only.
                    posiblesLCNs = String.Empty;
                    foreach (S21OutputServices.ProgramStruct programa in canalesActivos)
                    {
                        if (programa.Lcn == 0)
                            continue;
                        bool lcnRepetido = false;
                        foreach (ModuleBase moduleBase2 in ListaDeEquiposAlcanzables)
                        {
                            // Modules at the same frame and position are skipped, so only services
                            // at other addresses are compared.
                            if (moduleBase.Cfg.FrameNumber == moduleBase2.Cfg.FrameNumber &&
                                moduleBase.Cfg.PositionNumber == moduleBase2.Cfg.PositionNumber)
                                continue;

                            S21OutputServices svcInfo2 = S21OutputServices.Parse(moduleBase2);
                            if (moduleBase2.Cfg.ModuleType == ModuleTypes.MULTICAST_GATEWAY && svcInfo2 != null && svcInfo2.PassThrough)
                            {
                                continue;
                            }
                            // ====== HD_ENCODER título pass mode =========
                            if (moduleBase2.Cfg.ModuleType == ModuleTypes.HD_ENCODER && svcInfo2 != null && svcInfo2.PassThrough)
                            {
                                continue;
                            }
                            List<S21OutputServices.ProgramStruct> canalesActivos2 = null;
                            if (svcInfo2 != null && svcInfo2.ListOfServices != null)
                                canalesActivos2 = obtenerCanalesActivos(svcInfo2);
                            else
                                continue;
                            if (canalesActivos2.Count == 0)
                            {
                                continue;
                            }
                            foreach (S21OutputServices.ProgramStruct programa2 in canalesActivos2)
                            {
                                if (programa2.Lcn == 0)
                                    continue;
                                if (programa.Lcn == programa2.Lcn)
                                {
                                    lcnRepetido = true;
                                    // The header for this module is written only before its first
                                    // clash, while the text for the module is still empty.
                                    if (posiblesLCNs == String.Empty)
                                    {
                                        posiblesLCNs = posiblesLCNs + Environment.NewLine +
                                            "        " + rmv.GetString("Principal_LCNCoincidente", ci) + " " + moduleBase.Cfg.FrameNumber.ToString() +
                                            "." + moduleBase.Cfg.PositionNumber.ToString() +
                                                Environment.NewLine;
                                    }
                                    // The service name is turned into UTF-8 bytes, stripped of its
                                    // bold marker bytes and decoded again with the parameter
                                    // encoding for display.
                                    byte[] bLineArray =
                                             System.Text.Encoding.UTF8.GetBytes(programa.ServiceName);

                                    bLineArray = Parameter.RemoveBoldBytes(bLineArray);
                                    string valorSTR =
                                        Parameter.GetEncodedStringFromBytes(bLineArray);

                                    posiblesLCNs = posiblesLCNs +
                                        "                - LCN " + programa.Lcn.ToString() + ": " + valorSTR +
                                            Environment.NewLine;
                                    // Stops at the first matching service, so each duplicated LCN
                                    // adds only one line per module even if several services share
                                    // it.
                                    break;
                                }
                            }
                            // Once this service's LCN has matched, no further modules are checked
                            // for it.
                            if (lcnRepetido)
                                break;
                        }

                    }
                    mensaje = mensaje + posiblesLCNs;
                }
                if (mensaje != String.Empty)
                {
                    // Only when at least one clash was found is the localized heading prepended
                    // and the modal warning shown, then disposed once it closes.
                    mensaje = rmv.GetString("Principal_LCNsRepetidos", ci) + Environment.NewLine + mensaje;
                    FormAvisoFirmware form = new FormAvisoFirmware(mensaje);
                    form.ShowDialog();
                    form.Dispose();
                }
            }
        }
        #endregion
    }
}
