/*
 * Part of the main form that deals with the operating system. It keeps the machine awake while the
 * form runs and restores the previous power state afterwards. It also watches Windows
 * device-change messages to notice when the MCU unit is unplugged or plugged back in, and moves
 * the shared SerialManager connection state between active and error. A WMI query of Plug and Play
 * devices serves as one way to detect the MCU.
 */
using CabeceraClases;
using QuanoLix;
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Threading;
using System.Windows.Forms;

namespace VisualizadorCabecera
{
    public partial class FormPrincipal : Form
    {
        /// <summary>
        /// Stores the execution state returned by SetThreadExecutionState so RestoreEnergyOptions
        /// can put it back later. A zero return means the call failed, so the form shows an error
        /// and closes.
        /// </summary>
        private void SaveEnergyOptions()
        {
            this.previousExecutionState = NativeMethods.SetThreadExecutionState(0x80000001u);

            if (this.previousExecutionState == 0)
            {
                MessageBox.Show("Call to SetThreadExecutionState failed unexpectedly.", "Title", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }

        /// <summary>
        /// Undoes SaveEnergyOptions by passing back the state it saved. It depends on
        /// SaveEnergyOptions having run first, since otherwise the field holds its default value.
        /// </summary>
        private void RestoreEnergyOptions()
        {
            NativeMethods.SetThreadExecutionState(this.previousExecutionState);
        }

        /// <summary>
        /// Delegate signature for notifications that carry a module's bastidor and posicion, both
        /// as bytes.
        /// </summary>
        public delegate void FirmwareUpdateModuleChangedDelegate(byte bastidor, byte posicion);


        /// <summary>
        /// Shared through static fields, so every FormPrincipal instance and any other class see
        /// the same headend and serial manager.
        /// </summary>
        public static Cabecera Headend = null;

        /// <summary>
        /// WndProc reads this on every device-node change, so it must be assigned before such
        /// messages arrive. If it is null, the resulting exception is caught and only logged.
        /// </summary>
        public static SerialManager SerialManager = null;

        public static bool McuIsPresent { get; set; } = false;

        #region Monitorizacion

        private static bool saveDataFrames = false;

        private static bool chequearLCNs = false;

        private static bool chequearIdEditables = false;

        /// <summary>
        /// Starts unsignalled, and as an AutoResetEvent each Set releases only one waiting thread.
        /// </summary>
        private static AutoResetEvent myResetEventDatosEquipo = new AutoResetEvent(false);

        public static bool actualizacionFWActivo = false;

        public static bool alarmasActivo = false;

        public static bool logsActivo = false;

        private static bool monitorizacionEquipoActiva = false;

        private static bool pendienteRecibirUIStatus = false;

        private static bool pararMonitorizacionDesdeArbol = false;

        private static bool pararMonitorizacionMenu = false;

        public static bool monitorizacionCabeceraActiva = false;

        public static bool memorizacionRecuperacionActiva = false;

        #endregion

        protected override void WndProc(ref Message m)
        {
            try
            {
                // Llamada normal para no entorpecer el procesamiento normal de windows
                base.WndProc(ref m);
            }
            catch (Exception ex)
            {
                // Errors from the base handler are only logged, so the device-change check below
                // still runs for this message.
                Debug.WriteLine(Environment.NewLine + "## ERROR en base.WndProc: " + ex.Message + " ##" + Environment.NewLine + ex.StackTrace + Environment.NewLine);
            }


            // Si el FormPrincipal se cerró con la opción de Trabajar en local, no monitorear los cambios de conexión
            //
            if (workingWithoutConnection) return;

            try
            {
                #region MCU
                // Evento de cambio de dispositivo USB
                if (m.Msg == WM_DEVICECHANGE)
                {
                    // Only DBT_DEVNODES_CHANGED is handled, and every such message triggers a
                    // fresh presence check.
                    if ((m.WParam.ToInt32() == DBT_DEVNODES_CHANGED))
                    {
                        bool mcuIsPresent = false;
                        // The lambda writes the captured local mcuIsPresent. The Join below blocks
                        // the UI thread until the check ends, so the value is set before it is
                        // read.
                        Thread thread;
                        if (SerialManager.TrabajandoEnWindows10OSuperior)
                        {
                            /* Si el equipo trabaja sobre Windows 10 Creators o superior hacer 
                                * búsqueda según el puerto COM asignado en el HeadEnd */
                            thread = new Thread(delegate ()
                            {
                                // On Windows 10 or later, the MCU counts as present only if the
                                // COM port chosen in SerialManager is still in the list of
                                // available ports.
                                mcuIsPresent = GetAvailableComPorts().Contains(SerialManager.PuertoComSeleccionado);
                            });
                        }
                        else
                        {
                            /* Si se trabaja sobre versiones anteriores de Windows mantener el procedimiento de 
                                * la búsqueda mediante la PnPEntity (Estandar USB para dispositivos plug and play) */
                            thread = new Thread(delegate ()
                            {
                                // On older Windows versions, presence is decided by GetComPort,
                                // which searches device names.
                                mcuIsPresent = GetComPort();
                            });
                        }

                        thread.Start();
                        thread.Join();
                        // With an active or simulated connection, a missing MCU moves the state to
                        // error only for a Local connection type. The change is then reported
                        // through SerialManagerConnectionStatusChanged.
                        if (SerialManager.EstadoConexion == ESTADOCONEXION.ESTADO_CONEXION_ACTIVADA || SerialManager.EstadoConexion == ESTADOCONEXION.CONECTADOSIMULADO)
                        {
                            // Await for MCU disconnection
                            //
                            if (!mcuIsPresent)
                            {
                                // Sólo cuando hay conexión real es válida la detección del MCU físico.
                                // En simulación no se pregunta.
                                // Y si estuviese conectado en modo simulador no llegaría a estar aqui.
                                //
                                if (SerialManager.TipoConexion == SerialManager.TiposConexion.Local)
                                {
                                    SerialManager.EstadoConexion = ESTADOCONEXION.ESTADO_CONEXION_ERROR;
                                    SerialManagerConnectionStatusChanged();
                                }
                            }
                        }
                        else if (SerialManager.EstadoConexion == ESTADOCONEXION.ESTADO_CONEXION_ERROR)
                        {
                            // Await for MCU reconnection
                            //
                            if (mcuIsPresent)
                            {
                                // Reconnection happens only while the reset wait form is visible.
                                // Otherwise, a returning MCU leaves the state at error.
                                if (this.formEsperaReseteo != null && this.formEsperaReseteo.Visible)
                                {
                                    Debug.WriteLine("Cerrando FormEsperaReseteo");
                                    this.formEsperaReseteo.Close();
                                    this.formEsperaReseteo.Dispose();
                                    // The wait form is closed and disposed before conectar is
                                    // called, so the reconnect starts with no wait dialog left
                                    // open.
                                    this.conectar();
                                }
                            }
                        }
                    }
                }//WM_DEVICECHANGE
                #endregion
            }
            catch (Exception ex)
            {
                Debug.WriteLine(Environment.NewLine + "## ERROR en WndProc: " + ex.Message + " ##" + Environment.NewLine + ex.StackTrace + Environment.NewLine);
            }
        }

        /// <summary>
        /// Returns whether any Plug and Play device name contains "MCU-8000", stopping at the first
        /// match. A null name is skipped. A WMI failure is written to the console and yields false.
        /// </summary>
        private bool GetComPort()
        {
            string strComPort;
            SelectQuery srSelect = new SelectQuery("Select Name from Win32_PnpEntity");
            ManagementObjectSearcher seSearch = new ManagementObjectSearcher(srSelect);
            try
            {
                ManagementObjectCollection moOject = seSearch.Get();
                foreach (ManagementObject moDevice in moOject)
                {
                    strComPort = (string)moDevice["Name"];
                    if (strComPort != null && strComPort.Contains("MCU-8000"))
                    {
                        Debug.WriteLine("$$!! MCU-8000 encontrado !!$$");
                        return true;
                    }
                }
                Debug.WriteLine("##!! MCU-8000 NO encontrado !!##");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + Environment.NewLine + ex.StackTrace);
            }
            return false;
        }

        /// <summary>
        /// Returns the Caption of the first Win32_OperatingSystem result, or an empty string if the
        /// query returns nothing. Exceptions are not caught here.
        /// </summary>
        private string GetOperativeSystem()
        {
            string OSString = string.Empty;
            ManagementObjectSearcher OSSearch = new ManagementObjectSearcher("SELECT Caption FROM Win32_OperatingSystem");
            foreach (ManagementObject OSManObj in OSSearch.Get())
            {
                OSString = OSManObj["Caption"].ToString();
                break;
            }
            return OSString;
        }
    }
}
