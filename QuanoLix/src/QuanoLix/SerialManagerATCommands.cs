/*
 * Runs the AT-command side channel of a network link and the timers that watch the link. A public
 * On... method wraps a command in the tunnel tags and records it in actualCommand. EnviarComandoAT
 * then starts the worker thread on first use and sends the text through the socket. Replies arrive
 * on the socket's event and are queued under SyncATCommand; the worker dequeues each one, and
 * ProcesarComandoAT parses it and raises the event chosen by actualCommand. This part also marks
 * the link busy or free, holds the default timeouts, and handles expiry of the keep-alive,
 * check-reply, cloud and per-command timers, ending in ForzarDesconexion when the link must be
 * torn down.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Timer = System.Timers.Timer;

namespace QuanoLix
{
    public partial class SerialManager
    {
        /// <summary>
        /// Filled by the socket's receive callback and emptied by the AT thread; every access holds
        /// SyncATCommand.
        /// </summary>
        private Queue<string> colaComandosATRecepcion = new Queue<string>();

        /// <summary>
        /// Lock object for colaComandosATRecepcion alone; the frame link state uses SyncComm
        /// instead, so holding one does not hold up code that waits on the other.
        /// </summary>
        private object SyncATCommand = new object();

        #region Comandos AT para la gestión de los MTX

        // Tags xml
        public const string MtxTunnelROpenTag = "<MTXTUNNELR>";
        /// <summary>
        /// Both tags are stripped from replies before their lines are counted, and
        /// LimpiarValorComandoAT removes them from values so a value does not carry its own tag
        /// text.
        /// </summary>
        public const string MtxTunnelRCloseTag = "</MTXTUNNELR>";
        // PARAM genérico
        private const string GetParamCommand = "AT^MTXTUNNEL=GETPARAM,";
        /// <summary>
        /// A set command is built as open tag, this prefix, parameter name, a comma, the value and
        /// close tag; for example WAN_APN with the value internet gives
        /// AT^MTXTUNNEL=SETPARAM,WAN_APN,internet between the tags.
        /// </summary>
        private const string SetParamCommand = "AT^MTXTUNNEL=SETPARAM,";
        // Reset
        public const string RebootCommand = "AT^MTXTUNNEL=REBOOT";
        // WAN3G IMEI
        public const string ParamNameImei = "AT+CGSN";
        // WAN3G APN
        private const string ParamNameWanApn = "WAN_APN";
        // WAN3G username
        private const string ParamNameWanUsername = "WAN_USERNAME";
        // WAN3G password
        private const string ParamNameWanPassword = "WAN_PASSWORD";
        // WAN3G SIM PIN
        private const string ParamNameWanSimPin = "WAN_SIMPIN";
        // DNS ID
        private const string ParamNameDnsId = "DNS_ID";
        // DNS Period
        private const string ParamNameDnsPeriod = "DNS_PERIOD";
        // LAN-BASIC LAN IP
        private const string ParamNameLanBasicIp = "LAN_BASIC_IP";
        // LAN-BASIC LAN NETMASK
        private const string ParamNameLanBasicMask = "LAN_BASIC_MASK";
        // LAN-BASIC LAN GATEWAY
        private const string ParamNameLanBasicGateway = "LAN_BASIC_GATEWAY";
        // COM5 tcpClient ID string
        private const string ParamNameCom5TcpClientIdString = "COM5_TCPCLIENT_IDSTRING";
        // Titanlink key ID
        private const string ParamNameTitanlinkKeyId = "TITANLINK_KEYID";

        /// <summary>
        /// Only one AT command can be outstanding. Any reply is sent to the event for the most
        /// recent command sent, so issuing a second command before the first reply sends that reply
        /// to the wrong event.
        /// </summary>
        private AtCommands actualCommand;

        /// <summary>
        /// One value per public On... sender; the value is never sent on the wire and is only read
        /// by the switch in ProcesarComandoAT to pick the event for a reply.
        /// </summary>
        public enum AtCommands
        {
            GetImei,
            GetWanApn,
            GetWanUsername,
            GetWanPassword,
            GetWanSimPin,
            GetDnsId,
            GetDnsPeriod,
            GetLanBasicIp,
            GetLanBasicMask,
            GetLanBasicGateway,
            GetCom5TcpClientIdString,
            GetTitanlinkKeyId,
            SetWanApn,
            SetWanUsername,
            SetWanPassword,
            SetWanSimPin,
            SetDnsId,
            SetDnsPeriod,
            SetLanBasicIp,
            SetLanBasicMask,
            SetLanBasicGateway,
            SetCom5TcpClientIdString,
            SetTitanlinkKeyId,
            Reboot
        }

        #endregion

        #region Comandos e inicialización de comandos

        /// <summary>
        /// AT commands are only sent over Remota or Cloud links with a connected socket; on a Local
        /// link the call does nothing. The worker thread is started on first use.
        /// </summary>
        private void EnviarComandoAT(string trama_tx)
        {
            // Local serial links carry no AT commands, so the call returns without sending,
            // although the caller has already changed actualCommand.
            if (TipoConexion == TiposConexion.Remota || TipoConexion == TiposConexion.Cloud)
            {
                // A missing or disconnected socket is also a silent no-op: no event is raised, so
                // a caller waiting for a ...Received event gets none.
                if (socket != null && socket.Connected)
                {
                    //iniciamos el hilo de procesado de respuestas
                    if (tProcesarComandosAT == null)
                    {
                        // Created only while the field is null; StopATCommnadsProcess and the
                        // worker's own error path set it back to null, so the next command starts
                        // a fresh thread.
                        tProcesarComandosAT = new System.Threading.Thread(new System.Threading.ThreadStart(ProcesarComandosATThread));
                        tProcesarComandosAT.Priority = ThreadPriority.Normal;
                        tProcesarComandosAT.Start();
                    }

                    // The tagged text is handed to the socket as built; framing and transmission
                    // are left to AsyncTcpClient.
                    socket.SendATCommand(trama_tx);
                }
            }
        }

        /// <summary>
        /// Quita de un valor los saltos de línea y las etiquetas del túnel para que no pueda añadir otros comandos.
        /// </summary>
        private static string LimpiarValorComandoAT(string value)
        {
            // Null stays null, and string concatenation then treats it as empty, so a null value
            // sends the parameter name followed by a bare comma.
            if (value == null)
                return null;

            // Tags are removed first and then CR and LF; for example abc followed by CR LF becomes
            // abc. Commas and other characters pass through unchanged.
            return value.Replace(MtxTunnelROpenTag, string.Empty)
                .Replace(MtxTunnelRCloseTag, string.Empty)
                .Replace("\r", string.Empty)
                .Replace("\n", string.Empty);
        }

        /// <summary>
        /// The IMEI request is a plain AT command inside the tags with no GETPARAM prefix, which is
        /// why its reply is matched by the five-line branch of ProcesarComandoAT.
        /// </summary>
        public void OnGetImei()
        {
            string trama_tx = MtxTunnelROpenTag + ParamNameImei + MtxTunnelRCloseTag;

            // Set before sending so that, when the reply reaches the worker thread, the switch
            // routes it to GetImeiReceived.
            actualCommand = AtCommands.GetImei;
            EnviarComandoAT(trama_tx);
        }

        public void OnGetWanApn()
        {
            // The frame is open tag, GETPARAM prefix, parameter name and close tag, for example
            // AT^MTXTUNNEL=GETPARAM,WAN_APN between the tags; the other Get methods differ only in
            // the name and the actualCommand value.
            string trama_tx = MtxTunnelROpenTag + GetParamCommand + ParamNameWanApn + MtxTunnelRCloseTag;

            actualCommand = AtCommands.GetWanApn;
            EnviarComandoAT(trama_tx);
        }

        public void OnGetWanUsername()
        {
            string trama_tx = MtxTunnelROpenTag + GetParamCommand + ParamNameWanUsername + MtxTunnelRCloseTag;

            actualCommand = AtCommands.GetWanUsername;
            EnviarComandoAT(trama_tx);
        }

        public void OnGetWanPassword()
        {
            string trama_tx = MtxTunnelROpenTag + GetParamCommand + ParamNameWanPassword + MtxTunnelRCloseTag;

            actualCommand = AtCommands.GetWanPassword;
            EnviarComandoAT(trama_tx);
        }

        public void OnGetWanSimPin()
        {
            string trama_tx = MtxTunnelROpenTag + GetParamCommand + ParamNameWanSimPin + MtxTunnelRCloseTag;

            actualCommand = AtCommands.GetWanSimPin;
            EnviarComandoAT(trama_tx);
        }

        public void OnGetDnsId()
        {
            string trama_tx = MtxTunnelROpenTag + GetParamCommand + ParamNameDnsId + MtxTunnelRCloseTag;

            actualCommand = AtCommands.GetDnsId;
            EnviarComandoAT(trama_tx);
        }

        public void OnGetDnsPeriod()
        {
            string trama_tx = MtxTunnelROpenTag + GetParamCommand + ParamNameDnsPeriod + MtxTunnelRCloseTag;

            actualCommand = AtCommands.GetDnsPeriod;
            EnviarComandoAT(trama_tx);
        }

        public void OnGetLanBasicIp()
        {
            string trama_tx = MtxTunnelROpenTag + GetParamCommand + ParamNameLanBasicIp + MtxTunnelRCloseTag;

            actualCommand = AtCommands.GetLanBasicIp;
            EnviarComandoAT(trama_tx);
        }

        public void OnGetLanBasicMask()
        {
            string trama_tx = MtxTunnelROpenTag + GetParamCommand + ParamNameLanBasicMask + MtxTunnelRCloseTag;

            actualCommand = AtCommands.GetLanBasicMask;
            EnviarComandoAT(trama_tx);
        }

        public void OnGetLanBasicGateway()
        {
            string trama_tx = MtxTunnelROpenTag + GetParamCommand + ParamNameLanBasicGateway + MtxTunnelRCloseTag;

            actualCommand = AtCommands.GetLanBasicGateway;
            EnviarComandoAT(trama_tx);
        }

        public void OnGetCom5TcpClientIdString()
        {
            string trama_tx = MtxTunnelROpenTag + GetParamCommand + ParamNameCom5TcpClientIdString + MtxTunnelRCloseTag;

            actualCommand = AtCommands.GetCom5TcpClientIdString;
            EnviarComandoAT(trama_tx);
        }

        public void OnGetTitanlinkKeyId()
        {
            string trama_tx = MtxTunnelROpenTag + GetParamCommand + ParamNameTitanlinkKeyId + MtxTunnelRCloseTag;

            actualCommand = AtCommands.GetTitanlinkKeyId;
            EnviarComandoAT(trama_tx);
        }

        public void OnSetWanApn(String value)
        {
            // The value goes through LimpiarValorComandoAT before it is placed between the comma
            // and the close tag, so CR, LF and tag text in user input are stripped; every Set
            // method below does the same.
            string trama_tx = MtxTunnelROpenTag + SetParamCommand + ParamNameWanApn + "," + LimpiarValorComandoAT(value) + MtxTunnelRCloseTag;

            // The reply is raised through SetWanApnReceived with a null value unless its status
            // line is OK, so null means the modem did not confirm the change.
            actualCommand = AtCommands.SetWanApn;
            EnviarComandoAT(trama_tx);
        }

        public void OnSetWanUsername(String value)
        {
            string trama_tx = MtxTunnelROpenTag + SetParamCommand + ParamNameWanUsername + "," + LimpiarValorComandoAT(value) + MtxTunnelRCloseTag;

            actualCommand = AtCommands.SetWanUsername;
            EnviarComandoAT(trama_tx);
        }

        public void OnSetWanPassword(String value)
        {
            string trama_tx = MtxTunnelROpenTag + SetParamCommand + ParamNameWanPassword + "," + LimpiarValorComandoAT(value) + MtxTunnelRCloseTag;

            actualCommand = AtCommands.SetWanPassword;
            EnviarComandoAT(trama_tx);
        }

        public void OnSetWanSimPin(String value)
        {
            string trama_tx = MtxTunnelROpenTag + SetParamCommand + ParamNameWanSimPin + "," + LimpiarValorComandoAT(value) + MtxTunnelRCloseTag;

            actualCommand = AtCommands.SetWanSimPin;
            EnviarComandoAT(trama_tx);
        }

        public void OnSetDnsId(String value)
        {
            string trama_tx = MtxTunnelROpenTag + SetParamCommand + ParamNameDnsId + "," + LimpiarValorComandoAT(value) + MtxTunnelRCloseTag;

            actualCommand = AtCommands.SetDnsId;
            EnviarComandoAT(trama_tx);
        }

        public void OnSetDnsPeriod(String value)
        {
            string trama_tx = MtxTunnelROpenTag + SetParamCommand + ParamNameDnsPeriod + "," + LimpiarValorComandoAT(value) + MtxTunnelRCloseTag;

            actualCommand = AtCommands.SetDnsPeriod;
            EnviarComandoAT(trama_tx);
        }

        public void OnSetLanBasicIp(String value)
        {
            string trama_tx = MtxTunnelROpenTag + SetParamCommand + ParamNameLanBasicIp + "," + LimpiarValorComandoAT(value) + MtxTunnelRCloseTag;

            actualCommand = AtCommands.SetLanBasicIp;
            EnviarComandoAT(trama_tx);
        }

        public void OnSetLanBasicMask(String value)
        {
            string trama_tx = MtxTunnelROpenTag + SetParamCommand + ParamNameLanBasicMask + "," + LimpiarValorComandoAT(value) + MtxTunnelRCloseTag;

            actualCommand = AtCommands.SetLanBasicMask;
            EnviarComandoAT(trama_tx);
        }

        public void OnSetLanBasicGateway(String value)
        {
            string trama_tx = MtxTunnelROpenTag + SetParamCommand + ParamNameLanBasicGateway + "," + LimpiarValorComandoAT(value) + MtxTunnelRCloseTag;

            actualCommand = AtCommands.SetLanBasicGateway;
            EnviarComandoAT(trama_tx);
        }


        public void OnSetCom5TcpClientIdString(String value)
        {
            string trama_tx = MtxTunnelROpenTag + SetParamCommand + ParamNameCom5TcpClientIdString + "," + LimpiarValorComandoAT(value) + MtxTunnelRCloseTag;

            actualCommand = AtCommands.SetCom5TcpClientIdString;
            EnviarComandoAT(trama_tx);
        }

        public void OnSetTitanlinkKeyId(String value)
        {
            string trama_tx = MtxTunnelROpenTag + SetParamCommand + ParamNameTitanlinkKeyId + "," + LimpiarValorComandoAT(value) + MtxTunnelRCloseTag;

            actualCommand = AtCommands.SetTitanlinkKeyId;
            EnviarComandoAT(trama_tx);
        }

        public void OnRebootMTX()
        {
            // The reboot command is sent bare inside the tags, with neither the GETPARAM nor the
            // SETPARAM prefix.
            string trama_tx = MtxTunnelROpenTag + RebootCommand + MtxTunnelRCloseTag;

            actualCommand = AtCommands.Reboot;
            EnviarComandoAT(trama_tx);
        }

        /// <summary>
        /// Abort raises ThreadAbortException in the worker, which it catches. Setting the field to
        /// null lets the next command start a new thread.
        /// </summary>
        public void StopATCommnadsProcess()
        {
            // Abort is only called when a worker exists; the socket's own AT processing is stopped
            // separately below, whether or not there was a worker.
            if (tProcesarComandosAT != null)
            {
                tProcesarComandosAT.Abort();
                tProcesarComandosAT = null;
            }

            if (socket != null)
                socket.StopATCommandProccess();
        }

        #endregion
        #region Operaciones sobre colas y recepción de eventos

        /// <summary>
        /// Marks the link busy and stops the keep-alive so no check is sent in the middle of a
        /// command.
        /// </summary>
        private void ocuparComunicaciones()
        {
            // Writes take SyncComm, the same lock EstadoComunicaciones reads under, so timer
            // threads see the new value.
            lock (SyncComm)
            {
                estadoComunicaciones = OpcionesEstadoComunicaciones.OCUPADO;
            }
            // timerSincronizacion is one-shot, so once stopped it stays quiet until
            // liberarComunicaciones starts it again.
            timerSincronizacion.Stop();
        }

        /// <summary>
        /// Marks the link idle and restarts the keep-alive countdown.
        /// </summary>
        private void liberarComunicaciones()
        {
            lock (SyncComm)
            {
                estadoComunicaciones = OpcionesEstadoComunicaciones.LIBRE;
            }
            // Start begins a fresh TIEMPO_SINCRONIZACION countdown, 4000 ms by default, so a
            // keep-alive check follows only after that much idle time.
            timerSincronizacion.Start();
        }

        /// <summary>
        /// Frees the link without restarting the keep-alive.
        /// </summary>
        public void ResetearComunicaciones()
        {
            // Unlike liberarComunicaciones, this leaves the keep-alive timer as it is, so if the
            // timer was stopped no check follows until something starts it.
            lock (SyncComm)
            {
                estadoComunicaciones = OpcionesEstadoComunicaciones.LIBRE;
            }
        }

        private void socket_SocketClientException(Exception exception)
        {

        }

        /// <summary>
        /// Hands the frame to ProcesarMensaje, the same dispatcher the serial and socket
        /// DataFrameArrived handlers use.
        /// </summary>
        private void socket_TramaRecibidaEvent(DataFrame trama)
        {
            ProcesarMensaje(trama);
        }

        // Timeouts
        private int TIEMPO_SINCRONIZACION = 4000; // 4000 milisegundos
        /// <summary>
        /// Used in two places: as the window for a check reply and as the pause a command opener
        /// sleeps when a keep-alive is pending, so changing it affects both.
        /// </summary>
        private int TIEMPO_ESPERA_SINCRONIZACION = 2000; // 2000 milisegundos
        /// <summary>
        /// These defaults are in milliseconds and hold only until SetConfiguration, which the
        /// constructor calls, replaces every one of them from TimeoutConfiguration.
        /// </summary>
        private int TIMEOUT_CONEXION = 20000;
        private int TIMEOUT_PRESENTACION = 10000;
        private int TIMEOUT_REFRESCO = 10000;
        private int TIMEOUT_LECTURA_PARAMETROS = 10000;
        private int TIMEOUT_LECTURA_PARAMETROS_GLOBALES = 10000;
        private int TIMEOUT_PROGRAMACION_PARAMETROS = 20000;
        private int TIMEOUT_PROGRAMACION_PARAMETROS_GLOBALES = 10000;
        private int TIMEOUT_MEMORIZACION = 10000;
        private int TIMEOUT_MEMORIZACION_PARAMETROS_GLOBALES = 10000;
        private int TIMEOUT_RESTAURACION = 10000;
        private int TIMEOUT_RESTAURACION_PARAMETROS_GLOBALES = 10000;
        private int TIMEOUT_UPDATE = 20000;
        private int TIMEOUT_LEER_LOGS = 10000;
        private int TIMEOUT_BORRAR_LOGS = 30000;
        private int TIMEOUT_LEER_ALARMAS = 10000;
        private int TIMEOUT_BORRAR_ALARMAS = 30000;
        private int TIMEOUT_GENERAR_TABLA_NIT = 10000;
        private int TIMEOUT_CHEQUEO_STANDARD_ANALOGICO = 10000;
        private int TIMEOUT_RESET = 60000;
        private int TIMEOUT_CONEXION_A_LA_NUBE = 6000;

        /// <summary>
        /// One-shot; ChequearConexion starts it and the MCU's 0x07 reply stops it, so its expiry
        /// means a check went unanswered.
        /// </summary>
        private Timer timerEsperaSincronizacion;


        /// <summary>
        /// Shared by Remota and Cloud links; InicializarSocket, ConectarPorTcp and finalizarSocket
        /// replace or clear it, so readers check it for null and Connected first.
        /// </summary>
        AsyncTcpClient socket = null;
        /// <summary>
        /// Port used by ConectarAlCloud.
        /// </summary>
        int PuertoCloud = 50100;

        /// <summary>
        /// Producer side of the queue, called from the socket's receive event; it only enqueues, so
        /// the socket is not held up by parsing or by event subscribers.
        /// </summary>
        private void Recepcion_Comandos(string comando)
        {
            lock (SyncATCommand)
            {
                colaComandosATRecepcion.Enqueue(comando);
            }
        }

        /// <summary>
        /// Network frames go to the same dispatcher as serial frames, so ProcesarMensaje handles
        /// them without knowing which transport delivered them.
        /// </summary>
        private void socket_DataFrameArrived(object sender, DataFrame e)
        {
            ProcesarMensaje(e);
        }

        private void socket_CommandoATRecibidoEvent(object sender, string comando)
        {
            Recepcion_Comandos(comando);
        }

        /// <summary>
        /// Null until the first AT command is sent on a connected network link.
        /// </summary>
        System.Threading.Thread tProcesarComandosAT = null;

        int auxCounter = 0;

        /// <summary>
        /// Polls the queue every 50 ms until aborted. The count and the dequeue take the lock
        /// separately, which is valid because this thread is the only reader.
        /// </summary>
        private void ProcesarComandosATThread()
        {
            int count = 0;

            try
            {
                while (true)
                {
                    lock (SyncATCommand)
                    {
                        // Only the count is read under this lock; the 50 ms sleep happens outside
                        // it, so the producer is not blocked while the worker waits.
                        count = colaComandosATRecepcion.Count;
                    }

                    if (count > 0)
                    {
                        string comando;
                        lock (SyncATCommand)
                        {
                            comando = colaComandosATRecepcion.Dequeue();
                        }
                        // Parsing and event raising run outside the lock, on this worker thread
                        // rather than the socket's, so subscribers are called from the worker.
                        ProcesarComandoAT(comando);
                    }
                    else
                        Thread.Sleep(50);
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                // Reached when StopATCommnadsProcess aborts the thread; that method clears the
                // field, so nothing more is done here.
                System.Diagnostics.Debug.WriteLine("## Hilo abortado en ProcesarComandosATThread() ##");
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("## Error en ProcesarComandosATThread(): " + ex.Message + " ##" + Environment.NewLine + ex.StackTrace);
                // Any other exception ends the loop. The field is cleared only if it still points
                // at this thread, so a newer worker is not forgotten, and the next command starts
                // a new one.
                if (tProcesarComandosAT == Thread.CurrentThread)
                    tProcesarComandosAT = null;
            }
        }

        /// <summary>
        /// Reads the reply by its number of CRLF-separated lines. With 4 lines the value is on line
        /// 1 and the status on line 2. With 3 lines the value is the last comma field of line 0 and
        /// the status is line 1. The IMEI reply has 5 lines. Any status other than exactly "OK"
        /// gives a null value.
        /// </summary>
        private void ProcesarComandoAT(string comando)
        {
            // Tags are removed before splitting, so a reply of open tag, CR LF, value, CR LF, OK,
            // CR LF, close tag splits into four parts: an empty string, the value, OK and an empty
            // string.
            string comandoLimpio = comando.Replace(MtxTunnelROpenTag, string.Empty).Replace(MtxTunnelRCloseTag, string.Empty);
            string[] lineas = comandoLimpio.Split(new string[] { "\r\n" }, StringSplitOptions.None);

            // Both start empty. A reply that matches no branch and contains no ERROR keeps an
            // empty status, which then turns the value into null.
            string estadoConfirmacion = string.Empty, valorParametro = string.Empty;

            // Exact counts only; a reply with any other shape falls through and gives a null
            // value.
            if (lineas.Length == 4)//Y SOLO 4
            {
                estadoConfirmacion = lineas[2];
                valorParametro = lineas[1];
            }
            else if (lineas.Length == 3)//Y SOLO 3
            {
                estadoConfirmacion = lineas[1];
                // The value is the last comma field of the first line; for a line reading A,B,C it
                // is C, and a line without commas is taken whole.
                string[] param = lineas[0].Split(new char[] { ',' });
                valorParametro = param[param.Length - 1];
            }
            else if (lineas.Length == 5 && lineas[0].Contains(ParamNameImei))
            {
                // The first line must contain the AT+CGSN text; a five-line reply without it falls
                // through to the ERROR test.
                estadoConfirmacion = lineas[3];
                valorParametro = lineas[1];
            }
            else if (comando.Contains("ERROR"))
            {
                // ERROR is looked for in the raw reply, tags included, and only when no line count
                // matched.
                estadoConfirmacion = "ERROR";
            }

            // The comparison is exact and case-sensitive, so Ok, or OK with a trailing space, also
            // yields null.
            if (estadoConfirmacion != "OK")
                valorParametro = null;

            switch (actualCommand)
            {
                case AtCommands.GetImei:
                    GetImeiReceived?.Invoke(this, valorParametro);
                    break;
                case AtCommands.GetWanApn:
                    GetWanApnReceived?.Invoke(this, valorParametro);
                    break;
                case AtCommands.GetWanUsername:
                    GetWanUsernameReceived?.Invoke(this, valorParametro);
                    break;
                case AtCommands.GetWanPassword:
                    GetWanPasswordReceived?.Invoke(this, valorParametro);
                    break;
                case AtCommands.GetWanSimPin:
                    GetWanSimPinReceived?.Invoke(this, valorParametro);
                    break;
                case AtCommands.GetDnsId:
                    GetDnsIdReceived?.Invoke(this, valorParametro);
                    break;
                case AtCommands.GetDnsPeriod:
                    GetDnsPeriodReceived?.Invoke(this, valorParametro);
                    break;
                case AtCommands.GetLanBasicIp:
                    GetLanBasicIpReceived?.Invoke(this, valorParametro);
                    break;
                case AtCommands.GetLanBasicMask:
                    GetLanBasicMaskReceived?.Invoke(this, valorParametro);
                    break;
                case AtCommands.GetLanBasicGateway:
                    GetLanBasicGatewayReceived?.Invoke(this, valorParametro);
                    break;
                case AtCommands.GetCom5TcpClientIdString:
                    GetCom5TcpClientIdStringReceived?.Invoke(this, valorParametro);
                    break;
                case AtCommands.GetTitanlinkKeyId:
                    GetTitanlinkKeyIdReceived?.Invoke(this, valorParametro);
                    break;
                case AtCommands.SetWanApn:
                    SetWanApnReceived?.Invoke(this, valorParametro);
                    break;
                case AtCommands.SetWanUsername:
                    SetWanUsernameReceived?.Invoke(this, valorParametro);
                    break;
                case AtCommands.SetWanPassword:
                    SetWanPasswordReceived?.Invoke(this, valorParametro);
                    break;
                case AtCommands.SetWanSimPin:
                    SetWanSimPinReceived?.Invoke(this, valorParametro);
                    break;
                case AtCommands.SetDnsId:
                    SetDnsIdReceived?.Invoke(this, valorParametro);
                    break;
                case AtCommands.SetDnsPeriod:
                    SetDnsPeriodReceived?.Invoke(this, valorParametro);
                    break;
                case AtCommands.SetLanBasicIp:
                    SetLanBasicIpReceived?.Invoke(this, valorParametro);
                    break;
                case AtCommands.SetLanBasicMask:
                    SetLanBasicMaskReceived?.Invoke(this, valorParametro);
                    break;
                case AtCommands.SetLanBasicGateway:
                    SetLanBasicGatewayReceived?.Invoke(this, valorParametro);
                    break;
                case AtCommands.SetCom5TcpClientIdString:
                    SetCom5TcpClientIdStringReceived?.Invoke(this, valorParametro);
                    break;
                case AtCommands.SetTitanlinkKeyId:
                    SetTitanlinkKeyIdReceived?.Invoke(this, valorParametro);
                    break;
                // Reboot raises no event.
                case AtCommands.Reboot:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Set by CancelarUpdate and cleared by UpdateFirmware and by the MCU's 0x0B
        /// acknowledgement; OnTxFrameUpdateOK reads it between data frames.
        /// </summary>
        bool cancelarActualizacion = false;

        #region Event handlers

        /// <summary>
        /// Stops itself first so a slow reply cannot stack a second check. The link is marked
        /// SINCRONIZANDO, which new commands wait on.
        /// </summary>
        private void timerSincronizacion_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            timerSincronizacion.Stop(); // Detener el temporizador para dar tiempo a gestionar las colisiones y respuestas

            lock (SyncComm)
            {
                // While SINCRONIZANDO, every command that calls ocuparComunicaciones first sleeps
                // TIEMPO_ESPERA_SINCRONIZACION.
                estadoComunicaciones = OpcionesEstadoComunicaciones.SINCRONIZANDO;
            }

            // With false the reply is handled but raises no ConnectionCheckingResponseArrived; on
            // a disconnected link ChequearConexion sends nothing.
            ChequearConexion(false);
        }

        /// <summary>
        /// No reply to a check: the link is taken as lost. The serial port is closed and marked
        /// unusable, so the next Conectar opens it again.
        /// </summary>
        private void timerEsperaSincronizacion_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            lock (SyncComm)
            {
                // Freed before the early return below, so EstadoComunicaciones leaves
                // SINCRONIZANDO in every case.
                estadoComunicaciones = OpcionesEstadoComunicaciones.LIBRE;
            }

            // A link already marked disconnected only has its state freed; nothing is logged and
            // no event is raised.
            if (EstadoConexion == ESTADOCONEXION.ESTADO_CONEXION_DESACTIVADA)
                return;

            timerEsperaSincronizacion.Stop();
            // A pending ChequearConexion(true) request is dropped, so its subscriber gets no
            // ConnectionCheckingResponseArrived for this check.
            NofityConnectionCheckingResponse = false;
            Debug.WriteLine(DateTime.Now.TimeOfDay.ToString() + " ## NO SE HA RECIBIDO RESPUESTA CHEQUEO CONEXION ##");
            // With this cleared, EnviarTrama sends nothing on a Local link, and the next
            // Conectar(Local) opens the port again.
            lineaSerieInicializado = false;
            EstadoConexion = ESTADOCONEXION.ESTADO_CONEXION_DESACTIVADA;
            // Network links keep their socket here; only a serial port is closed.
            if (TipoConexion == TiposConexion.Local && serialPort != null)
            {
                Debug.WriteLine("#### Antes de SerialComPort.Close() ####" + DateTime.Now.ToString());
                this.serialPort.Close();
                Debug.WriteLine("#### Después de SerialComPort.Close() ####" + DateTime.Now.ToString());
            }

            // The log records when the unanswered check was sent and how long the wait was.
            SaveNoConnectionStatusResponse();
            InformationUpdated?.Invoke(this, new InformationData("InfoDesconectado", string.Empty));
            ConnectionStatusChanged?.Invoke();
        }

        private void TimerCloudConnection_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The socket is released and the link timers stopped before subscribers hear of the
            // timeout.
            ForzarDesconexion();
            TimeoutElapsed?.Invoke();
        }

        /// <summary>
        /// While connecting, a timeout sends a connection check instead of reporting an error. In
        /// any other state it frees the link and reports the timeout.
        /// </summary>
        private void timerTimeout_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            timerTimeout.Stop();

            // A handshake that times out is not reported here. The check sent next either gets an
            // answer or lets timerEsperaSincronizacion mark the link disconnected.
            if (EstadoConexion == ESTADOCONEXION.ESTADO_CONECTANDO)
            {
                Debug.WriteLine(DateTime.Now.TimeOfDay.ToString() + " ## TIMEOUT: ESTADO CONECTANDO ##");
                ChequearConexion(false);
            }
            else
            {
                // Freeing the link also restarts the keep-alive countdown.
                liberarComunicaciones();
                Debug.WriteLine(DateTime.Now.TimeOfDay.ToString() + " ## TIMEOUT ##");
                // While a status poll has switched the flag off, only the hidden timeout notice
                // below is raised.
                if (lanzarEventosInfoLecturaParametros && InformationUpdated != null)
                    InformationUpdated.Invoke(this, new InformationData("Principal_AvisoTimeout", string.Empty));
                // Progress is set to 100 of 100 so any open progress display completes.
                ProgressValuesUpdated?.Invoke(this, new ProgressData(0, 100, 100));
                HiddenInformationUpdated?.Invoke(this, new InformationData("Principal_AvisoTimeout", string.Empty));
                TimeoutElapsed?.Invoke();
            }
        }

        /// <summary>
        /// Starts true. OnReadParameters clears it for ModStatus and UiStatus, and only the
        /// successful end of a parameter read sets it back, so after a timed-out status read it
        /// stays false until then.
        /// </summary>
        private bool lanzarEventosInfoLecturaParametros = true;

        #endregion

        #region
        /// <summary>
        /// Stops every timer and releases the transport. The state is marked disconnected without
        /// raising ConnectionStatusChanged.
        /// </summary>
        public void ForzarDesconexion()
        {
            // The keep-alive, check-reply and command timers are stopped first so none fires
            // during teardown; timerCloudConnection is not touched.
            timerEsperaSincronizacion.Stop();
            timerSincronizacion.Stop();
            timerTimeout.Stop();

            // The next Conectar(Local) then reopens the serial line through InicializarLineaSerie.
            lineaSerieInicializado = false;

            EstadoConexion = ESTADOCONEXION.ESTADO_CONEXION_DESACTIVADA;

            if (TipoConexion == TiposConexion.Local)
            {
                try
                {
                    // serialPort is null if the line was never opened; the exception is caught and
                    // logged.
                    this.serialPort.Close();
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine($"{ex.Message}{Environment.NewLine}{ex.StackTrace}");
                    // Close errors are written to the log folder and not rethrown.
                    SaveLog(ex);
                }
            }
            else if (TipoConexion == TiposConexion.Remota || TipoConexion == TiposConexion.Cloud)
            {
                // The socket is released and set to null, so a later Conectar(Remota) or
                // ConectarAlCloud builds a new one.
                finalizarSocket();
            }
        }

        #endregion 
        #endregion
    }
}
