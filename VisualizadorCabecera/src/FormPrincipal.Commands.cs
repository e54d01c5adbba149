/*
 * Turns user actions in FormPrincipal into SerialManager calls and handles the menus that open the
 * other dialogs. Commands for a single equipment first store its Address and the command code in
 * the last* fields, so the response can be matched to its request; global commands store nothing.
 * Remote configuration AT commands go into two parallel queues, one for commands and one for
 * values. EnviarComandoATPendiente sends them one per call, and once the queues are empty it tells
 * the remote configuration window that the process has finished. Connection menu items save the
 * chosen option and then apply it. Tree context menu items forward to the main menu handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using CabeceraUserControls;
using CabeceraUserControls.Utils;
using QuanoLix;
using QuanoLix.Classes;
using static QuanoLix.Constants;

namespace VisualizadorCabecera
{
    public partial class FormPrincipal : Form
    {
        #region Comandos al programador

        /// <summary>
        /// Lectura de las secciones de un equipo. La dirección queda en lastReadAddress para la respuesta.
        /// </summary>
        private void lecturaParametros(byte bastidor, byte posicion, Sections secciones, int modo = 2)
        {
            // These fields are written before the SerialManager call, so they already describe
            // this request when its reply is handled. The cast to byte on modo is unchecked: 258
            // becomes 2.
            lastReadAddress = new Address(bastidor, posicion);
            lastProcessAddress = lastReadAddress;
            lastProcess = (int)COMANDOS.LECTURA_PARAMETROS_SERIE;
            SerialManager.OnReadParameters(bastidor, posicion, secciones, (byte)modo);
        }

        /// <summary>
        /// Global reads record no address or lastProcess, so whatever the previous request stored
        /// is left as it was.
        /// </summary>
        private void lecturaParametrosGlobales(HeadendSections secciones, int modo = 2)
        {
            SerialManager.OnReadParametersGlobales(secciones, (byte)modo);
        }

        /// <summary>
        /// Programación de un equipo. La dirección queda en lastProgrammedAddress para la respuesta.
        /// </summary>
        private void programacionParametros(byte bastidor, byte posicion, byte[] datosProgramacion)
        {
            // The target is recorded before sending, as for reads, so the programming reply can be
            // tied to this equipment.
            lastProgrammedAddress = new Address(bastidor, posicion);
            lastProcessAddress = lastProgrammedAddress;
            lastProcess = (int)COMANDOS.PROGRAMACION_PARAMETROS_SERIE;
            SerialManager.OnProgramParam(bastidor, posicion, datosProgramacion);
        }

        private void programacionParametrosGlobales(string datosProgramacion)
        {
            SerialManager.OnProgramParametrosGlobales(datosProgramacion);
        }

        private void memorizacionEquipo(byte bastidor, byte posicion)
        {
            // The memorize target is kept in lastMemorization as well as in the shared
            // lastProcessAddress.
            lastMemorization = new Address(bastidor, posicion);
            lastProcessAddress = lastMemorization;
            lastProcess = (int)COMANDOS.MEMORIZACION_CONFIGURACION_SERIE;
            SerialManager.OnMemorizarConfiguracion(bastidor, posicion);
        }

        private void restauracionEquipo(byte bastidor, byte posicion)
        {
            // The restore target is kept in lastRecoveredModule as well as in the shared
            // lastProcessAddress.
            lastRecoveredModule = new Address(bastidor, posicion);
            lastProcessAddress = lastRecoveredModule;
            lastProcess = (int)COMANDOS.RESTAURACION_CONFIGURACION_SERIE;
            SerialManager.OnRestaurarConfiguracion(bastidor, posicion);
        }

        private void memorizarParametrosGlogabes()
        {
            SerialManager.OnMemorizarParametrosGlobales();
        }

        private void restaurarParametrosGlogabes()
        {
            SerialManager.OnRestaurarConfiguracionParametrosGlobales();
        }

        /// <summary>
        /// Envía el siguiente comando AT de la cola; con la cola vacía da por terminado el proceso
        /// de la ventana de configuración remota.
        /// </summary>
        private void EnviarComandoATPendiente()
        {
            // An empty queue is the end condition. formConfiguracionRemota is only assigned when
            // that window is opened from the menu, so it can be null here.
            if (comandosPendientes.Count == 0)
            {
                if (formConfiguracionRemota != null)
                {
                    formConfiguracionRemota.ProcesoFinalizado();
                    formConfiguracionRemota.CambiarParametros();
                }
                return;
            }

            // Both queues are dequeued together, so they must always hold the same number of items
            // in the same order. Every Enqueue in this file adds to both, with null as the value
            // for Get commands.
            SerialManager.AtCommands comando = comandosPendientes.Dequeue();
            string valor = valoresComandosPendientes.Dequeue();
            // Get commands ignore valor and Set commands pass it on. A command with no case here
            // is removed from the queue without being sent, and this call sends nothing.
            switch (comando)
            {
                case SerialManager.AtCommands.GetImei: SerialManager.OnGetImei(); break;
                case SerialManager.AtCommands.GetWanApn: SerialManager.OnGetWanApn(); break;
                case SerialManager.AtCommands.GetWanUsername: SerialManager.OnGetWanUsername(); break;
                case SerialManager.AtCommands.GetWanPassword: SerialManager.OnGetWanPassword(); break;
                case SerialManager.AtCommands.GetWanSimPin: SerialManager.OnGetWanSimPin(); break;
                case SerialManager.AtCommands.GetDnsPeriod: SerialManager.OnGetDnsPeriod(); break;
                case SerialManager.AtCommands.GetLanBasicIp: SerialManager.OnGetLanBasicIp(); break;
                case SerialManager.AtCommands.GetLanBasicMask: SerialManager.OnGetLanBasicMask(); break;
                case SerialManager.AtCommands.GetLanBasicGateway: SerialManager.OnGetLanBasicGateway(); break;
                case SerialManager.AtCommands.GetCom5TcpClientIdString: SerialManager.OnGetCom5TcpClientIdString(); break;
                case SerialManager.AtCommands.SetWanApn: SerialManager.OnSetWanApn(valor); break;
                case SerialManager.AtCommands.SetWanUsername: SerialManager.OnSetWanUsername(valor); break;
                case SerialManager.AtCommands.SetWanPassword: SerialManager.OnSetWanPassword(valor); break;
                case SerialManager.AtCommands.SetWanSimPin: SerialManager.OnSetWanSimPin(valor); break;
                case SerialManager.AtCommands.SetDnsId: SerialManager.OnSetDnsId(valor); break;
                case SerialManager.AtCommands.SetDnsPeriod: SerialManager.OnSetDnsPeriod(valor); break;
                case SerialManager.AtCommands.SetLanBasicIp: SerialManager.OnSetLanBasicIp(valor); break;
                case SerialManager.AtCommands.SetLanBasicMask: SerialManager.OnSetLanBasicMask(valor); break;
                case SerialManager.AtCommands.SetLanBasicGateway: SerialManager.OnSetLanBasicGateway(valor); break;
                case SerialManager.AtCommands.SetCom5TcpClientIdString: SerialManager.OnSetCom5TcpClientIdString(valor); break;
                case SerialManager.AtCommands.SetTitanlinkKeyId: SerialManager.OnSetTitanlinkKeyId(valor); break;
            }
        }

        #endregion

        #region Interfaz

        /// <summary>
        /// Muestra la ventana de espera. El estado es una clave de los recursos o una lista de claves.
        /// </summary>
        private void mostrarMensajeEspera(object stateInfo)
        {
            // Calls from another thread are moved to the UI thread. Invoke is synchronous, so the
            // calling thread also waits until the window closes. The WaitCallback signature lets
            // this method be queued from the thread pool.
            if (InvokeRequired)
                Invoke(new WaitCallback(mostrarMensajeEspera), new object[] { stateInfo });
            else
            {
                // The window is kept in dataSendingWindow, and ShowDialog blocks this call until
                // it is closed.
                dataSendingWindow = new FormEnvioDatos(stateInfo);
                dataSendingWindow.ShowDialog();
            }
        }

        private void desactivarMonitorizacion()
        {
            monitorizacionEquipoActiva = false;
            Console.WriteLine("\tFormPrincipal.monitorizacionEquipoActiva = False");
        }

        private void UpdateStatusBarInformation(string informacion)
        {
            toolStripStatusLabelMensaje.Text = informacion;
        }

        private void UpdateDeveloperInformation(string informacion, string informacionExtra = "")
        {
            // The extra text is added after a space only when it is non-empty: ("Tx", "") gives
            // "Tx" plus a newline, and ("Tx", "01") gives "Tx 01" plus a newline. The caret then
            // moves to the end, so the newest line scrolls into view.
            tbInfo.Text += informacion + (string.IsNullOrEmpty(informacionExtra) ? string.Empty : " " + informacionExtra) + Environment.NewLine;
            tbInfo.SelectionStart = tbInfo.Text.Length;
            tbInfo.ScrollToCaret();
        }

        /// <summary>
        /// Guarda en la configuración la opción de conexión ("USB", "LAN" o "Remote").
        /// </summary>
        private void EstablecerOpcionDeConexion(string opcionDeConexion)
        {
            // Save writes the option to disk, so it is still there on the next start.
            Properties.Settings.Default.OpcionDeConexion = opcionDeConexion;
            Properties.Settings.Default.Save();
        }

        private List<string> GetAvailableComPorts()
        {
            // Returns names such as "COM3". The list is empty, not null, when there are no ports.
            return SerialPort.GetPortNames().ToList();
        }

        /// <summary>
        /// El nombre del sistema operativo ("Microsoft Windows 10 Pro", ...) da la versión.
        /// </summary>
        private bool IsWindows10OrAboveRunging()
        {
            // "Microsoft Windows 10 Pro" captures "10" and gives true, and "Windows 7" gives
            // false. A name with a word between "Windows" and the number, such as "Windows Server
            // 2019", does not match and gives false.
            Match version = Regex.Match(GetOperativeSystem(), @"Windows (\d+)");
            return version.Success && int.Parse(version.Groups[1].Value) >= 10;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Menús

        private void localUSBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The option is saved first, then InitializeConnectionOption is called to apply it.
            // The LAN and remote handlers below follow the same order.
            EstablecerOpcionDeConexion(LocalUsbConnectionOption);
            InitializeConnectionOption();
        }

        private void localLANToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EstablecerOpcionDeConexion(LocalLanConnectionOption);
            InitializeConnectionOption();
        }

        private void remotaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EstablecerOpcionDeConexion(RemoteConnectionOption);
            InitializeConnectionOption();
        }

        private void establecerIPLocalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new dialog is created each time, and it is modal, so this handler waits until it
            // closes.
            formEstablecerIpLocal = new FormEstablecerIpLocal();
            formEstablecerIpLocal.ShowDialog();
        }

        private void configuraciónRemotaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new window is created each time, and its handlers are attached before ShowDialog,
            // because ShowDialog blocks until the window closes. The events it raises while open
            // come back to the handlers in this file.
            formConfiguracionRemota = new FormConfiguracionRemota();
            formConfiguracionRemota.GetAllParams += formConfiguracionRemota_GetAllParams;
            formConfiguracionRemota.SetParams += formConfiguracionRemota_SetParams;
            formConfiguracionRemota.Reboot += formConfiguracionRemota_Reboot;
            formConfiguracionRemota.StopATCommands += formConfiguracionRemota_StopATCommands;
            formConfiguracionRemota.ShowDialog();
        }

        /// <summary>
        /// Lee todos los equipos como al guardar la instalación completa y escribe los valores actuales
        /// de la cabecera y de los equipos en el fichero escogido.
        /// </summary>
        private void generarInformeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var rm = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());

            // With an empty tree there is nothing to report, so the user is told and no file is
            // written.
            if (ucTreeView1.Nodes.Count == 0)
            {
                MessageBoxHelper.Show("Principal_NoInstalacion");
                return;
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.DefaultExt = "xml";
            saveFileDialog.FileName = rm.GetString("MenuArchivo_InformeInstalacion", Application.CurrentCulture);
            saveFileDialog.Filter = "XML (*.xml)|*.xml";
            saveFileDialog.AddExtension = true;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.Title = rm.GetString("Principal_GenerarInforme", Application.CurrentCulture);

            // Nothing happens unless the user confirms and a file name was chosen.
            if (saveFileDialog.ShowDialog() == DialogResult.OK && saveFileDialog.FileName != "")
            {
                pathFicheroParaGenerarInforme = saveFileDialog.FileName;

                // Offline, the data already in memory is written at once. Connected, every
                // equipment is read first and the file is written only when reading ends.
                if (workingWithoutConnection)
                    File.WriteAllBytes(pathFicheroParaGenerarInforme, InstalacionCompletaToXMLBytes());
                else
                {
                    prepararVariablesParaLecturaInstalacion();

                    // Any previous reading form is disposed before it is replaced.
                    if (formLecturaParametrosTodosLosEquipos != null) formLecturaParametrosTodosLosEquipos.Dispose();
                    formLecturaParametrosTodosLosEquipos = new FormLecturaParametrosTodosLosEquipos(numerosBastidor, numerosEquipo);
                    formLecturaParametrosTodosLosEquipos.LecturaEquipoEvent += formLecturaParametrosTodosLosEquipos_LecturaEquipoEvent;
                    // Runs after all equipment has been read. It clears generandoInforme before
                    // writing, so the flag is true only while this reading runs.
                    formLecturaParametrosTodosLosEquipos.FinLecturaTodosLosEquiposEvent += () =>
                    {
                        generandoInforme = false;
                        File.WriteAllBytes(pathFicheroParaGenerarInforme, InstalacionCompletaToXMLBytes());
                    };
                    // The flag is set before ShowDialog, because ShowDialog blocks until the
                    // reading form closes.
                    generandoInforme = true;
                    formLecturaParametrosTodosLosEquipos.ShowDialog();
                }
            }
            saveFileDialog.Dispose();
        }

        #endregion

        #region Menús contextuales del árbol

        private void copiarMóduloContextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The context items forward to the main menu handlers, so both menus always behave the
            // same way.
            copiarModuloToolStripMenuItem_Click(sender, e);
        }

        private void pegarMóduloContextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pegarModuloToolStripMenuItem_Click(sender, e);
        }

        private void guardarMóduloToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            guardarMóduloToolStripMenuItem_Click(sender, e);
        }

        private void importarMóduloContextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            importarMóduloToolStripMenuItem_Click(sender, e);
        }

        private void guardarInstalaciónBásicaToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            guardarInstalaciónBásicaToolStripMenuItem_Click(sender, e);
        }

        private void guardarInstalaciónCompletaToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            guardarInstalaciónCompletaToolStripMenuItem_Click(sender, e);
        }

        private void importarInstalaciónToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            importarInstalaciónToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Los elementos del menú del equipo se habilitan como los del menú Edición.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Copied every time the menu opens, so the context menu shows the current enabled
            // state of the Edit menu items.
            copiarMóduloContextToolStripMenuItem.Enabled = copiarModuloToolStripMenuItem.Enabled;
            pegarMóduloContextToolStripMenuItem.Enabled = pegarModuloToolStripMenuItem.Enabled;
            guardarMóduloToolStripMenuItem1.Enabled = guardarMóduloToolStripMenuItem.Enabled;
            importarMóduloContextToolStripMenuItem.Enabled = importarMóduloToolStripMenuItem.Enabled;
        }

        /// <summary>
        /// El menú se quita del nodo al cerrarse; el clic derecho lo vuelve a asignar al nodo seleccionado.
        /// </summary>
        private void contextMenuStrip1_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            if (nodoContextMenu != null)
                nodoContextMenu.ContextMenuStrip = null;
        }

        #endregion

        #region Eventos FormConfiguracionRemota

        private void formConfiguracionRemota_GetAllParams(object sender, EventArgs e)
        {
            // Ten queries, queued in this order. Replies arrive in the same order, because only
            // one command is sent per call.
            SerialManager.AtCommands[] comandos = {
                SerialManager.AtCommands.GetImei, SerialManager.AtCommands.GetWanApn, SerialManager.AtCommands.GetWanUsername,
                SerialManager.AtCommands.GetWanPassword, SerialManager.AtCommands.GetWanSimPin, SerialManager.AtCommands.GetDnsPeriod,
                SerialManager.AtCommands.GetLanBasicIp, SerialManager.AtCommands.GetLanBasicMask, SerialManager.AtCommands.GetLanBasicGateway,
                SerialManager.AtCommands.GetCom5TcpClientIdString };
            foreach (SerialManager.AtCommands comando in comandos)
            {
                comandosPendientes.Enqueue(comando);
                valoresComandosPendientes.Enqueue(null);
            }
            // Sends only the first command. Each later item is sent by a later call to
            // EnviarComandoATPendiente.
            EnviarComandoATPendiente();
        }

        private void formConfiguracionRemota_SetParams(object sender, Dictionary<SerialManager.AtCommands, string> e)
        {
            // The commands are queued in the order the dictionary enumerates them, each paired
            // with its value.
            foreach (KeyValuePair<SerialManager.AtCommands, string> parametro in e)
            {
                comandosPendientes.Enqueue(parametro.Key);
                valoresComandosPendientes.Enqueue(parametro.Value);
            }
            EnviarComandoATPendiente();
        }

        private void formConfiguracionRemota_Reboot(object sender, EventArgs e)
        {
            // The reboot is sent directly and does not go through the AT command queue.
            SerialManager.OnRebootMTX();
        }

        private void formConfiguracionRemota_StopATCommands(object sender, EventArgs e)
        {
            // Clearing both queues keeps them the same length. The next call to
            // EnviarComandoATPendiente finds them empty and reports that the process has finished.
            comandosPendientes.Clear();
            valoresComandosPendientes.Clear();
        }

        #endregion
    }
}
