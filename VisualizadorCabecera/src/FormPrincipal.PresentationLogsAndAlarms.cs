/*
 * Finds programs whose service ID is repeated across reachable modules, rebuilds the module detail
 * control with the installation tree and panel, and passes serial-manager notifications about
 * memorizing, logs and alarms on to the UI and to subscribers. Most entry points check
 * InvokeRequired and re-run themselves on the UI thread before touching controls. The duplicate
 * check compares every active program of each module against every other module's programs. The
 * memorize-finished handler either moves an installation-wide memorize/recover run on to its next
 * step or completes a node selection that was waiting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Management;
using System.Net.Sockets;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CabeceraClases;
using CabeceraUserControls;
using CabeceraUserControls.Utils;
using QuanoLix;
using QuanoLix.Sections;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using VisualizadorCabecera.Utils;

namespace VisualizadorCabecera
{
	public partial class FormPrincipal : Form
	{
		/// <summary>
		/// The object parameter matches the WaitCallback signature, so the method can be queued
		/// with the state argument. Off the UI thread, it runs itself again synchronously through
		/// Invoke with the same state.
		/// </summary>
		private void chequeoInicialSIDs(object stateInfo)
		{
			if (this.InvokeRequired)
				this.Invoke(new WaitCallback(chequeoInicialSIDs), new object[] { stateInfo });
			else
			{
				var culture = Application.CurrentCulture;
				var resources = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());
				var textMessage = String.Empty;
				var SIDTextMessageAux = String.Empty;

				S21OutputServices x;
				S21OutputServices y;
				S23PsiEdit psiEditCabecera;
				S23PsiEdit psiEditPlaca;
				List<S21OutputServices.ProgramStruct> programCabecera;
				List<S21OutputServices.ProgramStruct> programPlaca;
				string sPrgrNumber1;
				string sPrgrNumber2;
				bool found = false;
				// Modules are skipped when they are TS_8SRV or ASI_4CA in pass-through, when they
				// have no parsed service list, or when obtenerCanalesActivos returns no programs.
				foreach (var modulo in ListaDeEquiposAlcanzables)
				{
					x = S21OutputServices.Parse(modulo);
					if (modulo.Cfg.ModuleType == ModuleTypes.TS_8SRV && x.PassThrough)
						continue;

					if (modulo.Cfg.ModuleType == ModuleTypes.ASI_4CA && x.PassThrough)
						continue;

					if (x == null || x.ListOfServices == null)
						continue;

					programCabecera = obtenerCanalesActivos(x);
					if (programCabecera.Count == 0)
						continue;

					// Cleared for each module, so the heading with frame.position is written at
					// most once per module.
					SIDTextMessageAux = String.Empty;

					psiEditCabecera = S23PsiEdit.Parse(modulo);

					sPrgrNumber1 = string.Empty;
					foreach (var program1 in programCabecera)
					{
						// The compared number is ProgramNumber when IdEditMin, IdEditMax and
						// IdEditInc are all zero. Otherwise it is the IdEdit value as a decimal
						// string; for example, IdEdit 1204 gives "1204".
						if (program1.IdEditMin == 0 && program1.IdEditMax == 0 && program1.IdEditInc == 0)
							sPrgrNumber1 = program1.ProgramNumber;
						else
						{
							int iPrgrNumber1 = program1.IdEdit;
							sPrgrNumber1 = iPrgrNumber1.ToString();
						}

						// Reset for each program. It is set by the first match in any other module
						// and ends the search over further modules, so a program is listed at most
						// once under this module.
						found = false;
						foreach (var modulo2 in ListaDeEquiposAlcanzables)
						{
							// Same frame and position means the module is being compared with
							// itself, so it is skipped.
							if (modulo.Cfg.FrameNumber == modulo2.Cfg.FrameNumber && modulo.Cfg.PositionNumber == modulo2.Cfg.PositionNumber)
								continue;

							y = S21OutputServices.Parse(modulo2);
							if (modulo2.Cfg.ModuleType == ModuleTypes.TS_8SRV && y.PassThrough)
								continue;

							if (modulo2.Cfg.ModuleType == ModuleTypes.ASI_4CA && y.PassThrough)
								continue;

							if (y == null || y.ListOfServices == null)
								continue;

							programPlaca = obtenerCanalesActivos(y);
							if (programPlaca.Count == 0)
								continue;

							psiEditPlaca = S23PsiEdit.Parse(modulo2);

							foreach (var program2 in programPlaca)
							{
								if (program2.IdEditMin == 0 && program2.IdEditMax == 0 && program2.IdEditInc == 0)
									sPrgrNumber2 = program2.ProgramNumber;
								else
								{
									int iPrgrNumber2 = program2.IdEdit;
									sPrgrNumber2 = iPrgrNumber2.ToString();
								}

								bool activeOutputCobecera1 = false;
								bool activeOutputCobecera2 = false;

								bool activeOutputPlaca1 = false;
								bool activeOutputPlaca2 = false;

								// Decides which of the module's two outputs carry this program. A
								// match with ActiveOutput1 means the first output only, a match
								// with ActiveOutput2 the second only, and any other value both. No
								// active output list means the first output only.
								if ((program1.ActiveOutputList != null) && (program1.ActiveOutputList.Count > 0))
								{
									if (program1.ActiveOutput == x.ActiveOutput1)
									{
										activeOutputCobecera1 = true;
										activeOutputCobecera2 = false;
									}
									else if (program1.ActiveOutput == x.ActiveOutput2)
									{
										activeOutputCobecera1 = false;
										activeOutputCobecera2 = true;
									}
									else
									{
										activeOutputCobecera1 = true;
										activeOutputCobecera2 = true;

									}
								}
								else
								{
									activeOutputCobecera1 = true;
									activeOutputCobecera2 = false;
								}

								if ((program2.ActiveOutputList != null) && (program2.ActiveOutputList.Count > 0))
								{
									if (program2.ActiveOutput == y.ActiveOutput1)
									{
										activeOutputPlaca1 = true;
										activeOutputPlaca2 = false;
									}
									else if (program2.ActiveOutput == y.ActiveOutput2)
									{
										activeOutputPlaca1 = false;
										activeOutputPlaca2 = true;
									}
									else
									{
										activeOutputPlaca1 = true;
										activeOutputPlaca2 = true;
									}
								}
								else
								{
									activeOutputPlaca1 = true;
									activeOutputPlaca2 = false;
								}

								// A clash needs a pair of outputs, one carried on each side, that
								// share a transport stream ID. For example, if this module uses
								// output 2 and the other uses output 1, TsId2 is compared with the
								// other module's TsId.
								if ((activeOutputCobecera1 && activeOutputPlaca1 && psiEditCabecera.TsId == psiEditPlaca.TsId)
									|| (activeOutputCobecera1 && activeOutputPlaca2 && psiEditCabecera.TsId == psiEditPlaca.TsId2)
									|| (activeOutputCobecera2 && activeOutputPlaca1 && psiEditCabecera.TsId2 == psiEditPlaca.TsId)
									|| (activeOutputCobecera2 && activeOutputPlaca2 && psiEditCabecera.TsId2 == psiEditPlaca.TsId2))
								{

									// The original network ID must also match, the effective
									// program numbers must be equal as strings, and the number
									// must not be "0".
									if ((psiEditCabecera.OrigNetworkId == psiEditPlaca.OrigNetworkId) && (sPrgrNumber1 == sPrgrNumber2) && sPrgrNumber1 != "0")
									{
										found = true;
										if (SIDTextMessageAux == String.Empty)
										{

											SIDTextMessageAux += Environment.NewLine + "        " + resources.GetString("Principal_SIDCoincidente", culture)
												+ " " + modulo.Cfg.FrameNumber.ToString() + "." + modulo.Cfg.PositionNumber.ToString() + Environment.NewLine;
										}

										// The service name is turned into UTF-8 bytes, bold-marker
										// bytes are removed, and the result is decoded again so
										// the report shows plain text.
										byte[] nameBytes = System.Text.Encoding.UTF8.GetBytes(program1.ServiceName);
										nameBytes = Parameter.RemoveBoldBytes(nameBytes);
										string name = Parameter.GetEncodedStringFromBytes(nameBytes);
										SIDTextMessageAux += "                - SID " + sPrgrNumber1 + ": " + name + Environment.NewLine;

										// Stops scanning the other module's programs; the found
										// check below then stops scanning further modules.
										break;
									}
								}
							}
							if (found)
							{
								break;
							}
						}
					}
					// Each pair of modules is checked from both sides, so one clash appears under
					// both modules involved.
					textMessage += SIDTextMessageAux;
				}

				// The modal dialog appears only when at least one duplicate was found. It is
				// disposed once the user closes it.
				if (textMessage != String.Empty)
				{
					textMessage = resources.GetString("Principal_SIDsRepetidos", culture) + Environment.NewLine + textMessage;
					FormAvisoFirmware avisoFirmware = new FormAvisoFirmware(textMessage);
					avisoFirmware.ShowDialog();
					avisoFirmware.Dispose();
				}
			}
		}

		/// <summary>
		/// Throws away the previous detail control and builds a new one, connects its command
		/// events and delegates, and adds it hidden. It then reloads the tree and panel from
		/// Headend.ListaEquipos. Selecting node 0 at the end requires LoadInstallationTree to have
		/// created a root node.
		/// </summary>
		private void UpdatePresentationData()
		{
			if (ucTreeView1.InvokeRequired)
				this.Invoke(new Action(UpdatePresentationData));
			else
			{
				if (ucEquipo1 != null)
				{
					ucEquipo1.Dispose();
				}
				ucEquipo1 = new ucEquipo();
				// A delegate rather than a value, so the control reads the current communication
				// state each time it asks.
				ucEquipo1.GetCommunicationsStatus = GetCommunicationsStatus;
				ucEquipo1.Location = new Point(350, 52);
				ucEquipo1.Size = new Size(670, 625);
				ucEquipo1.TabIndex = 4;
				ucEquipo1.ProgramModuleCommanded += ucEquipo1_ProgramarEquipo;
				ucEquipo1.MemorizeModuleCommanded += ucEquipo1_MemorizarEquipo;
				ucEquipo1.RecoverModuleCommanded += ucEquipo1_RestaurarEquipo;
				ucEquipo1.IsMonitoringModuleChanged += ucEquipo1_MonitorizarEquipo;
				ucEquipo1.ResetModuleCommanded += ucEquipo1_ResetEquipoEvent;
				ucEquipo1.UpdateUcfCommanded += ucEquipo1_UpdateUCFEvent;
				ucEquipo1.InitFpgaCommanded += ucEquipo1_InitFPGAEvent;
				ucEquipo1.InitCiCommanded += ucEquipo1_InitCIEvent;
				ucEquipo1.InitTunerCommanded += ucEquipo1_InitTunerEvent;
				ucEquipo1.ResetDeviceCommanded += ucEquipo1_ResetDeviceEvent;
				ucEquipo1.CheckLcndCommanded += ucEquipo1_ChequearLCNsEvent;
				ucEquipo1.FirstLcnCheckingCommanded += ucEquipo1_ChequeoInicialLCNsEvent;
				ucEquipo1.CheckSidsCommanded += ucEquipo1_ChequearSIDsEvent;
				ucEquipo1.RefreshModuleCommanded += ucEquipo1_RefrescarEquipoEvent;
				ucEquipo1.CheckLcns = chequearLCNs;
				ucEquipo1.CheckIdEdits = chequearIdEditables;

				this.Controls.Add(ucEquipo1);
				ucEquipo1.Visible = false;

				ucTreeView1.LoadInstallationTree(Headend.ConfiguracionCabecera.Datos.InstallationName, Headend.ListaEquipos, contextMenuStripEquipo);
				ucPanel1.LoadPanel(Headend.ListaEquipos);
				ucPanel1.ShowInstallation();

				ucTreeView1.SelectedNode = ucTreeView1.Nodes[0];
			}
		}

		/// <summary>
		/// Has no Invoke guard, so it must be called on the UI thread, and it requires the tree to
		/// already have a root node.
		/// </summary>
		private void UpdateInstallationName()
		{
			this.Text = "8000 series - " + Headend.ConfiguracionCabecera.Datos.InstallationName;
			ucTreeView1.Nodes[0].Name = Headend.ConfiguracionCabecera.Datos.InstallationName;
			ucTreeView1.Nodes[0].Text = Headend.ConfiguracionCabecera.Datos.InstallationName;
		}

		private QuanoLix.SerialManager.OpcionesEstadoComunicaciones GetCommunicationsStatus()
		{
			return SerialManager.EstadoComunicaciones;
		}

		#region EventosSerialManager

		/// <summary>
		/// Runs after a module memorization ends. It closes the sending window, removes
		/// lastMemorization from programmedModules, refreshes the memorize/recover visuals and
		/// clears the pending flag.
		/// </summary>
		private void SerialManagerModuleMemorizeFinished()
		{
			if (InvokeRequired)
				this.Invoke(new Action(SerialManagerModuleMemorizeFinished));
			else
			{
				if (IsDataSendingWindowActive) dataSendingWindow.Close();

				var culture = Application.CurrentCulture;
				var resources = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());
				programmedModules.Remove(lastMemorization);
				UpdateMemorizeRecoverInstallationVisuals();
				if (pendienteMemorizarEquipo)
					pendienteMemorizarEquipo = false;

				Address lastMemorizationAux = lastMemorization;

				ucTreeNode nodoAux = (ucTreeNode)ucTreeView1.SelectedNode;
				// The accept/cancel buttons, the cursor and the status text are reset only when
				// the module that finished is the one selected in the tree.
				if (nodoAux != null && nodoAux.NodeType == TreeNodeTypes.Module
					&& nodoAux.FrameNumber == lastMemorizationAux.Frame
					&& nodoAux.PositionNumber == lastMemorizationAux.Position)
				{
					ucEquipo1.InitializeAcceptCancelButtons();
					this.Cursor = Cursors.Arrow;
					UpdateDeveloperInformation(VisualizadorCabecera.Principal_Info_MemorizacionFinal);
					UpdateStatusBarInformation(VisualizadorCabecera.Principal_Info_MemorizacionFinal);
				}

				// During an installation-wide run, it counts the operation and calls the next
				// memorization step directly, which chains modules one after another. Otherwise it
				// applies a node selection that was waiting for this memorization to finish.
				if (memorizacionRecuperacionActiva)
				{
					this.Cursor = Cursors.Arrow;
					formMemorizarRecuperarInstalacion.OperacionesRealizadas++;
					formMemorizarRecuperarInstalacion.ActualizarInformacion(resources.GetString("InfoMemorizacionFin", culture));

					formMemorizarRecuperarInstalacion_MemorizarEquiposEvent();
				}
				else
				{
					if (pendienteLecturaPostMemorizacion)
					{
						pendienteLecturaPostMemorizacion = false;
						ucTreeView1.SelectedNode = nodoASeleccionar;
						nodoASeleccionar = null;
					}
				}
			}
		}

		/// <summary>
		/// When saveDataFrames is on, the raw log data is written to the trace first. Subscribers
		/// then get SerialManager.Datos_Logs; with no subscribers, nothing is raised.
		/// </summary>
		private void SerialManagerLogsReceived()
		{
			if (InvokeRequired)
				this.Invoke(new Action(SerialManagerLogsReceived));
			else
			{
                if (saveDataFrames)
					TraceLogger.SaveDataFrame("Datos Logs", SerialManager.Datos_Logs);
				if (RecibirLogsChangedEvent != null)
					RecibirLogsChangedEvent(SerialManager.Datos_Logs);
			}
		}

		/// <summary>
		/// Only forwards the erase notification to BorrarLogsChangedEvent subscribers on the UI
		/// thread.
		/// </summary>
		private void SerialManagerLogsErased()
		{
			if (InvokeRequired)
				this.Invoke(new Action(SerialManagerLogsErased));
			else
			{
				if (BorrarLogsChangedEvent != null)
					BorrarLogsChangedEvent();
			}
		}

		/// <summary>
		/// Same pattern as the logs handler, using the alarm data and RecibirAlarmasChangedEvent.
		/// </summary>
		private void SerialManagerAlarmsReceived()
		{
			if (InvokeRequired)
				this.Invoke(new Action(SerialManagerAlarmsReceived));
			else
			{
				if (saveDataFrames)
					TraceLogger.SaveDataFrame("Datos Alarmas", SerialManager.Datos_Alarmas);
				if (RecibirAlarmasChangedEvent != null)
					RecibirAlarmasChangedEvent(SerialManager.Datos_Alarmas);
			}
		}

		/// <summary>
		/// Forwards the alarm-erase notification to BorrarAlarmasChangedEvent subscribers on the UI
		/// thread.
		/// </summary>
		private void SerialManagerAlarmsErased()
		{
			if (InvokeRequired)
				this.Invoke(new Action(SerialManagerAlarmsErased));
			else
			{
				if (BorrarAlarmasChangedEvent != null)
					BorrarAlarmasChangedEvent();
			}
		}
		#endregion

	}
}
