/*
 * Handles the module panel's requests inside the main form. It checks whether the services a
 * module is about to output share a service ID with those of the other modules in ModuleList, and
 * it turns save, restore, monitor, refresh, reset, firmware-update and programming requests into
 * SerialManager work for the module selected in the tree. Several handlers return early when there
 * is no communication. When monitoring is running, a handler sets its own pending flag and calls
 * desactivarMonitorizacion before starting, so the pending flags and monitorizacionEquipoActiva
 * are the shared state that orders these operations. Reads go through lecturaParametros with a
 * section mask, and writes go through programacionParametros with UTF-8 XML bytes.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;
using System.Text;
using System.Resources;
using System.Reflection;

using QuanoLix;
using QuanoLix.Sections;
using CabeceraClases;
using CabeceraUserControls;
using CabeceraUserControls.Utils;


using System.Globalization;

namespace VisualizadorCabecera
{
    public partial class FormPrincipal : Form
    {
        /// <summary>
        /// Returns true when no clash is found, and also when the equipment lacks section 21 or
        /// section 23, so a missing section lets the caller go on. It returns false only after
        /// showing the dialog that lists the clashes. A clash needs another module of the listed
        /// types, at a different frame and position, with the same OrigNetworkId, the same TS ID on
        /// an output both services use, and the same service ID other than "0".
        /// </summary>
        private bool chequearSIDsEnTodosLosEquipos (EquipoVirtual equipo)
        {
            // The "Actual" sections come from the equipment being edited. The "Antigua" sections
            // are parsed again from each other module's stored data on every pass of the module
            // loop.
            S21OutputServices seccion21Actual = null;
            S21OutputServices seccion21Antigua = null;

            S23PsiEdit seccion23Actual = null;
            S23PsiEdit seccion23Antigua = null;

            // Equipment that does not implement IS21 or IS23 leaves the section null, which the
            // checks below turn into a passing result.
            if (equipo is IS21)
                seccion21Actual = (equipo as IS21).GetOutputServices();

            if (equipo is IS23)
                seccion23Actual = (equipo as IS23).GetPsiEdit();

            if (seccion21Actual == null)
            {
                Debug.WriteLine("## ERROR: el equipo no tiene sección 21 ##");
                return true;
            }

            if (seccion23Actual == null)
            {
                Debug.WriteLine("## ERROR: el equipo no tiene sección 23 ##");
                return true;
            }

            string idServActual;
            string idServAntiguo;

            // If the current equipment has no active service, there is nothing to compare and the
            // check passes at once.
            List<S21OutputServices.ProgramStruct> listServActuales = obtenerCanalesActivos(seccion21Actual);

            if (listServActuales.Count == 0)
                return true;

            // The last three lists grow together, one entry per clash, so index i in each refers
            // to the same match. The first list holds each clashing current service only once.
            List<S21OutputServices.ProgramStruct> listProgramStructConIDsRepetidos = new List<S21OutputServices.ProgramStruct>();
            List<S21OutputServices.ProgramStruct> listProgramStructAntiguosRepetidos = new List<S21OutputServices.ProgramStruct>();
            List<String> listIDRepetidos = new List<string>();
            List<string> listJalonesConSIDsRepetidos = new List<string>();

            foreach (ModuleBase mod in ModuleList)
            {
                // Only these module types take part in the comparison; every other module in the
                // list is skipped.
                if (!(mod.Cfg.ModuleType == ModuleTypes.DVC1 || mod.Cfg.ModuleType == ModuleTypes.DVC7 || mod.Cfg.ModuleType == ModuleTypes.DVCS3 ||
                    mod.Cfg.ModuleType == ModuleTypes.DVCS5 || mod.Cfg.ModuleType == ModuleTypes.DVCS9 || mod.Cfg.ModuleType == ModuleTypes.DVCS11 ||
                    mod.Cfg.ModuleType == ModuleTypes.DVCS13 || mod.Cfg.ModuleType == ModuleTypes.DVCS15 || mod.Cfg.ModuleType == ModuleTypes.Regie1 ||
                    mod.Cfg.ModuleType == ModuleTypes.Regie2 || mod.Cfg.ModuleType == ModuleTypes.Regie4 || mod.Cfg.ModuleType == ModuleTypes.RegieS9 ||
                    mod.Cfg.ModuleType == ModuleTypes.Regie5 || mod.Cfg.ModuleType == ModuleTypes.Regie6 || mod.Cfg.ModuleType == ModuleTypes.DViC2 ||
                    mod.Cfg.ModuleType == ModuleTypes.DViS2 || mod.Cfg.ModuleType == ModuleTypes.DViC4 || mod.Cfg.ModuleType == ModuleTypes.DViS4 ||
                    mod.Cfg.ModuleType == ModuleTypes.DViC8)
                    )
                    continue;

                // Skips the module at the equipment's own frame and position. Comparing against
                // its own stored data would make every active service match itself.
                if (mod.Cfg.FrameNumber == equipo.cfg.Frame && mod.Cfg.PositionNumber == equipo.cfg.Position)
                {
                    continue;
                }

                // A null parse result makes the module drop out of the comparison.
                seccion21Antigua = S21OutputServices.Parse(mod);

                if (seccion21Antigua == null)
                    continue;

                // DVC1 and DVC7 modules in pass-through mode are left out of the comparison.
                if ((mod.Cfg.ModuleType == ModuleTypes.DVC7 && seccion21Antigua.PassThrough) || (mod.Cfg.ModuleType == ModuleTypes.DVC1 && seccion21Antigua.PassThrough))
                {
                    continue;
                }

                if (seccion21Antigua.ListOfServices == null || seccion21Antigua.ListOfServices.Count == 0)
                {
                    continue;
                }

                List<S21OutputServices.ProgramStruct> listServAntiguos = obtenerCanalesActivos(seccion21Antigua);

                if (listServAntiguos.Count == 0)
                {
                    continue;
                }

                // Section 23 of the other module supplies the OrigNetworkId, TsId and TsId2
                // compared below.
                seccion23Antigua = S23PsiEdit.Parse(mod);

                foreach (S21OutputServices.ProgramStruct programStructActual in listServActuales)
                {
                    // When the editable-ID minimum, maximum and increment are all zero, the
                    // service is identified by its ProgramNumber. Otherwise it is identified by
                    // IdEdit as a string. For example, 0/0/0 with ProgramNumber "101" gives "101",
                    // while any non-zero bound with IdEdit 205 gives "205".
                    if (seccion21Actual.IdEditableMin == 0 && seccion21Actual.IdEditablMax == 0 && seccion21Actual.IdEditablInc == 0)
                        idServActual = programStructActual.ProgramNumber;
                    else
                        idServActual = programStructActual.IdEdit.ToString();

                    foreach (S21OutputServices.ProgramStruct programStructAntiguo in listServAntiguos)
                    {
                        // The same rule is applied separately to the other module's section, so
                        // one side may compare a ProgramNumber against the other side's IdEdit
                        // text.
                        if (seccion21Antigua.IdEditableMin == 0 && seccion21Antigua.IdEditablMax == 0 && seccion21Antigua.IdEditablInc == 0)
                            idServAntiguo = programStructAntiguo.ProgramNumber;
                        else
                            idServAntiguo = programStructAntiguo.IdEdit.ToString();

                        // These flags say which of its module's two outputs each service goes out
                        // on. ActiveOutput equal to ActiveOutput1 means output 1 only, and equal
                        // to ActiveOutput2 means output 2 only. Any other value means both
                        // outputs, and a missing or empty ActiveOutputList counts as output 1
                        // only.
                        bool activeOutputActual1 = false;
                        bool activeOutputActual2 = false;

                        bool activeOutputAntigua1 = false;
                        bool activeOutputAntigua2 = false;

                        if (programStructActual.ActiveOutputList != null && programStructActual.ActiveOutputList.Count > 0)
                        {
                            if (programStructActual.ActiveOutput == seccion21Actual.ActiveOutput1)
                            {
                                activeOutputActual1 = true;
                                activeOutputActual2 = false;
                            }
                            else if (programStructActual.ActiveOutput == seccion21Actual.ActiveOutput2)
                            {
                                activeOutputActual1 = false;
                                activeOutputActual2 = true;
                            }
                            else
                            {
                                activeOutputActual1 = true;
                                activeOutputActual2 = true;
                            }
                        }
                        else
                        {
                            activeOutputActual1 = true;
                            activeOutputActual2 = false;
                        }

                        if (programStructAntiguo.ActiveOutputList != null && programStructAntiguo.ActiveOutputList.Count > 0)
                        {
                            if (programStructAntiguo.ActiveOutput == seccion21Antigua.ActiveOutput1)
                            {
                                activeOutputAntigua1 = true;
                                activeOutputAntigua2 = false;
                            }
                            else if (programStructAntiguo.ActiveOutput == seccion21Antigua.ActiveOutput2)
                            {
                                activeOutputAntigua1 = false;
                                activeOutputAntigua2 = true;
                            }
                            else
                            {
                                activeOutputAntigua1 = true;
                                activeOutputAntigua2 = true;
                            }
                        }
                        else
                        {
                            activeOutputAntigua1 = true;
                            activeOutputAntigua2 = false;
                        }

                        // True when an output used by the current service and an output used by
                        // the other service carry the same TS ID, with output 1 read as TsId and
                        // output 2 as TsId2. Example: current on output 2 only, other on both,
                        // current TsId2 = 5 and other TsId = 5; the third term is true.
                        bool misma_Salida = (activeOutputActual1 && activeOutputAntigua1 && seccion23Actual.TsId == seccion23Antigua.TsId) ||
                                            (activeOutputActual1 && activeOutputAntigua2 && seccion23Actual.TsId == seccion23Antigua.TsId2) ||
                                            (activeOutputActual2 && activeOutputAntigua1 && seccion23Actual.TsId2 == seccion23Antigua.TsId) ||
                                            (activeOutputActual2 && activeOutputAntigua2 && seccion23Actual.TsId2 == seccion23Antigua.TsId2);

                        // Both services must also share the original network ID and the ID string,
                        // and the ID "0" never counts as a clash.
                        if ((seccion23Actual.OrigNetworkId == seccion23Antigua.OrigNetworkId) && misma_Salida && idServActual == idServAntiguo && idServActual != "0")
                        {
                            // A current service that clashes with several modules is added once.
                            // The other lists get one entry per clash, so one module can
                            // contribute several services.
                            if (!listProgramStructConIDsRepetidos.Contains(programStructActual))
                                listProgramStructConIDsRepetidos.Add(programStructActual);

                            listProgramStructAntiguosRepetidos.Add(programStructAntiguo);
                            listIDRepetidos.Add(idServAntiguo);
                            // The module is labelled "frame.position", for example "3.7", and the
                            // label is used to group the report.
                            listJalonesConSIDsRepetidos.Add(mod.Cfg.FrameNumber.ToString() + "." + mod.Cfg.PositionNumber.ToString());
                        }
                    }
                }                
            }

            // The report is built from resource strings in the application's current culture. It
            // has a heading, the current equipment's location and its clashing services, and then,
            // for each other module, a header line followed by that module's clashing services.
            if (listProgramStructConIDsRepetidos.Count > 0)
            {
                CultureInfo culture = System.Windows.Forms.Application.CurrentCulture;
                ResourceManager resources = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());
                String msg = resources.GetString("Principal_SIDsRepetidos", culture) + Environment.NewLine + Environment.NewLine;
                msg += "        " + resources.GetString("Principal_EquipoActual", culture) + " " + equipo.cfg.Frame.ToString() + "." + equipo.cfg.Position.ToString() + Environment.NewLine;

                byte[] srvNameBytes;
                string srvName;

                foreach (S21OutputServices.ProgramStruct s21ProgramStruct in listProgramStructConIDsRepetidos)
                {
                    // The service name goes to UTF-8 bytes, through Parameter.RemoveBoldBytes, and
                    // back to text with Parameter.GetEncodedStringFromBytes before it is shown.
                    srvNameBytes = UTF8Encoding.UTF8.GetBytes(s21ProgramStruct.ServiceName);
                    srvNameBytes = Parameter.RemoveBoldBytes(srvNameBytes);
                    srvName = Parameter.GetEncodedStringFromBytes(srvNameBytes);

                    msg += "                - SID " + s21ProgramStruct.IdEdit + ": " + srvName + Environment.NewLine;
                }

                // Clashes are recorded module by module, so all entries for one label sit
                // together. The header for a label is written only the first time that label
                // appears, and that module's services follow it.
                List<string> jalonesYaAñadidos = new List<string>();

                for (int i = 0; i < listProgramStructAntiguosRepetidos.Count; i++)
                {
                    if (!jalonesYaAñadidos.Contains(listJalonesConSIDsRepetidos[i]))
                    {
                        msg += Environment.NewLine + "        " + resources.GetString("Principal_SIDCoincidente", culture) + " " + listJalonesConSIDsRepetidos[i] + Environment.NewLine;
                        jalonesYaAñadidos.Add(listJalonesConSIDsRepetidos[i]);
                    }

                    srvNameBytes = UTF8Encoding.UTF8.GetBytes(listProgramStructAntiguosRepetidos[i].ServiceName);
                    srvNameBytes = Parameter.RemoveBoldBytes(srvNameBytes);
                    srvName = Parameter.GetEncodedStringFromBytes(srvNameBytes);

                    // Other services are listed under the ID string that was actually compared.
                    msg += "                - SID " + listIDRepetidos[i] + ": " + srvName + Environment.NewLine;
                }

                // The dialog is modal and is disposed once closed, and the method then reports the
                // clash by returning false.
                FormAvisoFirmware message = new FormAvisoFirmware(msg);
                message.ShowDialog();
                message.Dispose();

                return false;
            }

            return true;
        }

        /// <summary>
        /// Collects from ListOfServices, and then from ListOfServices2 when that list exists, every
        /// service that is either Active or has ActiveOutput text containing one of the six
        /// markers. The markers cover output 1, output 2 and all outputs in two wordings. Order is
        /// kept: services from the first list come before those from the second.
        /// </summary>
        private List<S21OutputServices.ProgramStruct> obtenerCanalesActivos (S21OutputServices seccion21)
        {
            List<S21OutputServices.ProgramStruct> canalesEncontrados = new List<S21OutputServices.ProgramStruct>();
            foreach (S21OutputServices.ProgramStruct programStruct in seccion21.ListOfServices)
            {
                if (programStruct.Active || (programStruct.ActiveOutput != null &&
                    (programStruct.ActiveOutput.Contains("YES 1") || programStruct.ActiveOutput.Contains("YES 2") || programStruct.ActiveOutput.Contains("YES ALL") || programStruct.ActiveOutput.Contains("SORTIE 1") || programStruct.ActiveOutput.Contains("SORTIE 2") || programStruct.ActiveOutput.Contains("SORTIE TOUT"))
                    ))
                {
                    canalesEncontrados.Add(programStruct);
                }
            }

            // A null second list means the section has a single service list.
            if (seccion21.ListOfServices2 != null)
            {
                foreach (S21OutputServices.ProgramStruct programStruct in seccion21.ListOfServices2)
                {
                    if (programStruct.Active || (programStruct.ActiveOutput != null &&
                        (programStruct.ActiveOutput.Contains("YES 1") || programStruct.ActiveOutput.Contains("YES 2") || programStruct.ActiveOutput.Contains("YES ALL") || programStruct.ActiveOutput.Contains("SORTIE 1") || programStruct.ActiveOutput.Contains("SORTIE 2") || programStruct.ActiveOutput.Contains("SORTIE TOUT"))
                        ))
                    {
                        canalesEncontrados.Add(programStruct);
                    }
                }
            }

            return canalesEncontrados;
        }

        #region Eventos ucEquipo1
        /// <summary>
        /// Does nothing without communication unless monitoring is running. If monitoring is
        /// active, it sets pendienteMemorizarEquipo and stops monitoring before memorizacionEquipo
        /// is called for the equipment's frame and position.
        /// </summary>
        private void ucEquipo1_MemorizarEquipo (EquipoVirtual equipo)
        {
            if (SerialManager.EstadoComunicaciones == SerialManager.OpcionesEstadoComunicaciones.SinComunicacion && !monitorizacionEquipoActiva)
                return;

            if (monitorizacionEquipoActiva)
            {
                pendienteMemorizarEquipo = true;
                desactivarMonitorizacion();
            }

            tbInfo.Text = "";
            memorizacionEquipo(equipo.cfg.Frame, equipo.cfg.Position);            
        }

        /// <summary>
        /// Follows the same gating as saving, with pendienteRestaurarEquipo as its pending flag. It
        /// also sets actualizarDatos before restauracionEquipo starts.
        /// </summary>
        private void ucEquipo1_RestaurarEquipo (EquipoVirtual equipo)
        {
            if (SerialManager.EstadoComunicaciones == SerialManager.OpcionesEstadoComunicaciones.SinComunicacion && !monitorizacionEquipoActiva)
                return;

            if (monitorizacionEquipoActiva)
            {
                pendienteRestaurarEquipo = true;
                desactivarMonitorizacion();
            }
                
            actualizarDatos = true;
            tbInfo.Text = "";

            restauracionEquipo(equipo.cfg.Frame, equipo.cfg.Position);            
        }

        /// <summary>
        /// A true estado starts monitoring and a false one stops it. Without communication, a start
        /// request is ignored, and so is a stop request while a save, restore or refresh of the
        /// equipment is pending.
        /// </summary>
        private void ucEquipo1_MonitorizarEquipo (Boolean estado)
        {
            Console.WriteLine("FormPrincipal.ucEquipo1_MonitorizarEquipo()");

            if (SerialManager.EstadoComunicaciones == SerialManager.OpcionesEstadoComunicaciones.SinComunicacion)
            {
                if (estado)
                    return;

                if (pendienteMemorizarEquipo || pendienteRestaurarEquipo || pendienteRefrescarEquipo)
                {
                    return;
                }
            }
            
            System.Diagnostics.Debug.WriteLine("Monitorizar = " + estado.ToString());
                        
            // The selected tree node must be a ucTreeNode with a RealModuleBase; the frame and
            // position of every read come from it.
            ucTreeNode nodoSeleccionado = (ucTreeNode) ucTreeView1.SelectedNode;

            Byte frame = nodoSeleccionado.RealModuleBase.Cfg.FrameNumber;
            Byte posicion = nodoSeleccionado.RealModuleBase.Cfg.PositionNumber;
                        
            if (estado) //activar
            {
                // Both stop flags are cleared so that a stop requested earlier does not affect the
                // new run.
                pararMonitorizacionDesdeArbol = false;
                pararMonitorizacionMenu = false;

                monitorizacionEquipoActiva = true;
                Console.WriteLine("\tFormPrincipal.monitorizacionEquipoActiva = True");
                // Monitoring polls sections 1, 2 and 9, the ones the status answer is read for
                // (ComStat, the LEDs of ModStatus, UiStatus). The pending flag marks that a status
                // answer is still awaited, which holds off refreshes until it arrives.
                pendienteRecibirUIStatus = true;
                lecturaParametros(frame, posicion, Constants.Sections.ComStat | Constants.Sections.ModStatus | Constants.Sections.UiStatus, 2);                
            }
            else //desactivar
            {
                // Stopping only clears the flag. The parameterless overload then stops issuing
                // reads, and actualizarDatos is set.
                monitorizacionEquipoActiva = false;
                Console.WriteLine("\tFormPrincipal.monitorizacionEquipoActiva = False");
                actualizarDatos = true;
            }
        }

        /// <summary>
        /// Status polling step. When called off the UI thread, it re-enters itself through Invoke.
        /// On the UI thread it issues one status read of sections 1, 2 and 9 for the selected
        /// module, but only while communication exists and monitoring is active. Each call issues
        /// at most one read.
        /// </summary>
        void ucEquipo1_MonitorizarEquipo ()
        {
            if (ucEquipo1.InvokeRequired)
            {
                this.Invoke(new Action(ucEquipo1_MonitorizarEquipo));                
            }
            else
            {
                if (SerialManager.EstadoComunicaciones == SerialManager.OpcionesEstadoComunicaciones.SinComunicacion)
                {
                    return;
                }

                if (monitorizacionEquipoActiva)
                {
                    pendienteRecibirUIStatus = true;

                    ucTreeNode nodoSeleccionado = (ucTreeNode)ucTreeView1.SelectedNode;

                    byte frame = Convert.ToByte(nodoSeleccionado.RealModuleBase.Cfg.FrameNumber);
                    byte posicion = Convert.ToByte(nodoSeleccionado.RealModuleBase.Cfg.PositionNumber);
                    
                    lecturaParametros(frame, posicion, Constants.Sections.ComStat | Constants.Sections.ModStatus | Constants.Sections.UiStatus, 2);
                }
            }
        }

        /// <summary>
        /// Refreshes the selected module only when no status answer is awaited, no menu stop is
        /// requested and no disconnect, refresh, installation or equipment operation is pending. If
        /// monitoring is active, it is stopped first and pendienteRefrescarEquipo marks the
        /// refresh.
        /// </summary>
        private void ucEquipo1_RefrescarEquipoEvent ()
        {
            Console.WriteLine("FormPrincipal.ucEquipo1_RefrescarEquipoEvent()");

            if (!pendienteRecibirUIStatus &&
                !pararMonitorizacionMenu &&
                !pendienteEsperaParaDesconectar &&
                !pendienteDesconectar &&
                !pendienteRefrescar &&
                !pendienteMemorizarInstalacion &&
                !pendienteRestaurarInstalacion &&
                !pendienteMemorizarEquipo &&
                !pendienteRestaurarEquipo &&
                !pendienteRefrescarEquipo
               )
            {
                if (monitorizacionEquipoActiva)
                {
                    pendienteRefrescarEquipo = true;
                    desactivarMonitorizacion();
                }

                tbInfo.Text = "";
                actualizarDatos = true;

                ucTreeNode nodoSeleccionado = (ucTreeNode)ucTreeView1.SelectedNode;

                byte frame = Convert.ToByte(nodoSeleccionado.RealModuleBase.Cfg.FrameNumber);
                byte posicion = Convert.ToByte(nodoSeleccionado.RealModuleBase.Cfg.PositionNumber);

                // Casting -1 unchecked sets every bit of the flags enum, so the mask selects every
                // section and the refresh reads the whole module.
                Constants.Sections secToRead = unchecked((Constants.Sections)(-1));

                lecturaParametros(frame, posicion, secToRead, 2);               
            }

            System.Diagnostics.Debug.WriteLine("refrescar: " + pararMonitorizacionMenu.ToString());

            // The menu stop flag is cleared after every refresh request, whether or not a read was
            // started, so it blocks at most one refresh.
            if (pararMonitorizacionMenu)
            {
                pararMonitorizacionMenu = false;
            }
        }

        /// <summary>
        /// Unlike the other equipment handlers, it does not check communication or monitoring state
        /// before sending the reset.
        /// </summary>
        private void ucEquipo1_ResetEquipoEvent ()
        {
            tbInfo.Text = "";
            actualizarDatos = true;

            ucTreeNode nodoSeleccionado = (ucTreeNode)ucTreeView1.SelectedNode;

            byte frame = Convert.ToByte(nodoSeleccionado.RealModuleBase.Cfg.FrameNumber);
            byte position = Convert.ToByte(nodoSeleccionado.RealModuleBase.Cfg.PositionNumber);

            // The third argument tells SerialManager that the MCU itself is reset: it then expects
            // no end frame and raises ResetMcuCommandSent (FormEsperaReseteo).
            SerialManager.Reset(frame, position, nodoSeleccionado.RealModuleBase.Cfg.ModuleType == ModuleTypes.Mcu8000 || nodoSeleccionado.RealModuleBase.Cfg.ModuleType == ModuleTypes.McuEth8000);

            // The wait message runs on a pool thread and receives the resource key of its text as
            // the state argument.
            ThreadPool.QueueUserWorkItem(new WaitCallback(mostrarMensajeEspera), "Principal_ReseteandoModulo");
        }
        #endregion

        #region CABECERA UPDATE UCF
        /// <summary>
        /// The user picks a .fsu file, and chequearCabecera validates its header and yields the
        /// target frame, position and subindex. If the header is rejected, an error box is shown
        /// and nothing is sent. An exception while reading the file or starting the transfer is
        /// reported in a message box.
        /// </summary>
        private void ucEquipo1_UpdateUCFEvent ()
        {
            ResourceManager resources = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());
            CultureInfo culture = System.Windows.Forms.Application.CurrentCulture;

            OpenFileDialog open = new OpenFileDialog();

            open.Filter = resources.GetString("ActualizacionFW_AbrirArchivoFirmware", culture) + " (*.fsu)|*.fsu|" + resources.GetString("ActualizacionFW_AbrirArchivoFirmware", culture) + " (*.*)|*.*";
            open.Title = resources.GetString("ActualizacionFW_AbrirArchivoFirmware", culture);

            if (open.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Byte Frame;
                    Byte Posicion;
                    Int32 Subindex;

                    if (chequearCabecera(open.FileName, out Frame, out Posicion, out Subindex))
                    {
                        Byte[] fsu = fileToByteArray(open.FileName);

                        Int32[] Indexes = new Int32[] { 224 }; //indice fijo
                        Int32[] LengthWords = new Int32[] { 0 }; //dependera de firmware a cargar
            
                        // updatingUcf is set before the transfer starts so that the cancel handler
                        // can forward a cancellation from the first moment.
                        updatingUcf = true;
                        SerialManager.UpdateFirmware(fsu, Indexes, LengthWords, Frame, Posicion, Subindex);
                        
                        // Queuing the progress window lets this handler return first. The window
                        // is then opened on the UI thread through Invoke.
                        ThreadPool.QueueUserWorkItem(new WaitCallback(mostrarMensajeUpdateUCF), null);
                    }
                    else
                    {
                        MessageBoxHelper.Show("ActualizacionFW_ErrorCabeceraFW", "General_Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Runs on a pool thread and marshals itself to the UI thread. There it closes any previous
        /// progress window that is still visible, creates a new one wired to the cancel handler and
        /// shows it modally. Invoke keeps the pool thread waiting until that dialog closes.
        /// </summary>
        void mostrarMensajeUpdateUCF (object stateInfo)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new WaitCallback(mostrarMensajeUpdateUCF), new object[] { stateInfo });
            }
            else
            {
                if (updateUcfWindow != null)
                {
                    if (updateUcfWindow.Visible)
                    {
                        updateUcfWindow.Close();
                    }
                }

                updateUcfWindow = new FormUpdateUCF();
                updateUcfWindow.CancelarUpdateUCFEvent += new Action(formUpdateUCF_CancelarUpdateUCFEvent);
                updateUcfWindow.ShowDialog();
            }
        }

        /// <summary>
        /// A cancel from the progress window reaches SerialManager only while updatingUcf is set.
        /// </summary>
        void formUpdateUCF_CancelarUpdateUCFEvent ()
        {
            if (updatingUcf)
            {
                SerialManager.CancelarUpdate();
            }
        }
        #endregion

        #region SeccionProgramacion
        /// <summary>
        /// Refused without communication or while monitoring runs. Otherwise, for an accepted
        /// module, the XML is encoded as UTF-8 and written with programacionParametros to the
        /// selected module's frame and position.
        /// </summary>
        private void ucEquipo1_InitFPGAEvent (string xml)
        {
            if (SerialManager.EstadoComunicaciones == SerialManager.OpcionesEstadoComunicaciones.SinComunicacion || monitorizacionEquipoActiva)
                return;

            ucTreeNode nodoSeleccionado = (ucTreeNode)ucTreeView1.SelectedNode;
            ModuleTypes moduleType = nodoSeleccionado.RealModuleBase.Cfg.ModuleType;
            // Only the service-carrying module types and the modules with an extended section
            // (section 8, where the 8000 modules have these buttons) accept this XML; for others
            // the request is ignored.
            if (moduleType == ModuleTypes.DVC1 || moduleType == ModuleTypes.DVC7 || moduleType == ModuleTypes.DVCS3 ||
                moduleType == ModuleTypes.DVCS5 || moduleType == ModuleTypes.DVCS9 || moduleType == ModuleTypes.DVCS11 ||
                moduleType == ModuleTypes.DVCS13 || moduleType == ModuleTypes.DVCS15 || moduleType == ModuleTypes.Regie1 ||
                moduleType == ModuleTypes.Regie2 || moduleType == ModuleTypes.Regie4 || moduleType == ModuleTypes.RegieS9 ||
                moduleType == ModuleTypes.Regie5 || moduleType == ModuleTypes.Regie6 || moduleType == ModuleTypes.DViC2 ||
                moduleType == ModuleTypes.DViS2 || moduleType == ModuleTypes.DViC4 || moduleType == ModuleTypes.DViS4 ||
                moduleType == ModuleTypes.DViC8 || nodoSeleccionado.RealModuleBase.GetSection(8) != null)
            {
                byte frame = Convert.ToByte(nodoSeleccionado.RealModuleBase.Cfg.FrameNumber);
                byte posicion = Convert.ToByte(nodoSeleccionado.RealModuleBase.Cfg.PositionNumber);

                byte[] bytes = Encoding.UTF8.GetBytes(xml);
                programacionParametros(frame, posicion, bytes);

            }
        }

        /// <summary>
        /// Uses the same communication, monitoring and module-type gating as the FPGA request, and
        /// writes the XML the same way.
        /// </summary>
        private void ucEquipo1_InitCIEvent (string xml)
        {
            if (SerialManager.EstadoComunicaciones == SerialManager.OpcionesEstadoComunicaciones.SinComunicacion || monitorizacionEquipoActiva)
                return;

            ucTreeNode nodoSeleccionado = (ucTreeNode)ucTreeView1.SelectedNode;
            ModuleTypes moduleType = nodoSeleccionado.RealModuleBase.Cfg.ModuleType;
            if (moduleType == ModuleTypes.DVC1 || moduleType == ModuleTypes.DVC7 || moduleType == ModuleTypes.DVCS3 ||
                moduleType == ModuleTypes.DVCS5 || moduleType == ModuleTypes.DVCS9 || moduleType == ModuleTypes.DVCS11 ||
                moduleType == ModuleTypes.DVCS13 || moduleType == ModuleTypes.DVCS15 || moduleType == ModuleTypes.Regie1 ||
                moduleType == ModuleTypes.Regie2 || moduleType == ModuleTypes.Regie4 || moduleType == ModuleTypes.RegieS9 ||
                moduleType == ModuleTypes.Regie5 || moduleType == ModuleTypes.Regie6 || moduleType == ModuleTypes.DViC2 ||
                moduleType == ModuleTypes.DViS2 || moduleType == ModuleTypes.DViC4 || moduleType == ModuleTypes.DViS4 ||
                moduleType == ModuleTypes.DViC8 || nodoSeleccionado.RealModuleBase.GetSection(8) != null)
            {
                byte frame = Convert.ToByte(nodoSeleccionado.RealModuleBase.Cfg.FrameNumber);
                byte posicion = Convert.ToByte(nodoSeleccionado.RealModuleBase.Cfg.PositionNumber);

                byte[] bytes = Encoding.UTF8.GetBytes(xml);
                programacionParametros(frame, posicion, bytes);

            }
        }

        /// <summary>
        /// Tuner XML is accepted only for module types that
        /// ModuleBase.IsTwinModuleWithS18OrS19AndS21 approves; for any other type nothing is sent.
        /// </summary>
        private void ucEquipo1_InitTunerEvent (string xml)
        {
            if (SerialManager.EstadoComunicaciones == SerialManager.OpcionesEstadoComunicaciones.SinComunicacion || monitorizacionEquipoActiva)
                return;

            ucTreeNode nodoSeleccionado = (ucTreeNode)ucTreeView1.SelectedNode;
            ModuleTypes moduleType = nodoSeleccionado.RealModuleBase.Cfg.ModuleType;
            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
            {
                byte frame = Convert.ToByte(nodoSeleccionado.RealModuleBase.Cfg.FrameNumber);
                byte posicion = Convert.ToByte(nodoSeleccionado.RealModuleBase.Cfg.PositionNumber);

                byte[] bytes = Encoding.UTF8.GetBytes(xml);
                programacionParametros(frame, posicion, bytes);

            }
        }

        /// <summary>
        /// This device reset is sent as a programming write of XML, not through
        /// SerialManager.Reset. It is gated by the same module-type test as the tuner request.
        /// </summary>
        private void ucEquipo1_ResetDeviceEvent (string xml)
        {
            if (SerialManager.EstadoComunicaciones == SerialManager.OpcionesEstadoComunicaciones.SinComunicacion || monitorizacionEquipoActiva)
                return;

            ucTreeNode nodoSeleccionado = (ucTreeNode)ucTreeView1.SelectedNode;
            ModuleTypes moduleType = nodoSeleccionado.RealModuleBase.Cfg.ModuleType;
            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
            {
                byte frame = Convert.ToByte(nodoSeleccionado.RealModuleBase.Cfg.FrameNumber);
                byte posicion = Convert.ToByte(nodoSeleccionado.RealModuleBase.Cfg.PositionNumber);

                byte[] bytes = Encoding.UTF8.GetBytes(xml);
                programacionParametros(frame, posicion, bytes);

            }
        }
        #endregion
    }
}
