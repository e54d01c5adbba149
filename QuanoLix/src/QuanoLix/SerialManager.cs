/*
 * Runs the PC side of a framed request/response protocol with a controller, reached either through
 * a serial port found by a device query or through a TCP client. Incoming frames arrive through
 * serialPort_FrameDataArrived and are handled by ProcesarMensaje, which selects on the command
 * code and then on the first data byte, a sub-step code. ProcesarMensaje updates per-operation
 * counters, announced lengths and receive buffers, and raises progress and completion events.
 * Within an operation, timerTimeout acts as a watchdog: each progress frame stops and restarts it,
 * while the final OK frame stops it and calls liberarComunicaciones. SetConfiguration, which the
 * constructor calls, must run before any frame is handled, because every handler starts or stops
 * timers that it creates. EnviarTrama records each start-of-command frame so that it can be sent
 * again when the controller reports a collision.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Net.NetworkInformation;
using System.Collections.Generic;
using System.Management;
using Timer = System.Timers.Timer;
using System.Diagnostics;
using QuanoLix.Classes;

namespace QuanoLix
{
    public partial class SerialManager
    {
        /// <summary>
        /// Counts presentation data frames (PRESENTACION_SERIE subcode 0x03). The running count is
        /// the text of each "InfoDatosPresentacionRecibiendo" notification, so after three data
        /// frames the text is "3".
        /// </summary>
        private int numMensajesDatosPresentacion;

        // Número de bytes de cabecera que se leen como máximo de una trama recibida (datos[0] a datos[8])
        private const int LONGITUD_MINIMA_DATOS_RECIBIDOS = 9;

        #region Atributos para el envío de actualización de firmware

        private byte[] datos_update;
        private int cant_mensajes_update;
        private int mensajes_update_transmitidos;

        #endregion

        #region Atributos relacionados con el envío del comando de actualización de firmware

        /// <summary>
        /// Counts firmware progress frames (UPDATE_SERIE subcode 0x06). Its value modulo 10 decides
        /// whether a middle progress frame is reported to the GUI.
        /// </summary>
        private int numMensajesSeguimientoEnvioDatos;
        /// <summary>
        /// Counts restart-wait frames (UPDATE_SERIE subcode 0x07) for the current module. It is set
        /// back to zero when a module reports success, so the count for the next module starts
        /// again from one.
        /// </summary>
        private int numMensajesEsperaReinicio;

        #endregion

        #region Atributos para la lectura de parámetros

        /// <summary>
        /// Total byte count the device announces for a module parameter read. It is decoded
        /// big-endian from bytes 1 to 4 of the length frame and used as the maximum of every
        /// progress report for that read.
        /// </summary>
        private int longitud_lectura_parametros;
        /// <summary>
        /// Running sum of payload bytes received in the current parameter read. The length frame
        /// sets it back to zero and each data frame adds DataLength minus one.
        /// </summary>
        private int long_lectura_parametros_recibidos;
        /// <summary>
        /// Counts parameter-read tracking frames (subcode 0x02). The count is reported as text only
        /// when read notifications are enabled.
        /// </summary>
        private int numMesajesSeguimientoLectura;
        /// <summary>
        /// Total byte count announced for a global-parameter read, decoded the same way as the
        /// module read length.
        /// </summary>
        private int longitud_lectura_parametros_globales;
        /// <summary>
        /// Running sum of global-parameter payload bytes. The length frame resets it and each 0x03
        /// data frame adds DataLength minus one.
        /// </summary>
        private int long_lectura_parametros_globales_recibidos;

        #endregion

        #region Atributos de programación de parámetros globales

        private int longitud_programacion_parametros_globales;
        private int long_datos_programacion_parametros_globales_transmitidos;
        private int cant_mensajes_programacion_parametros_globales;
        private int mensajes_programacion_parametros_globales_transmitidos;

        #endregion

        #region Atributos de programación

        private int cant_mensajes_programacion;
        private int mensajes_programacion_transmitidos;
        /// <summary>
        /// Counts send-tracking frames (subcode 0x06) during parameter programming. The count is
        /// shown in both information channels.
        /// </summary>
        private int numMensajesSeguimientoProgEnvioDatos;
        /// <summary>
        /// Counts response-tracking frames (subcode 0x07) during parameter programming. The count
        /// is shown in both information channels.
        /// </summary>
        private int numMensajesSeguimientoProgRecepcionRespuesta;

        #endregion
        
        #region Atributos relacionados con la memorización de la configuración

        /// <summary>
        /// Counts memorization send-tracking frames (subcode 0x04). The value is the text of each
        /// notification.
        /// </summary>
        private int numMensajesSeguimientoMemoEnvioDatos;
        /// <summary>
        /// Counts memorization response-tracking frames (subcode 0x05). The value is the text of
        /// each notification.
        /// </summary>
        private int numMensajesSeguimientoMemoRecepcionRespuesta;

        #endregion

        #region Atributos relacionados con la restauración de la configuración

        /// <summary>
        /// Counts restoration send-tracking frames (subcode 0x04). Only the hidden channel receives
        /// the count as text.
        /// </summary>
        private int numMensajesSeguimientoRestEnvioDatos;
        /// <summary>
        /// Counts restoration response-tracking frames (subcode 0x05). Only the hidden channel
        /// receives the count as text.
        /// </summary>
        private int numMensajesSeguimientoRestRecepcionRespuesta;

        #endregion

        #region Atributos relacionados con el comando de reset del módulo

        /// <summary>
        /// Counts "busy" frames (subcode 0x03) received while a module reset is pending.
        /// </summary>
        private int numMensajesBusy;
        /// <summary>
        /// Counts "restarting" frames (subcode 0x04) received during a module reset.
        /// </summary>
        private int numMensajesReseteando;

        #endregion

        #region Atributos para salvar información sobre colisiones

        /// <summary>
        /// When true, the reset-start reply (RESET_MODULO_SERIE 0x02) ends the exchange at once. It
        /// frees communications under SyncComm, stops all three protocol timers, clears this flag
        /// and raises ResetMcuCommandSent, instead of restarting the watchdog.
        /// </summary>
        private bool resetearMCU;

        #endregion

        #region Atributos para salvar información sobre no recepción de chequeo de conexión

        /// <summary>
        /// Timestamp written into the "no response" log by SaveNoConnectionStatusResponse, where it
        /// is formatted to milliseconds.
        /// </summary>
        private DateTime CheckConnectionSentTime;

        #endregion

        #region Atributos comunes a todas las conexiones

        /// <summary>
        /// Holds Environment.TickCount captured at construction, in milliseconds since system
        /// start. The value wraps to negative after about 24.9 days of uptime.
        /// </summary>
        private int TickCount;

        /// <summary>
        /// One-shot timer for the synchronization cycle. It is restarted after a connection check
        /// is answered while idle, and stopped on disconnect and on an immediate reset.
        /// </summary>
        private Timer timerSincronizacion;
        /// <summary>
        /// One-shot watchdog for the operation in progress. Handlers stop it on every reply and
        /// restart it when more frames are expected, so each frame gives a fresh full interval.
        /// </summary>
        private Timer timerTimeout;

        /// <summary>
        /// Serial transport created by InicializarLineaSerie. Dispose closes it only when the
        /// connection type is Local.
        /// </summary>
        private SerialComPort serialPort;

        #endregion

        #region Atributos relacionados con la conexión remota

        /// <summary>
        /// One-shot timer for cloud connection replies. Each of the three
        /// START_CLOUD_CONNECTION_CLOUD replies stops it.
        /// </summary>
        private Timer timerCloudConnection;
        /// <summary>
        /// Private copy of the last start-of-command frame, kept by SaveLastDataFrame. The
        /// collision branch of ProcesarMensaje sends it again.
        /// </summary>
        private DataFrame lastFrameDataSent;

        #endregion

        /// <summary>
        /// Signature of the handler that port discovery awaits between failed lookups. A true
        /// result asks for another query and false ends the search with null.
        /// </summary>
        public delegate Task<bool> AskIfMcuIsConnectedEventHandler(object sender, EventArgs e);

        #region Constructor y Dispose

        /// <summary>
        /// Stores the start tick count and then applies the configuration. That call creates the
        /// sync, sync-wait, cloud and timeout timers that every later handler uses.
        /// </summary>
        public SerialManager(TimeoutConfiguration conf)
        {
            TickCount = Environment.TickCount;

            SetConfiguration(conf);
        }

        /// <summary>
        /// Copies each configured timeout into its field, then creates each one-shot timer on the
        /// first call or only updates its interval on later calls. Each timer configured here ends
        /// stopped. A call in the middle of an operation therefore cancels any pending
        /// synchronization, sync-wait or cloud timeout.
        /// </summary>
        public void SetConfiguration(TimeoutConfiguration conf)
        {
            TIEMPO_SINCRONIZACION = conf.SyncTime;
            TIEMPO_ESPERA_SINCRONIZACION = conf.SyncTimeout;
            TIMEOUT_CONEXION = conf.ConnectionTimeout;
            TIMEOUT_PRESENTACION = conf.PresentationTimeout;
            TIMEOUT_REFRESCO = conf.RefreshTimeout;
            TIMEOUT_LECTURA_PARAMETROS = conf.ReadParametersTimeout;
            TIMEOUT_LECTURA_PARAMETROS_GLOBALES = conf.ReadGlobalParametersTimeout;
            TIMEOUT_PROGRAMACION_PARAMETROS = conf.ProgramParametersTimeout;
            TIMEOUT_PROGRAMACION_PARAMETROS_GLOBALES = conf.ProgramGlobalParametersTimeout;
            TIMEOUT_MEMORIZACION = conf.MemorizeParametersTimeout;
            TIMEOUT_MEMORIZACION_PARAMETROS_GLOBALES = conf.MemorizeGlobalParametersTimeout;
            TIMEOUT_RESTAURACION = conf.RecoveryParametersTimeout;
            TIMEOUT_RESTAURACION_PARAMETROS_GLOBALES = conf.RecoveryGlobalParametersTimeout;
            TIMEOUT_UPDATE = conf.UpdateTimeout;
            TIMEOUT_LEER_LOGS = conf.ReadLogsTimeout;
            TIMEOUT_BORRAR_LOGS = conf.CleanLogsTimeout;
            TIMEOUT_LEER_ALARMAS = conf.ReadAlarmsTimeout;
            TIMEOUT_BORRAR_ALARMAS = conf.CleanAlarmsTimeout;
            TIMEOUT_GENERAR_TABLA_NIT = conf.BuildNitTableTimeout;
            TIMEOUT_CHEQUEO_STANDARD_ANALOGICO = conf.CheckAnalogueStandardTimeout;
            TIMEOUT_RESET = conf.ResetTimeout;
            TIMEOUT_CONEXION_A_LA_NUBE = conf.ConnectToCloudTimeout;

            // The Elapsed handler is attached only when the timer is created, so calling
            // SetConfiguration again does not make the handler fire twice. AutoReset false means
            // each Start produces a single Elapsed event.
            if (timerSincronizacion == null)
            {
                timerSincronizacion = new Timer();
                timerSincronizacion.AutoReset = false;
                timerSincronizacion.Elapsed += timerSincronizacion_Elapsed;
            }
            // Setting Interval on a running System.Timers.Timer restarts its countdown. The Stop
            // that follows leaves the timer idle in every case.
            timerSincronizacion.Interval = TIEMPO_SINCRONIZACION;
            timerSincronizacion.Stop();

            if (timerEsperaSincronizacion == null)
            {
                // This timer is constructed with its interval already set. The line after the
                // block sets the interval again so that later calls also apply a new
                // configuration.
                timerEsperaSincronizacion = new Timer(TIEMPO_ESPERA_SINCRONIZACION);
                timerEsperaSincronizacion.AutoReset = false;
                timerEsperaSincronizacion.Elapsed += timerEsperaSincronizacion_Elapsed;
            }
            timerEsperaSincronizacion.Interval = TIEMPO_ESPERA_SINCRONIZACION;
            timerEsperaSincronizacion.Stop();

            if (timerCloudConnection == null)
            {
                timerCloudConnection = new Timer();
                timerCloudConnection.AutoReset = false;
                timerCloudConnection.Elapsed += TimerCloudConnection_Elapsed;
            }
            timerCloudConnection.Interval = TIMEOUT_CONEXION_A_LA_NUBE;
            timerCloudConnection.Stop();

            // The operation watchdog is the only timer here that gets no interval from the
            // configuration. It is stopped only in the call that creates it.
            if (timerTimeout == null)
            {
                timerTimeout = new Timer();
                timerTimeout.AutoReset = false;
                timerTimeout.Elapsed += timerTimeout_Elapsed;
                timerTimeout.Stop();
            }
        }

        /// <summary>
        /// Marks the connection inactive, replaces a connected socket with a new client, attaches
        /// the frame and AT-command handlers, and awaits the connect. If the client is still not
        /// connected afterwards, it is torn down and RemoteConnectionProblemOcurred is raised.
        /// Callers therefore see a failure through that event and a null socket, not through an
        /// exception from this method.
        /// </summary>
        private async System.Threading.Tasks.Task InicializarSocket(string ip, int puerto)
        {
            EstadoConexion = ESTADOCONEXION.ESTADO_CONEXION_DESACTIVADA;
            // Only a socket that reports Connected is finalized before a new client takes its
            // place.
            if (socket != null && socket.Connected)
            {
                finalizarSocket();
            }
            socket = new AsyncTcpClient();
            // The handlers are attached before Connect, so frames that arrive as soon as the link
            // is up already reach this manager.
            socket.DataFrameArrived += socket_DataFrameArrived;
            socket.CommandoATRecibidoEvent += socket_CommandoATRecibidoEvent;
            await socket.Connect(ip, puerto);

            if (!socket.Connected)
            {
                finalizarSocket();
                RemoteConnectionProblemOcurred?.Invoke();
            }
        }

        /// <summary>
        /// Detaches both handlers before disposing the client, then clears the field. With the
        /// field null, EnviarTrama skips remote sends until a new socket is created. When the field
        /// is already null, the method does nothing.
        /// </summary>
        private void finalizarSocket()
        {
            if (socket != null)
            {
                socket.DataFrameArrived -= socket_DataFrameArrived;
                socket.CommandoATRecibidoEvent -= socket_CommandoATRecibidoEvent;
                socket.Dispose();
                socket = null;
            }
        }

        /// <summary>
        /// Raises DebugInformacion with this manager as sender. Without subscribers the call does
        /// nothing.
        /// </summary>
        private void OnDebugInformation(string texto)
        {
            DebugInformacion?.Invoke(this, texto);
        }

        /// <summary>
        /// Set to true once a port name was found and Open was called, whether or not IsOpen
        /// reports true afterwards. EnviarTrama sends over serial only while this flag is true. The
        /// firmware "module finished OK" branch also restarts the watchdog only while it is true.
        /// </summary>
        bool lineaSerieInicializado = false;

        /// <summary>
        /// Marks the connection inactive and picks the port name. On Windows 10 or later it uses
        /// the selected port as is; otherwise it runs the device query, which may wait on
        /// AskIfMcuIsConnected. When no name is found, no port is opened and lineaSerieInicializado
        /// keeps its earlier value.
        /// </summary>
        private async System.Threading.Tasks.Task InicializarLineaSerie()
        {
            OnDebugInformation("InicializarLineaSerie()");

            EstadoConexion = ESTADOCONEXION.ESTADO_CONEXION_DESACTIVADA;

            // This local string hides the serialPort field. Below, this.serialPort refers to the
            // field that holds the port object.
            string serialPort;

            if (TrabajandoEnWindows10OSuperior)
            {
                OnDebugInformation("Trabajando en Windows 10 o superior");
                serialPort = PuertoComSeleccionado;
            }
            else
            {
                serialPort = await ObtenerPuertoSerieRegistro();
            }

            if (serialPort != null) // Si se encuentra el puerto
            {
                Debug.WriteLine("Puerto " + serialPort);
                OnDebugInformation("Puerto " + serialPort);

                // A new SerialComPort is created for each successful lookup. Its frame event is
                // wired before Open so that the first received frames already reach
                // ProcesarMensaje.
                this.serialPort = new SerialComPort();
                this.serialPort.FrameDataArrived += serialPort_FrameDataArrived;
                bool estado = this.serialPort.IsOpen;
                Debug.WriteLine("Estado puerto previo: " + estado);
                OnDebugInformation("Estado puerto previo: " + estado);
                this.serialPort.Open(serialPort);
                estado = this.serialPort.IsOpen;
                Debug.WriteLine("Estado puerto: " + estado);
                OnDebugInformation("Estado puerto: " + estado);

                lineaSerieInicializado = true;
            }
        }

        /// <summary>
        /// Passes each received frame to ProcesarMensaje on the thread that raised the port event.
        /// </summary>
        void serialPort_FrameDataArrived(object sender, DataFrame e)
        {
          ProcesarMensaje(e);
        }

        /// <summary>
        /// Permite obtener el número del puerto COM al que está conectado el MCU;
        /// </summary>
        /// <returns>NULL si no es posible obtenerlo.</returns>
        private async Task<String> ObtenerPuertoSerieRegistro()
        {
            String puerto = null;

            // GetComPort runs on a dedicated thread that is joined at once, so this method blocks
            // its caller until the device query ends. The lambda writes its result into the
            // captured local puerto.
            Thread thread = new Thread(() =>
            {
                puerto = GetComPort();
            });
            thread.Start();
            thread.Join();

            if (puerto == null)
            {
                // Retries while no port was found and either nobody handles AskIfMcuIsConnected,
                // in which case the query repeats without limit, or the awaited handler returns
                // true. For example, if the first query finds nothing and the handler then returns
                // true, true, false, two more queries run and null is returned.
                while (puerto == null
                    && (AskIfMcuIsConnected == null
                    || await AskIfMcuIsConnected(this, new EventArgs())))
                {
                    thread = new Thread(() =>
                    {
                        puerto = GetComPort();
                    });
                    thread.Start();
                    thread.Join();
                }
            }

            return puerto;
        }

        /// <summary>
        /// Enumerates the Win32_PnPEntity instances through WMI. It returns the text between the
        /// first pair of parentheses in the first device name that contains the fixed marker. A
        /// matching name such as "Device marker (COM4)" splits on '(' and ')' into "Device marker
        /// ", "COM4" and "", which yields "COM4". A matching name with no '(' splits into one
        /// element and is skipped. If nothing qualifies, the result is null.
        /// </summary>
        public String GetComPort()
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(new SelectQuery("Win32_PnPentity"));
            foreach (ManagementObject queryObj in searcher.Get())
            {
                string ss = (string)queryObj["Name"];
                if (ss != null && ss.Contains("MCU-8000"))
                {
                    string[] splitString = ss.Split(new char[] { '(', ')' });
                    if (splitString != null && splitString.Length > 1)
                        return splitString[1];
                }
            }
            return null;
        }

        /// <summary>
        /// Stops the AT-command process, then either closes the serial port for a Local connection
        /// or finalizes the socket for any other connection type. It then stops and disposes the
        /// sync, sync-wait and timeout timers. Because Start on a disposed System.Timers.Timer
        /// throws, the instance cannot run another operation after this. An exception from closing
        /// the serial port is written to the debug output and not rethrown.
        /// </summary>
        public void Dispose()
        {
            StopATCommnadsProcess();
            if (TipoConexion == TiposConexion.Local)
            {
                try
                {
                    if (serialPort != null)
                        serialPort.Close();
                }
                catch (Exception e)
                {
                    Debug.WriteLine("Exception disposing serial manager: " + e.Message);
                }
            }
            else
            {
                finalizarSocket();
            }
            timerSincronizacion.Stop();
            timerSincronizacion.Dispose();
            timerEsperaSincronizacion.Stop();
            timerEsperaSincronizacion.Dispose();
            timerTimeout.Stop();
            timerTimeout.Dispose();
        }

        #endregion

        #region Input events

        /// <summary>
        /// Awaited during port discovery after each failed lookup. With several subscribers,
        /// invoking the multicast delegate returns only the last handler's task, so only that
        /// handler's answer decides whether to retry.
        /// </summary>
        public event AskIfMcuIsConnectedEventHandler AskIfMcuIsConnected;

        #endregion

        #region Procesado de mensajes recibidos

        /// <summary>
        /// Checks the declared data length, then selects on the command code and on the first data
        /// byte, which acts as a sub-step code. A frame whose command or sub-step matches no branch
        /// has no effect. In each operation, progress frames restart timerTimeout. A final OK frame
        /// stops it, runs the completion hook, calls liberarComunicaciones and raises a completion
        /// event. An error frame goes to MCUError.
        /// </summary>
        private void ProcesarMensaje(DataFrame trama_recibida)
        {
            byte[] datos = trama_recibida.Data;
            // A frame with null Data is treated as a zero-length buffer, so the length check and
            // the padding below still apply.
            int longitudBuffer = datos != null ? datos.Length : 0;

            // DataLength must lie between 0 and the buffer length. This keeps every payload slice
            // (from index 1 to DataLength minus 1) inside the array. For example, DataLength 12
            // with a 10-byte buffer drops the frame before it is logged.
            if (trama_recibida.DataLength < 0 || trama_recibida.DataLength > longitudBuffer)
            {
                Debug.WriteLine("## Trama descartada: longitud de datos incorrecta (" + trama_recibida.DataLength + ") ##");
                return;
            }

            // Only frames that pass the length check reach the debug trace.
            DebugReceivedMessage(trama_recibida);

            // Los campos de cabecera que no vienen en la trama se leen como cero
            if (longitudBuffer < LONGITUD_MINIMA_DATOS_RECIBIDOS)
                Array.Resize(ref datos, LONGITUD_MINIMA_DATOS_RECIBIDOS);

            // The padding above gives Array.Resize's new array only to the local datos. For
            // example, a two-byte frame [05 00] reads datos[2] to datos[8] as zero.
            // trama_recibida.Data keeps its original length, so MCUError and the debug helpers
            // read the unpadded bytes.
            switch ((COMANDOS)trama_recibida.Command)
            {
                // Plain acknowledgement frames change no state and do not touch any timer.
                case COMANDOS.CODIGO_OK_SERIE:
                    break;

                // Connection control. Subcode 0x02 means connected, 0x05 disconnected, 0x06 the
                // device checking the link, 0x07 the reply to a link check, and 0x08 scan
                // progress.
                case COMANDOS.CONEXION_SERIE:
                    // Connection accepted. The watchdog stops, communications are freed, the state
                    // becomes active and both the information event and the status event are
                    // raised.
                    if (datos[0] == 0x02)
                    {
                        timerTimeout.Stop();
                        liberarComunicaciones();
                        EstadoConexion = ESTADOCONEXION.ESTADO_CONEXION_ACTIVADA;
                        InformationUpdated?.Invoke(this, new InformationData("InfoConectado", string.Empty));
                        ConnectionStatusChanged?.Invoke();
                    }
                    else if (datos[0] == 0x05)
                    {
                        // On disconnect, the communication state is set to free under SyncComm,
                        // and all three protocol timers are stopped so that no timeout or
                        // synchronization fires on the closed link.
                        lock (SyncComm)
                        {
                            estadoComunicaciones = OpcionesEstadoComunicaciones.LIBRE;
                        }
                        timerTimeout.Stop();
                        timerEsperaSincronizacion.Stop();
                        timerSincronizacion.Stop();
                        EstadoConexion = ESTADOCONEXION.ESTADO_CONEXION_DESACTIVADA;
                        InformationUpdated?.Invoke(this, new InformationData("InfoDesconectado", string.Empty));
                        ConnectionStatusChanged?.Invoke();
                    }
                    else if (datos[0] == 0x06)
                    {
                        // El MCU solicita el estado de la conexión
                        timerSincronizacion.Stop();
                        timerEsperaSincronizacion.Stop();
                        // The check is answered first. Then the current state decides between the
                        // collision path and the next synchronization cycle.
                        OnChequeoConexion();
                        // A busy state when the device checks the link counts as a collision. The
                        // watchdog is stopped, a log file is written, the thread sleeps 50 ms, the
                        // saved start-of-command frame is sent again and the watchdog restarts.
                        // When the state is not busy, only the synchronization timer restarts.
                        if (EstadoComunicaciones == OpcionesEstadoComunicaciones.OCUPADO)
                        {
                            // Colisión: se reenvía la última trama
                            timerTimeout.Stop();
                            Debug.WriteLine("{0} [[[ COLISIÓN DETECTADA ]]] >>> {1}", DateTime.Now.TimeOfDay.ToString(), GetLastDataFrameCommand());
                            SaveColosionLog();
                            // Thread.Sleep blocks the thread that delivered this frame for 50 ms
                            // before the resend, so no other frame is handled during that time.
                            Thread.Sleep(50);
                            EnviarTrama(lastFrameDataSent);
                            timerTimeout.Start();
                        }
                        else
                        {
                            timerSincronizacion.Start();
                        }
                    }
                    else if (datos[0] == 0x07)
                    {
                        // The reply arrived, so the sync-wait timer stops. The notification flag
                        // is cleared before the event is raised, which means only the first reply
                        // after the flag is set gets reported. datos[1] is cast directly to
                        // ESTADOCONEXION.
                        timerEsperaSincronizacion.Stop();
                        if (NofityConnectionCheckingResponse)
                        {
                            NofityConnectionCheckingResponse = false;
                            ConnectionCheckingResponseArrived?.Invoke((ESTADOCONEXION)datos[1]);
                        }

                        // The state byte drives the local state: 0x03 frees communications, 0x01
                        // marks the connection inactive and notifies, and 0x02 restarts the
                        // watchdog. Any other value only reaches the optional notification above.
                        if (datos[1] == 0x03)
                        {
                            liberarComunicaciones();
                        }
                        else if (datos[1] == 0x01)
                        {
                            EstadoConexion = ESTADOCONEXION.ESTADO_CONEXION_DESACTIVADA;
                            InformationUpdated?.Invoke(this, new InformationData("InfoDesconectado", string.Empty));
                            ConnectionStatusChanged?.Invoke();
                        }
                        else if (datos[1] == 0x02)
                        {
                            timerTimeout.Start();
                        }
                    }
                    else if (datos[0] == 0x08)
                    {
                        // Scan progress. datos[1] names the step and only 0x01 carries counters,
                        // shown as datos[2] / datos[3]; for example, bytes 3 and 12 give "3 / 12".
                        // The other steps reach only the hidden channel. The watchdog restarts for
                        // every subcode.
                        timerTimeout.Stop();
                        if (datos[1] == 0x01)
                        {
                            string progreso = datos[2].ToString() + " / " + datos[3].ToString();
                            InformationUpdated?.Invoke(this, new InformationData("InfoScanFrame", progreso));
                            HiddenInformationUpdated?.Invoke(this, new InformationData("InfoScanFrame", progreso));
                        }
                        else if (datos[1] == 0x02)
                        {
                            HiddenInformationUpdated?.Invoke(this, new InformationData("PING_ECUS", string.Empty));
                        }
                        else if (datos[1] == 0x03)
                        {
                            HiddenInformationUpdated?.Invoke(this, new InformationData("SCAN_ECUS", string.Empty));
                        }
                        else if (datos[1] == 0x04)
                        {
                            HiddenInformationUpdated?.Invoke(this, new InformationData("READ_ECU", string.Empty));
                        }
                        else if (datos[1] == 0x05)
                        {
                            HiddenInformationUpdated?.Invoke(this, new InformationData("PING_MODULOS", string.Empty));
                        }
                        else if (datos[1] == 0x06)
                        {
                            HiddenInformationUpdated?.Invoke(this, new InformationData("SCAN_MODULOS", string.Empty));
                        }
                        else if (datos[1] == 0x07)
                        {
                            HiddenInformationUpdated?.Invoke(this, new InformationData("READ_MODULO", string.Empty));
                        }
                        timerTimeout.Start();
                    }
                    break;

                case COMANDOS.PRESENTACION_SERIE:
                    // Presentation transfer. Subcode 0x01 announces the length, 0x03 carries data,
                    // and 0x04 ends it, with datos[1] 0x01 meaning OK and 0x02 meaning error.
                    if (datos[0] == 0x01)
                    {
                        timerTimeout.Stop();
                        // Big-endian 32-bit length from bytes 1 to 4. For example, 00 00 01 2C
                        // gives 0x12C, which is 300. A first byte of 0x80 or more sets the sign
                        // bit of the int and yields a negative length.
                        longitud_presentacion = (datos[1] << 24) | (datos[2] << 16) | (datos[3] << 8) | datos[4];
                        // The received count and both buffers are cleared here, before the first
                        // data frame, so that data from an earlier transfer is not mixed into this
                        // one.
                        long_presentacion_recibidos = 0;
                        datos_presentacion.Clear();
                        datos_presentacion_b.Reset();
                        InformationUpdated?.Invoke(this, new InformationData("InfoLongitudPresentacion", longitud_presentacion.ToString() + "."));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoLongitudPresentacion", longitud_presentacion.ToString() + "."));
                        ProgressValuesUpdated?.Invoke(this, new ProgressData(0, longitud_presentacion, 0));
                        // The hook that continues the transfer runs after the GUI has been told
                        // the length, and the watchdog restarts once the hook returns.
                        OnLongitudOKIniciarPresentacion();
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x03)
                    {
                        // The payload is bytes 1 to DataLength minus 1. It goes both into the text
                        // buffer, decoded as UTF-8, and into the raw byte buffer. For example,
                        // DataLength 65 adds 64 bytes. Progress is reported as the received total
                        // minus one, so 63 after that first frame.
                        timerTimeout.Stop();
                        numMensajesDatosPresentacion++;
                        datos_presentacion.Append(Encoding.UTF8.GetString(datos, 1, trama_recibida.DataLength - 1));
                        datos_presentacion_b.Append(datos, 1, trama_recibida.DataLength - 1);
                        long_presentacion_recibidos += trama_recibida.DataLength - 1;
                        timerTimeout.Start();
                        InformationUpdated?.Invoke(this, new InformationData("InfoDatosPresentacionRecibiendo", numMensajesDatosPresentacion.ToString()));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoDatosPresentacionRecibiendo", numMensajesDatosPresentacion.ToString()));
                        ProgressValuesUpdated?.Invoke(this, new ProgressData(0, longitud_presentacion, long_presentacion_recibidos - 1));
                    }
                    else if (datos[0] == 0x04 && datos[1] == 0x01)
                    {
                        // Completion. The watchdog is stopped and not restarted, and the
                        // completion hook runs before communications are freed. Progress is
                        // reported as full, and PresentationReceived runs on the thread pool
                        // through Task.Run, so this handler returns without waiting for
                        // subscribers.
                        timerTimeout.Stop();
                        OnFinPresentacionOK();
                        liberarComunicaciones();
                        InformationUpdated?.Invoke(this, new InformationData("InfoDatosPresentacionFin", string.Empty));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoDatosPresentacionFin", string.Empty));
                        ProgressValuesUpdated?.Invoke(this, new ProgressData(0, longitud_presentacion, longitud_presentacion));
                        Task.Run(() => PresentationReceived?.Invoke());
                    }
                    else if (datos[0] == 0x04 && datos[1] == 0x02)
                    {
                        // A failed end of presentation goes to MCUError, which stops the watchdog
                        // and frees communications.
                        MCUError(trama_recibida);
                    }
                    break;

                // Firmware update. The subcodes are 0x02 length accepted, 0x04 data sent, 0x05
                // module start, 0x06 progress counters, 0x07 restart wait, 0x08 module result,
                // 0x09 overall result and 0x0B cancellation.
                case COMANDOS.UPDATE_SERIE:
                    if (datos[0] == 0x02)
                    {
                        timerTimeout.Stop();
                        // Once the length is accepted, the hook continues the update and the
                        // watchdog restarts after it returns.
                        OnLongitudOKIniciarUpdate();
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x04 && datos[1] == 0x01)
                    {
                        timerTimeout.Stop();
                        // The data-sent OK reply runs its hook between a watchdog stop and a
                        // restart, so the operation stays open.
                        OnUpdateFinEnvioDatosOK();
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x05)
                    {
                        timerTimeout.Stop();
                        // The module is shown as its two address bytes joined by a dot; for
                        // example, datos[1] = 2 and datos[2] = 5 give "2.5".
                        string modulo = datos[1].ToString() + "." + datos[2].ToString();
                        FwUpdateInformationUpdated?.Invoke(this, new InformationData("ActualizacionFW_InicioUpdateModulo", modulo));
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x06)
                    {
                        timerTimeout.Stop();
                        // Two big-endian counters: bytes 1 to 4 hold the count sent and bytes 5 to
                        // 8 the total. The padding to nine bytes lets a short frame be read
                        // without an index error, with missing bytes taken as zero.
                        int enviados = (datos[1] << 24) | (datos[2] << 16) | (datos[3] << 8) | datos[4];
                        int total = (datos[5] << 24) | (datos[6] << 16) | (datos[7] << 8) | datos[8];
                        string progreso = enviados.ToString() + " / " + total.ToString();
                        numMensajesSeguimientoEnvioDatos++;
                        // A progress frame is reported when it is the first (sent count 0), the
                        // last (sent count equals the total), or every tenth. For example, in 25
                        // frames with zero on frame 1 and the total on frame 25, frames 1, 10, 20
                        // and 25 are reported.
                        if (enviados == 0 || enviados == total || numMensajesSeguimientoEnvioDatos % 10 == 0)
                        {
                            FwUpdateInformationUpdated?.Invoke(this, new InformationData("ActualizacionFW_EnviandoDatos", progreso));
                            FwUpdateProgressValuesUpdated?.Invoke(this, new ProgressData(0, total, enviados));
                        }
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x07)
                    {
                        timerTimeout.Stop();
                        // Each restart-wait frame raises the count for the current module and
                        // reports it as text.
                        numMensajesEsperaReinicio++;
                        FwUpdateInformationUpdated?.Invoke(this, new InformationData("ActualizacionFW_Reiniciando", numMensajesEsperaReinicio.ToString()));
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x08 && datos[3] == 0x01)
                    {
                        // Module finished OK. The restart-wait count resets and the hook receives
                        // the two address bytes. The watchdog restarts only while the serial line
                        // is initialized, so on other connection types it stays stopped after this
                        // frame.
                        timerTimeout.Stop();
                        numMensajesEsperaReinicio = 0;
                        OnFinUpdateModuloOK(datos[1], datos[2]);
                        if (lineaSerieInicializado)
                            timerTimeout.Start();
                    }
                    else if (datos[0] == 0x08 && datos[3] == 0x02)
                    {
                        // Module failed. The GUI receives the address as text and as an Address.
                        // MCUError then runs, and because the first data byte is 0x08 it keeps
                        // communications busy. The watchdog is restarted, so the operation stays
                        // open.
                        timerTimeout.Stop();
                        string modulo = datos[1].ToString() + "." + datos[2].ToString();
                        FwUpdateInformationUpdated?.Invoke(this, new InformationData("InfoErrorUpdateModulo", modulo));
                        FwUpdateModuleErrorOcurred?.Invoke(this, new Address(datos[1], datos[2]));
                        MCUError(trama_recibida);
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x09 && datos[1] == 0x01)
                    {
                        // Whole update finished. The watchdog stays stopped, and the hook runs
                        // before communications are freed and FwUpdateFinished is raised.
                        timerTimeout.Stop();
                        OnFinUpdateOK();
                        liberarComunicaciones();
                        FwUpdateFinished?.Invoke();
                    }
                    else if (datos[0] == 0x09 && datos[1] == 0x02)
                    {
                        // A failed overall update goes to MCUError with first byte 0x09, so
                        // communications are freed.
                        MCUError(trama_recibida);
                    }
                    else if (datos[0] == 0x0B)
                    {
                        // Cancellation acknowledged. The cancel request flag is cleared, progress
                        // is shown as 100 of 100, and FwUpdateCanceled is raised. The watchdog
                        // restarts and communications are not freed here.
                        timerTimeout.Stop();
                        cancelarActualizacion = false;
                        InformationUpdated?.Invoke(this, new InformationData("InfoUpdateFWCancelado", string.Empty));
                        ProgressValuesUpdated?.Invoke(this, new ProgressData(0, 100, 100));
                        FwUpdateCanceled?.Invoke();
                        timerTimeout.Start();
                    }
                    break;

                // Module parameter read. The subcodes are 0x01 length, 0x02 tracking, 0x04 data
                // and 0x05 end. lanzarEventosInfoLecturaParametros controls only the
                // notifications; the buffers, counters and watchdog are handled either way.
                case COMANDOS.LECTURA_PARAMETROS_SERIE:
                    if (datos[0] == 0x01)
                    {
                        timerTimeout.Stop();
                        // Announced read size, decoded big-endian from bytes 1 to 4, as in the
                        // presentation length.
                        longitud_lectura_parametros = (datos[1] << 24) | (datos[2] << 16) | (datos[3] << 8) | datos[4];
                        long_lectura_parametros_recibidos = 0;
                        // Setting the StringBuilder Length to zero empties the text buffer while
                        // keeping its capacity. The raw buffer is reset so the two buffers start
                        // together.
                        datos_lectura_parametros.Length = 0;
                        datos_lectura_parametros_b.Reset();
                        if (lanzarEventosInfoLecturaParametros)
                        {
                            InformationUpdated?.Invoke(this, new InformationData("InfoLongitudParametros", longitud_lectura_parametros.ToString() + "."));
                            ProgressValuesUpdated?.Invoke(this, new ProgressData(0, longitud_lectura_parametros, 0));
                            HiddenInformationUpdated?.Invoke(this, new InformationData("InfoLongitudParametros", longitud_lectura_parametros.ToString() + "."));
                        }
                        OnLongitudOKIniciarLecturaParametros();
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x02)
                    {
                        timerTimeout.Stop();
                        // Tracking frames carry no data; they only advance the count and restart
                        // the watchdog.
                        numMesajesSeguimientoLectura++;
                        if (lanzarEventosInfoLecturaParametros)
                        {
                            InformationUpdated?.Invoke(this, new InformationData("InfoLeyendoEquipo", numMesajesSeguimientoLectura.ToString()));
                            HiddenInformationUpdated?.Invoke(this, new InformationData("InfoLeyendoEquipo", numMesajesSeguimientoLectura.ToString()));
                        }
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x04)
                    {
                        timerTimeout.Stop();
                        // The same payload slice, bytes 1 to DataLength minus 1, is appended as
                        // UTF-8 text and as raw bytes.
                        datos_lectura_parametros.Append(Encoding.UTF8.GetString(datos, 1, trama_recibida.DataLength - 1));
                        datos_lectura_parametros_b.Append(datos, 1, trama_recibida.DataLength - 1);
                        // The count before this frame is kept so the hidden notification fires
                        // only on the first data frame. The first frame sees a previous count of 0
                        // and raises it; a second frame sees 64, for example, and does not.
                        int recibidosPrevios = long_lectura_parametros_recibidos;
                        long_lectura_parametros_recibidos += trama_recibida.DataLength - 1;
                        if (lanzarEventosInfoLecturaParametros)
                            InformationUpdated?.Invoke(this, new InformationData("InfoDatosParametrosRecibiendo", string.Empty));
                        // An exception from a progress subscriber is caught and traced here, so
                        // the watchdog restart below still runs.
                        try
                        {
                            if (lanzarEventosInfoLecturaParametros)
                                ProgressValuesUpdated?.Invoke(this, new ProgressData(0, longitud_lectura_parametros, long_lectura_parametros_recibidos - 1));
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine("## Error LECTURA_PARAMETROS_ENVIO_DATOS: " + ex.Message + " ##");
                        }
                        if (lanzarEventosInfoLecturaParametros && recibidosPrevios == 0)
                            HiddenInformationUpdated?.Invoke(this, new InformationData("InfoDatosParametrosRecibiendo", string.Empty));
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x05 && datos[1] == 0x01)
                    {
                        timerTimeout.Stop();
                        // The read completes. The hook runs, communications are freed, and
                        // ModuleParametersReceived runs on the thread pool.
                        OnFinLecturaParametrosOK();
                        liberarComunicaciones();
                        if (lanzarEventosInfoLecturaParametros)
                        {
                            InformationUpdated?.Invoke(this, new InformationData("InfoDatosParametrosFin", string.Empty));
                            ProgressValuesUpdated?.Invoke(this, new ProgressData(0, longitud_lectura_parametros, longitud_lectura_parametros));
                            HiddenInformationUpdated?.Invoke(this, new InformationData("InfoDatosParametrosFin", string.Empty));
                        }
                        Task.Run(() => ModuleParametersReceived?.Invoke());
                        // The notification flag returns to true after each completed read, so the
                        // next read reports progress unless it is cleared again first.
                        lanzarEventosInfoLecturaParametros = true;
                    }
                    else if (datos[0] == 0x05 && datos[1] == 0x02)
                    {
                        // A failed end of read goes to MCUError, which frees communications.
                        MCUError(trama_recibida);
                    }
                    break;

                // Parameter programming. It has its own length handshake, tracking frames, a
                // result frame (0x08), and a response transfer (0x09 length, 0x0B data, 0x0C end).
                case COMANDOS.PROGRAMACION_PARAMETROS_SERIE:
                    if (datos[0] == 0x02)
                    {
                        timerTimeout.Stop();
                        // The length is accepted and the hook continues the programming. The
                        // watchdog restarts afterwards.
                        OnLongitudOKInicioProgramacionParametros();
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x04 && datos[1] == 0x01)
                    {
                        // A data-sent OK frame only restarts the watchdog.
                        timerTimeout.Stop();
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x04 && datos[1] == 0x02)
                    {
                        MCUError(trama_recibida);
                    }
                    else if (datos[0] == 0x05)
                    {
                        timerTimeout.Stop();
                        InformationUpdated?.Invoke(this, new InformationData("InfoSeguimientoInicio", string.Empty));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoSeguimientoInicio", string.Empty));
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x06)
                    {
                        timerTimeout.Stop();
                        // Each send-tracking frame raises the count and shows it in both channels.
                        numMensajesSeguimientoProgEnvioDatos++;
                        InformationUpdated?.Invoke(this, new InformationData("InfoSeguimientoEnvioDatos", numMensajesSeguimientoProgEnvioDatos.ToString()));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoSeguimientoEnvioDatos", numMensajesSeguimientoProgEnvioDatos.ToString()));
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x07)
                    {
                        timerTimeout.Stop();
                        // Each response-tracking frame raises its own count, separate from the
                        // send count.
                        numMensajesSeguimientoProgRecepcionRespuesta++;
                        InformationUpdated?.Invoke(this, new InformationData("InfoSeguimientoRecepcionRespuesta", numMensajesSeguimientoProgRecepcionRespuesta.ToString()));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoSeguimientoRecepcionRespuesta", numMensajesSeguimientoProgRecepcionRespuesta.ToString()));
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x08)
                    {
                        timerTimeout.Stop();
                        // A result byte of 0x01 reports success and keeps the operation open with
                        // the watchdog restarted. Any other value reports an error and frees
                        // communications with the watchdog stopped.
                        if (datos[1] == 0x01)
                        {
                            InformationUpdated?.Invoke(this, new InformationData("InfoSeguimientoFinOK", string.Empty));
                            HiddenInformationUpdated?.Invoke(this, new InformationData("InfoSeguimientoFinOK", string.Empty));
                            timerTimeout.Start();
                        }
                        else
                        {
                            InformationUpdated?.Invoke(this, new InformationData("InfoSeguimientoFinError", string.Empty));
                            HiddenInformationUpdated?.Invoke(this, new InformationData("InfoSeguimientoFinError", string.Empty));
                            liberarComunicaciones();
                        }
                    }
                    else if (datos[0] == 0x09)
                    {
                        timerTimeout.Stop();
                        // The response size is decoded big-endian from bytes 1 to 4. Before the
                        // hook asks for the data, the received count and both response buffers are
                        // cleared.
                        longitud_respuesta_programacion = (datos[1] << 24) | (datos[2] << 16) | (datos[3] << 8) | datos[4];
                        long_respuesta_programacion_recibidos = 0;
                        datos_respuesta_programacion.Length = 0;
                        datos_respuesta_programacion_b.Reset();
                        InformationUpdated?.Invoke(this, new InformationData("InfoLongitudRespuestaProgramacion", string.Empty));
                        ProgressValuesUpdated?.Invoke(this, new ProgressData(0, longitud_respuesta_programacion, 0));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoLongitudRespuestaProgramacion", string.Empty));
                        OnLongitudOKIniciarRespuestaParametros();
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x0B)
                    {
                        timerTimeout.Stop();
                        datos_respuesta_programacion.Append(Encoding.UTF8.GetString(datos, 1, trama_recibida.DataLength - 1));
                        // As with parameter reads, the payload goes into both buffers, and the
                        // previous count limits the hidden notification to the first data frame.
                        datos_respuesta_programacion_b.Append(datos, 1, trama_recibida.DataLength - 1);
                        int recibidosPrevios = long_respuesta_programacion_recibidos;
                        long_respuesta_programacion_recibidos += trama_recibida.DataLength - 1;
                        timerTimeout.Start();
                        InformationUpdated?.Invoke(this, new InformationData("InfoDatosRespuestaProgramacionRecibiendo", string.Empty));
                        ProgressValuesUpdated?.Invoke(this, new ProgressData(0, longitud_respuesta_programacion, long_respuesta_programacion_recibidos - 1));
                        if (recibidosPrevios == 0)
                            HiddenInformationUpdated?.Invoke(this, new InformationData("InfoDatosRespuestaProgramacionRecibiendo", string.Empty));
                    }
                    else if (datos[0] == 0x0C && datos[1] == 0x01)
                    {
                        // The response transfer ends. The hook runs before communications are
                        // freed, and the response event runs on the thread pool.
                        timerTimeout.Stop();
                        OnFinRespuestaEquipoOK();
                        liberarComunicaciones();
                        InformationUpdated?.Invoke(this, new InformationData("InfoDatosRespuestaProgramacionFin", string.Empty));
                        ProgressValuesUpdated?.Invoke(this, new ProgressData(0, longitud_respuesta_programacion, longitud_respuesta_programacion));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoDatosRespuestaProgramacionFin", string.Empty));
                        Task.Run(() => ModuleParametersProgrammingResponseReceived?.Invoke());
                    }
                    break;

                // Configuration memorization. The subcodes are 0x02 start, 0x04 and 0x05 tracking,
                // and 0x06 end with datos[1] 0x01 meaning OK and 0x02 meaning error.
                case COMANDOS.MEMORIZACION_CONFIGURACION_SERIE:
                    if (datos[0] == 0x02)
                    {
                        timerTimeout.Stop();
                        InformationUpdated?.Invoke(this, new InformationData("InfoMemorizacionInicio", string.Empty));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoMemorizacionInicio", string.Empty));
                        // The start is shown in both channels before the hook that continues
                        // memorization runs. The watchdog restarts after it.
                        OnIniciarMemorizacion();
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x04)
                    {
                        timerTimeout.Stop();
                        numMensajesSeguimientoMemoEnvioDatos++;
                        InformationUpdated?.Invoke(this, new InformationData("InfoMemorizacionEnvioMensaje", numMensajesSeguimientoMemoEnvioDatos.ToString()));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoMemorizacionEnvioMensaje", numMensajesSeguimientoMemoEnvioDatos.ToString()));
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x05)
                    {
                        timerTimeout.Stop();
                        numMensajesSeguimientoMemoRecepcionRespuesta++;
                        InformationUpdated?.Invoke(this, new InformationData("InfoMemorizacionRecepcionRespuesta", numMensajesSeguimientoMemoRecepcionRespuesta.ToString()));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoMemorizacionRecepcionRespuesta", numMensajesSeguimientoMemoRecepcionRespuesta.ToString()));
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x06 && datos[1] == 0x01)
                    {
                        timerTimeout.Stop();
                        // Memorization ends. The hook runs, communications are freed,
                        // notifications go out, and ModuleMemorizeFinished is raised on this
                        // thread.
                        OnFinMemorizacionOK();
                        liberarComunicaciones();
                        InformationUpdated?.Invoke(this, new InformationData("InfoMemorizacionFin", string.Empty));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoMemorizacionFin", string.Empty));
                        ModuleMemorizeFinished?.Invoke();
                    }
                    else if (datos[0] == 0x06 && datos[1] == 0x02)
                    {
                        MCUError(trama_recibida);
                    }
                    break;

                // Configuration restoration. It uses the same subcodes as memorization.
                case COMANDOS.RESTAURACION_CONFIGURACION_SERIE:
                    if (datos[0] == 0x02)
                    {
                        timerTimeout.Stop();
                        InformationUpdated?.Invoke(this, new InformationData("InfoRestauracionInicio", string.Empty));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoRestauracionInicio", string.Empty));
                        OnIniciarRestauracion();
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x04)
                    {
                        timerTimeout.Stop();
                        numMensajesSeguimientoRestEnvioDatos++;
                        // The visible notification carries empty text, while the hidden one
                        // carries the tracking count.
                        InformationUpdated?.Invoke(this, new InformationData("InfoRestauracionEnvioMensaje", string.Empty));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoRestauracionEnvioMensaje", numMensajesSeguimientoRestEnvioDatos.ToString()));
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x05)
                    {
                        timerTimeout.Stop();
                        numMensajesSeguimientoRestRecepcionRespuesta++;
                        InformationUpdated?.Invoke(this, new InformationData("InfoRestauracionRecepcionRespuesta", string.Empty));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoRestauracionRecepcionRespuesta", numMensajesSeguimientoRestRecepcionRespuesta.ToString()));
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x06 && datos[1] == 0x01)
                    {
                        timerTimeout.Stop();
                        // Restoration ends. The hook runs, communications are freed, and
                        // ModuleRecoveryFinished is raised on this thread.
                        OnFinRestauracionOK();
                        liberarComunicaciones();
                        InformationUpdated?.Invoke(this, new InformationData("InfoRestauracionFin", string.Empty));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoRestauracionFin", string.Empty));
                        ModuleRecoveryFinished?.Invoke();
                    }
                    else if (datos[0] == 0x06 && datos[1] == 0x02)
                    {
                        MCUError(trama_recibida);
                    }
                    break;

                // Global-parameter read. Only the text buffer is filled, and notifications go only
                // to the visible channel.
                case COMANDOS.LECTURA_PARAMETROS_GLOBALES_SERIE:
                    if (datos[0] == 0x01)
                    {
                        timerTimeout.Stop();
                        // The announced size is decoded big-endian. The received count and the
                        // text buffer are cleared before the hook continues the read.
                        longitud_lectura_parametros_globales = (datos[1] << 24) | (datos[2] << 16) | (datos[3] << 8) | datos[4];
                        long_lectura_parametros_globales_recibidos = 0;
                        datos_lectura_parametros_globales.Length = 0;
                        InformationUpdated?.Invoke(this, new InformationData("InfoLongitudParametrosGlobales", longitud_lectura_parametros_globales.ToString() + "."));
                        ProgressValuesUpdated?.Invoke(this, new ProgressData(0, longitud_lectura_parametros_globales, 0));
                        OnLongitudOKIniciarLecturaParametrosGlobales();
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x03)
                    {
                        timerTimeout.Stop();
                        // The payload is decoded as UTF-8 into the text buffer. Progress is
                        // reported as the received total minus one.
                        datos_lectura_parametros_globales.Append(Encoding.UTF8.GetString(datos, 1, trama_recibida.DataLength - 1));
                        long_lectura_parametros_globales_recibidos += trama_recibida.DataLength - 1;
                        InformationUpdated?.Invoke(this, new InformationData("InfoDatosParametrosGlobalesRecibiendo", string.Empty));
                        ProgressValuesUpdated?.Invoke(this, new ProgressData(0, longitud_lectura_parametros_globales, long_lectura_parametros_globales_recibidos - 1));
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x04 && datos[1] == 0x01)
                    {
                        timerTimeout.Stop();
                        // The read completes. The hook runs, communications are freed, and
                        // HeadendConfigurationReceived runs on the thread pool.
                        OnFinLecturaParametrosGlobalesOK();
                        liberarComunicaciones();
                        InformationUpdated?.Invoke(this, new InformationData("InfoDatosParametrosGlobalesFin", string.Empty));
                        ProgressValuesUpdated?.Invoke(this, new ProgressData(0, longitud_lectura_parametros_globales, longitud_lectura_parametros_globales));
                        Task.Run(() => HeadendConfigurationReceived?.Invoke());
                    }
                    else if (datos[0] == 0x04 && datos[1] == 0x02)
                    {
                        MCUError(trama_recibida);
                    }
                    break;

                // Global-parameter programming. The 0x02 reply continues the sending, and the 0x04
                // reply ends it.
                case COMANDOS.CONFIG_PARAMETROS_GLOBALES_SERIE:
                    if (datos[0] == 0x02)
                    {
                        timerTimeout.Stop();
                        OnLongitudOKInicioProgramacionParametrosGlobales();
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x04 && datos[1] == 0x01)
                    {
                        // A successful end only frees communications and raises the response event
                        // on the thread pool; no completion hook runs for this command.
                        timerTimeout.Stop();
                        liberarComunicaciones();
                        Task.Run(() => HeadendConfigurationProgrammingResponseReceived?.Invoke());
                    }
                    else if (datos[0] == 0x04 && datos[1] == 0x02)
                    {
                        MCUError(trama_recibida);
                    }
                    break;

                // Global memorization. The 0x02 reply only restarts the watchdog; 0x03 with 0x01
                // ends the exchange and 0x03 with 0x02 is an error.
                case COMANDOS.MEMORIZACION_PARAM_GLOBALES_SERIE:
                    if (datos[0] == 0x02)
                    {
                        timerTimeout.Stop();
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x03 && datos[1] == 0x01)
                    {
                        timerTimeout.Stop();
                        liberarComunicaciones();
                        HeadendConfigurationMemorizeFinished?.Invoke();
                    }
                    else if (datos[0] == 0x03 && datos[1] == 0x02)
                    {
                        MCUError(trama_recibida);
                    }
                    break;

                // Global restoration. It follows the same pattern as global memorization.
                case COMANDOS.RESTAURACION_PARAM_GLOBALES_SERIE:
                    if (datos[0] == 0x02)
                    {
                        timerTimeout.Stop();
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x03 && datos[1] == 0x01)
                    {
                        timerTimeout.Stop();
                        liberarComunicaciones();
                        HeadendConfigurationRecoveryFinished?.Invoke();
                    }
                    else if (datos[0] == 0x03 && datos[1] == 0x02)
                    {
                        MCUError(trama_recibida);
                    }
                    break;

                // Refresh. Only the 0x03 reply is handled; it ends the exchange and raises
                // RefreshFinished.
                case COMANDOS.REFRESCAR_VISION_CABECERA_SERIE:
                    if (datos[0] == 0x03)
                    {
                        timerTimeout.Stop();
                        liberarComunicaciones();
                        RefreshFinished?.Invoke();
                    }
                    break;

                // Module reset. The subcodes are 0x02 start, 0x03 busy, 0x04 restarting and 0x05
                // result.
                case COMANDOS.RESET_MODULO_SERIE:
                    if (datos[0] == 0x02)
                    {
                        timerTimeout.Stop();
                        InformationUpdated?.Invoke(this, new InformationData("InfoInicioReset", string.Empty));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoInicioReset", string.Empty));
                        // When an immediate reset was requested, the start reply alone closes the
                        // exchange and stops every protocol timer. Otherwise the watchdog restarts
                        // and the reply waits for further reset frames.
                        if (resetearMCU)
                        {
                            lock (SyncComm)
                            {
                                estadoComunicaciones = OpcionesEstadoComunicaciones.LIBRE;
                            }
                            timerTimeout.Stop();
                            timerEsperaSincronizacion.Stop();
                            timerSincronizacion.Stop();
                            resetearMCU = false;
                            ResetMcuCommandSent?.Invoke();
                        }
                        else
                        {
                            timerTimeout.Start();
                        }
                    }
                    else if (datos[0] == 0x03)
                    {
                        timerTimeout.Stop();
                        // Busy frames add to their own count, which is shown in both channels.
                        numMensajesBusy++;
                        InformationUpdated?.Invoke(this, new InformationData("InfoSeguimientoResetModuloBusy", numMensajesBusy.ToString()));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoSeguimientoResetModuloBusy", numMensajesBusy.ToString()));
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x04)
                    {
                        timerTimeout.Stop();
                        numMensajesReseteando++;
                        InformationUpdated?.Invoke(this, new InformationData("InfoSeguimientoResetReiniciandoModulo", numMensajesReseteando.ToString()));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoSeguimientoResetReiniciandoModulo", numMensajesReseteando.ToString()));
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x05 && datos[1] == 0x01)
                    {
                        // The reset ends. Notifications go out before communications are freed and
                        // ModuleResetFinished is raised.
                        timerTimeout.Stop();
                        InformationUpdated?.Invoke(this, new InformationData("InfoFinReset", string.Empty));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoFinReset", string.Empty));
                        liberarComunicaciones();
                        ModuleResetFinished?.Invoke();
                    }
                    else if (datos[0] == 0x05 && datos[1] == 0x02)
                    {
                        MCUError(trama_recibida);
                    }
                    break;

                // Log read. The subcodes are 0x01 length, 0x03 data and 0x04 end.
                case COMANDOS.READ_LOG_INFO_SERIE:
                    if (datos[0] == 0x01)
                    {
                        timerTimeout.Stop();
                        // The announced log size is decoded big-endian. The received count is
                        // reset before the hook asks for data.
                        longitud_logs = (datos[1] << 24) | (datos[2] << 16) | (datos[3] << 8) | datos[4];
                        long_logs_recibidos = 0;
                        InformationUpdated?.Invoke(this, new InformationData("InfoLongitudLogs", longitud_logs.ToString() + "."));
                        ProgressValuesUpdated?.Invoke(this, new ProgressData(0, longitud_logs, 0));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoLongitudLogs", longitud_logs.ToString() + "."));
                        OnLongitudOKIniciarLecturaLogs();
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x03)
                    {
                        timerTimeout.Stop();
                        // The log payload is decoded as UTF-8 and appended to the text buffer.
                        // Progress is the received total minus one.
                        datos_logs.Append(Encoding.UTF8.GetString(datos, 1, trama_recibida.DataLength - 1));
                        long_logs_recibidos += trama_recibida.DataLength - 1;
                        timerTimeout.Start();
                        InformationUpdated?.Invoke(this, new InformationData("InfoDatosLogsRecibiendo", string.Empty));
                        ProgressValuesUpdated?.Invoke(this, new ProgressData(0, longitud_logs, long_logs_recibidos - 1));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoDatosLogsRecibiendo", string.Empty));
                    }
                    else if (datos[0] == 0x04 && datos[1] == 0x01)
                    {
                        timerTimeout.Stop();
                        // The log read ends. The hook runs, communications are freed, full
                        // progress is shown and LogsReceived is raised on this thread.
                        OnFinLecturaLogsOK();
                        liberarComunicaciones();
                        InformationUpdated?.Invoke(this, new InformationData("InfoDatosLogsFin", string.Empty));
                        ProgressValuesUpdated?.Invoke(this, new ProgressData(0, longitud_logs, longitud_logs));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoDatosLogsFin", string.Empty));
                        LogsReceived?.Invoke();
                    }
                    else if (datos[0] == 0x04 && datos[1] == 0x02)
                    {
                        MCUError(trama_recibida);
                    }
                    break;

                // Log erase. Subcode 0x02 is the start and 0x03 the result; only the result frees
                // communications.
                case COMANDOS.ERASE_LOG_INFO_SERIE:
                    if (datos[0] == 0x02)
                    {
                        timerTimeout.Stop();
                        InformationUpdated?.Invoke(this, new InformationData("InfoBorradoLogsInicio", string.Empty));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoBorradoLogsInicio", string.Empty));
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x03 && datos[1] == 0x01)
                    {
                        timerTimeout.Stop();
                        liberarComunicaciones();
                        InformationUpdated?.Invoke(this, new InformationData("InfoBorradoLogsFin", string.Empty));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoBorradoLogsFin", string.Empty));
                        LogsErased?.Invoke();
                    }
                    else if (datos[0] == 0x03 && datos[1] == 0x02)
                    {
                        MCUError(trama_recibida);
                    }
                    break;

                // Alarm read. auxCounter restarts at zero with the length frame and counts each
                // data frame after it.
                case COMANDOS.READ_ALARM_INFO_SERIE:
                    if (datos[0] == 0x01)
                    {
                        timerTimeout.Stop();
                        auxCounter = 0;
                        longitud_alarmas = (datos[1] << 24) | (datos[2] << 16) | (datos[3] << 8) | datos[4];
                        long_alarmas_recibidos = 0;
                        InformationUpdated?.Invoke(this, new InformationData("InfoLongitudAlarmas", longitud_alarmas.ToString() + "."));
                        ProgressValuesUpdated?.Invoke(this, new ProgressData(0, longitud_alarmas, 0));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoLongitudAlarmas", longitud_alarmas.ToString() + "."));
                        OnLongitudOKIniciarLecturaAlarmas();
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x03)
                    {
                        timerTimeout.Stop();
                        auxCounter++;
                        // Alarm payload is decoded as ASCII, so each byte above 0x7F becomes '?'
                        // in the text buffer.
                        datos_alarmas.Append(Encoding.ASCII.GetString(datos, 1, trama_recibida.DataLength - 1));
                        long_alarmas_recibidos += trama_recibida.DataLength - 1;
                        timerTimeout.Start();
                        InformationUpdated?.Invoke(this, new InformationData("InfoDatosAlarmasRecibiendo", string.Empty));
                        ProgressValuesUpdated?.Invoke(this, new ProgressData(0, longitud_alarmas, long_alarmas_recibidos - 1));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoDatosAlarmasRecibiendo", string.Empty));
                    }
                    else if (datos[0] == 0x04 && datos[1] == 0x01)
                    {
                        timerTimeout.Stop();
                        // The alarm read ends. The hook runs, communications are freed and
                        // AlarmsReceived is raised on this thread.
                        OnFinLecturaAlarmasOK();
                        liberarComunicaciones();
                        InformationUpdated?.Invoke(this, new InformationData("InfoDatosAlarmasFin", string.Empty));
                        ProgressValuesUpdated?.Invoke(this, new ProgressData(0, longitud_alarmas, longitud_alarmas));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoDatosAlarmasFin", string.Empty));
                        AlarmsReceived?.Invoke();
                    }
                    else if (datos[0] == 0x04 && datos[1] == 0x02)
                    {
                        MCUError(trama_recibida);
                    }
                    break;

                // Alarm erase. It mirrors log erase, with subcode 0x02 as start and 0x03 as
                // result.
                case COMANDOS.ERASE_ALARM_INFO_SERIE:
                    if (datos[0] == 0x02)
                    {
                        timerTimeout.Stop();
                        InformationUpdated?.Invoke(this, new InformationData("InfoBorradoAlarmasInicio", string.Empty));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoBorradoAlarmasInicio", string.Empty));
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x03 && datos[1] == 0x01)
                    {
                        timerTimeout.Stop();
                        liberarComunicaciones();
                        InformationUpdated?.Invoke(this, new InformationData("InfoBorradoAlarmasFin", string.Empty));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoBorradoAlarmasFin", string.Empty));
                        AlarmsErased?.Invoke();
                    }
                    else if (datos[0] == 0x03 && datos[1] == 0x02)
                    {
                        MCUError(trama_recibida);
                    }
                    break;

                // Global NIT table build. Subcodes 0x03, 0x04, 0x07 and 0x08 carry a module
                // address in bytes 1 and 2, shown as "bus.address". Each sub-step restarts the
                // watchdog until 0x09 ends the build.
                case COMANDOS.GENERAR_TABLA_NIT_SERIE:
                    if (datos[0] == 0x02)
                    {
                        timerTimeout.Stop();
                        InformationUpdated?.Invoke(this, new InformationData("InfoInicioGeneracionTablaNIT", string.Empty));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoInicioGeneracionTablaNIT", string.Empty));
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x03)
                    {
                        timerTimeout.Stop();
                        string modulo = datos[1].ToString() + "." + datos[2].ToString();
                        InformationUpdated?.Invoke(this, new InformationData("InfoInicioLecturaDatosNITModulo", modulo));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoInicioLecturaDatosNITModulo", modulo));
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x04)
                    {
                        timerTimeout.Stop();
                        string modulo = datos[1].ToString() + "." + datos[2].ToString();
                        InformationUpdated?.Invoke(this, new InformationData("InfoFinLecturaDatosNITModulo", modulo));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoFinLecturaDatosNITModulo", modulo));
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x05)
                    {
                        timerTimeout.Stop();
                        InformationUpdated?.Invoke(this, new InformationData("InfoInicioGeneracionTablaGlobalNIT", string.Empty));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoInicioGeneracionTablaGlobalNIT", string.Empty));
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x06)
                    {
                        timerTimeout.Stop();
                        InformationUpdated?.Invoke(this, new InformationData("InfoFinGeneracionTablaGlobalNIT", string.Empty));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoFinGeneracionTablaGlobalNIT", string.Empty));
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x07)
                    {
                        timerTimeout.Stop();
                        string modulo = datos[1].ToString() + "." + datos[2].ToString();
                        InformationUpdated?.Invoke(this, new InformationData("InfoInicioEnvioDatosNITModulo", modulo));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoInicioEnvioDatosNITModulo", modulo));
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x08)
                    {
                        timerTimeout.Stop();
                        string modulo = datos[1].ToString() + "." + datos[2].ToString();
                        InformationUpdated?.Invoke(this, new InformationData("InfoFinEnvioDatosNITModulo", modulo));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoFinEnvioDatosNITModulo", modulo));
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x09 && datos[1] == 0x01)
                    {
                        // The build ends. Notifications go out before communications are freed and
                        // GlobalNitTableBuilt is raised.
                        timerTimeout.Stop();
                        InformationUpdated?.Invoke(this, new InformationData("InfoFinGeneracionTablaNIT", string.Empty));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoFinGeneracionTablaNIT", string.Empty));
                        liberarComunicaciones();
                        GlobalNitTableBuilt?.Invoke();
                    }
                    else if (datos[0] == 0x09 && datos[1] == 0x02)
                    {
                        MCUError(trama_recibida);
                    }
                    break;

                // Analogue standard check. Subcodes 0x02 to 0x04 only report steps and restart the
                // watchdog; 0x05 ends the check.
                case COMANDOS.CHEQUEAR_STANDARD_ANALOGICO_SERIE:
                    if (datos[0] == 0x02)
                    {
                        timerTimeout.Stop();
                        InformationUpdated?.Invoke(this, new InformationData("InfoInicioChequeoStandard", string.Empty));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoInicioChequeoStandard", string.Empty));
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x03)
                    {
                        timerTimeout.Stop();
                        InformationUpdated?.Invoke(this, new InformationData("InfoInicioModifStandardModulo", string.Empty));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoInicioModifStandardModulo", string.Empty));
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x04)
                    {
                        timerTimeout.Stop();
                        InformationUpdated?.Invoke(this, new InformationData("InfoFinModifStandardModulo", string.Empty));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoFinModifStandardModulo", string.Empty));
                        timerTimeout.Start();
                    }
                    else if (datos[0] == 0x05 && datos[1] == 0x01)
                    {
                        timerTimeout.Stop();
                        InformationUpdated?.Invoke(this, new InformationData("InfoFinChequeoStandard", string.Empty));
                        HiddenInformationUpdated?.Invoke(this, new InformationData("InfoFinChequeoStandard", string.Empty));
                        liberarComunicaciones();
                        AnalogueStandardCheckingFinished?.Invoke();
                    }
                    else if (datos[0] == 0x05 && datos[1] == 0x02)
                    {
                        MCUError(trama_recibida);
                    }
                    break;

                // Cloud connection replies. Each one stops the cloud timer: 0x02 means the user
                // name was accepted, 0x04 the IMEI was accepted, and 0x05 means the connection was
                // refused.
                case COMANDOS.START_CLOUD_CONNECTION_CLOUD:
                    if (datos[0] == 0x02)
                    {
                        timerCloudConnection.Stop();
                        UserNameAcceptedByCloud?.Invoke();
                    }
                    else if (datos[0] == 0x04)
                    {
                        timerCloudConnection.Stop();
                        ImeiAcceptedByCloud?.Invoke();
                    }
                    else if (datos[0] == 0x05)
                    {
                        timerCloudConnection.Stop();
                        // On refusal, the link is closed first. datos[1] is then cast to the
                        // reason enum and passed to subscribers.
                        ForzarDesconexion();
                        CantConnectToCloud?.Invoke(this, (Constants.RAZON_NO_SE_PUEDE_CONECTAR)datos[1]);
                    }
                    break;
            }
        }

        /// <summary>
        /// Stops the watchdog, frees communications unless the first data byte is 0x08, and writes
        /// the error code to the debug output. If the connection is active it raises
        /// McuErrorOcurred; otherwise it marks the connection inactive and raises
        /// ConnectionStatusChanged. It reads trama_recibida.Data directly, not the padded copy made
        /// in ProcesarMensaje.
        /// </summary>
        private void MCUError(DataFrame trama_recibida)
        {
            timerTimeout.Stop();

            // First byte 0x08 is the firmware per-module result. That branch leaves the update
            // running, so communications stay busy.
            if (trama_recibida.Data[0] != 0x08)
                liberarComunicaciones();

            Debug.Write("## MCUError: " + ((COMANDOS)trama_recibida.Command).ToString() + " - ");
            // The position of the error code depends on the frame length: for 3 bytes it is
            // Data[2], for 5 bytes it is Data[4]. For example, [04 02 1F] gives code 31. Any other
            // length is traced as unknown and reported with code 0.
            if (trama_recibida.DataLength == 3)
                Debug.WriteLine(trama_recibida.Data[2].ToString() + " ##");
            else if (trama_recibida.DataLength == 5)
                Debug.WriteLine(trama_recibida.Data[4].ToString() + " ##");
            else
                Debug.WriteLine("UNKNOWN ERROR ##");

            // An error that arrives while the connection is not active is treated as a lost
            // connection, not passed on as an MCU error.
            if (EstadoConexion != ESTADOCONEXION.ESTADO_CONEXION_ACTIVADA)
            {
                EstadoConexion = ESTADOCONEXION.ESTADO_CONEXION_DESACTIVADA;
                ConnectionStatusChanged?.Invoke();
            }
            else if (McuErrorOcurred != null)
            {
                if (trama_recibida.DataLength == 3)
                    McuErrorOcurred.Invoke(this, new McuErrorData(trama_recibida.Command, trama_recibida.Data[0], trama_recibida.Data[2]));
                else if (trama_recibida.DataLength == 5)
                    McuErrorOcurred.Invoke(this, new McuErrorData(trama_recibida.Command, trama_recibida.Data[0], trama_recibida.Data[4]));
                else
                    McuErrorOcurred.Invoke(this, new McuErrorData(trama_recibida.Command, trama_recibida.Data[0], 0));
            }
        }

        #endregion

        #region Envío de tramas

        /// <summary>
        /// Records the frame for collision resends, then sends it over the serial port when the
        /// connection type is Local, or over the socket for any other type. A send exception is
        /// written to a log file and not rethrown. On the remote path the exception also raises
        /// RemoteConnectionProblemOcurred.
        /// </summary>
        private void EnviarTrama(DataFrame trama_tx)
        {
            // The frame is saved before any transport check, so a frame that was not actually sent
            // can still be the one resent after a collision.
            SaveLastDataFrame(trama_tx);

            if (TipoConexion == TiposConexion.Local)
            {
                if (lineaSerieInicializado)
                {
                    try
                    {
                        // On serial, the debug trace is written only after Send returns without
                        // throwing.
                        serialPort.Send(trama_tx);
                        DebugSentMessage(trama_tx);
                    }
                    catch (Exception ex)
                    {
                        SaveLog(ex);
                    }
                }
            }
            else if (socket != null && socket.Connected)
            {
                try
                {
                    socket.Send(trama_tx);
                }
                catch (Exception ex)
                {
                    SaveLog(ex);
                    RemoteConnectionProblemOcurred?.Invoke();
                }
                // On the socket path, the trace is written even after a failed send, following the
                // problem event.
                DebugSentMessage(trama_tx);
            }
        }

        /// <summary>
        /// Guarda una copia de la última trama de inicio de comando enviada, para poder reenviarla en caso de colisión.
        /// </summary>
        private void SaveLastDataFrame(DataFrame trama_tx)
        {
            // Link-check answers, a single data byte 0x06 on the connection command, never replace
            // the saved frame. This keeps the saved frame on the command that was in progress.
            if (trama_tx.Command == (int)COMANDOS.CONEXION_SERIE && trama_tx.DataLength == 1 && trama_tx.Data[0] == 0x06)
                return;

            // Only frames with no data or whose first byte is 0x01 are kept. For example, [01 00
            // 00 00 40] is saved, while a data frame [03 ...] leaves the earlier copy in place.
            if (trama_tx.DataLength > 0 && trama_tx.Data[0] != 0x01)
                return;

            // The copy gets its own 1000-byte buffer. CopyTo copies the whole source array from
            // index 0, so the source array must not be longer than 1000 bytes.
            DataFrame copia = new DataFrame();
            copia.Data = new byte[1000];
            copia.RemoteNodeType = trama_tx.RemoteNodeType;
            copia.RemoteNodeNumber = trama_tx.RemoteNodeNumber;
            copia.Command = trama_tx.Command;
            copia.DataLength = trama_tx.DataLength;
            if (copia.DataLength > 0)
                trama_tx.Data.CopyTo(copia.Data, 0);

            lastFrameDataSent = copia;
        }

        #endregion

        #region Métodos privados

        /// <summary>
        /// Builds a PC-to-controller frame whose declared length is the array length. A null array
        /// throws NullReferenceException here.
        /// </summary>
        private DataFrame NewPcToMcuDataFrame(byte command, byte[] data)
        {
            return new DataFrame(DataFrame.NodeTypes.Pc, DataFrame.NodeTypes.Mcu, command, data.Length, data);
        }

        /// <summary>
        /// Builds a PC-to-cloud frame in the same way, with the cloud as the destination node type.
        /// </summary>
        private DataFrame NewPcToCloudDataFrame(byte command, byte[] data)
        {
            return new DataFrame(DataFrame.NodeTypes.Pc, DataFrame.NodeTypes.Cloud, command, data.Length, data);
        }

        #endregion

        #region Otros

        /// <summary>
        /// Writes an empty log file whose name records the command of the saved frame.
        /// </summary>
        void SaveColosionLog()
        {
            SaveLog("Colisión (" + GetLastDataFrameCommand() + ")", null);
        }

        /// <summary>
        /// Writes a log saying when the last link check was sent and how many milliseconds passed
        /// without a reply, using the current sync-wait setting.
        /// </summary>
        void SaveNoConnectionStatusResponse()
        {
            string content = "Chequeo de conexión enviado a las " + CheckConnectionSentTime.ToString("yyyy-MM-dd HH.mm.ss.fff")
                + Environment.NewLine
                + "No se ha recibido respuesta en " + TIEMPO_ESPERA_SINCRONIZACION + " milisegundos";
            SaveLog("No ha habido respuesta", content);
        }

        /// <summary>
        /// Writes content to a file in a per-day folder under the user's Personal folder. The file
        /// name is stamped to the millisecond and followed by name, and null content becomes an
        /// empty line. The folder is created before the try block, so only failures to open or
        /// write the file are caught and traced.
        /// </summary>
        void SaveLog(string name, string content)
        {
            DateTime now = DateTime.Now;
            string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\8000 Series\Logs\" + now.ToString("yyyy-MM-dd") + @"\";
            string filename = path + now.ToString("yyyy-MM-dd HH.mm.ss.fff") + " - " + name + ".log";
            System.IO.DirectoryInfo info = new System.IO.DirectoryInfo(path);
            if (!info.Exists)
                info.Create();

            if (content == null)
                content = string.Empty;

            try
            {
                // StreamWriter with a path replaces an existing file. Two logs with the same name
                // written in the same millisecond leave only the second.
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(filename))
                {
                    sw.WriteLine(content);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.Write(ex.Message);
                System.Diagnostics.Debug.Write(ex.StackTrace);
            }
        }

        /// <summary>
        /// Writes an exception log to the same per-day folder. It holds the exception text, message
        /// and stack trace, followed by the same lines for each inner exception.
        /// </summary>
        public void SaveLog(Exception exception)
        {
            DateTime now = DateTime.Now;
            string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\8000 Series\Logs\" + now.ToString("yyyy-MM-dd") + @"\";
            string filename = path + now.ToString("yyyy-MM-dd HH.mm.ss.fff") + " - Exception.log";
            System.IO.DirectoryInfo info = new System.IO.DirectoryInfo(path);
            if (!info.Exists)
                info.Create();

            try
            {
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(filename))
                {
                    sw.WriteLine(exception.ToString() + ": " + exception.Message);
                    sw.WriteLine("Stack trace: " + exception.StackTrace);
                    sw.WriteLine(Environment.NewLine);

                    // The exception parameter itself moves down the InnerException chain, so each
                    // nested exception is written once, from outermost to innermost.
                    while (exception.InnerException != null)
                    {
                        exception = exception.InnerException;
                        sw.WriteLine("Inner exception (" + exception.ToString() + "): " + exception.Message);
                        sw.WriteLine("Stack trace: " + exception.StackTrace);
                        sw.WriteLine(Environment.NewLine);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.Write(ex.Message);
                System.Diagnostics.Debug.Write(ex.StackTrace);
            }
        }

        /// <summary>
        /// Traces a sent frame as the time of day, the outgoing marker and the command name,
        /// followed by the first data bytes when there are any.
        /// </summary>
        private void DebugSentMessage(DataFrame dataFrame)
        {
            string message = DateTime.Now.TimeOfDay.ToString() + " IU >>>     " + ((COMANDOS)dataFrame.Command).ToString();

            if (dataFrame.DataLength > 0)
            {
                message += GetFirstBytes(dataFrame);
            }

            System.Diagnostics.Debug.WriteLine(message);
        }

        /// <summary>
        /// Traces a received frame in the same layout with the incoming marker. It runs only for
        /// frames that passed the length check.
        /// </summary>
        private void DebugReceivedMessage(DataFrame dataFrame)
        {
            string message = DateTime.Now.TimeOfDay.ToString() + "    <<< MCU " + ((COMANDOS)dataFrame.Command).ToString();

            if (dataFrame.DataLength > 0)
            {
                message += GetFirstBytes(dataFrame);
            }

            System.Diagnostics.Debug.WriteLine(message);
        }

        /// <summary>
        /// Formats up to the first ten data bytes as two-digit hex values separated by spaces, and
        /// adds "..." when more bytes follow. For example, DataLength 3 with 01 00 2C gives ": 01
        /// 00 2C ", and DataLength 12 shows ten bytes and then "...".
        /// </summary>
        private string GetFirstBytes(DataFrame dataFrame)
        {
            string s = ": ";

            for (int i = 0; i < dataFrame.DataLength && i < 10; i++)
            {
                s += dataFrame.Data[i].ToString("X2") + " ";
            }

            if (dataFrame.DataLength > 10)
            {
                s += "...";
            }

            return s;
        }

        #endregion
        #region Estados de la conexión

        /// <summary>
        /// Local selects the serial path in EnviarTrama and Dispose. Remota and Cloud both take the
        /// socket path there.
        /// </summary>
        public enum TiposConexion
        {
            Local,
            Remota,
            Cloud
        }

        //Tipos de comunicaciones
        public enum OpcionesEstadoComunicaciones
        {
            /// <summary>
            /// OCUPADO is the state the connection-check handler treats as a collision. LIBRE is
            /// set directly on disconnect and on an immediate module reset.
            /// </summary>
            OCUPADO,
            LIBRE,
            SINCRONIZANDO,
            SinComunicacion,
            DESHABILITADO,
            Error
        }
        #endregion
    }
}
