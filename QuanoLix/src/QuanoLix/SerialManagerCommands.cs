/*
 * Builds and sends the PC-to-MCU frames for each operation: the connection handshake and checks,
 * cloud login, and the multi-step transfers for presentation, module and global parameters,
 * memorize and restore, firmware update, logs, alarms, NIT tables, analogue-standard checks and
 * module reset. A public opener sets timerTimeout.Interval to that operation's timeout, marks the
 * link busy and sends subcommand 0x01. ProcesarMensaje then calls the follow-up On... methods here
 * as each MCU reply arrives, so an operation is a chain of request, reply and next request.
 * Outgoing payloads are cut into frames of one subcommand byte plus up to 999 data bytes, sent
 * back to back by recursion and closed by a 0x04 0x01 frame. Lengths, counters and buffers live in
 * fields shared with the receive side, so a transfer depends on them staying untouched until its
 * last reply arrives.
 */
using System;
using System.Text;
using System.Threading;
using System.Timers;
using Constants = QuanoLix.Constants;

namespace QuanoLix
{
    public partial class SerialManager
    {
        #region Conexiones

        /// <summary>
        /// Opens the transport for the given type, then starts the handshake. A Cloud link must
        /// already be opened by ConectarAlCloud.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> Conectar(TiposConexion tipoConexion)
        {
            // Recorded before the transport is opened, so EnviarTrama, Dispose and
            // ForzarDesconexion use this type even when the call returns false.
            TipoConexion = tipoConexion;
            if (TipoConexion == TiposConexion.Local)
            {
                // An initialised line is reused; the port is opened again only on the first
                // connection or after a failed keep-alive or ForzarDesconexion has cleared the
                // flag.
                if (!lineaSerieInicializado)
                    await InicializarLineaSerie();

                if (!lineaSerieInicializado)
                {
                    // No COM port was found, or the search was given up through
                    // AskIfMcuIsConnected.
                    return false;
                }
            }
            else if (TipoConexion == TiposConexion.Remota)
            {
                // Remote headends are always reached on TCP port 20014.
                await InicializarSocket(IPRemota, 20014);

                // InicializarSocket sets socket to null when connecting fails, so both conditions
                // are checked.
                if (socket == null || !socket.Connected)
                {
                    return false;
                }
            }
            else if (TipoConexion == TiposConexion.Cloud)
                if (socket == null || !socket.Connected)
            {
                // The if above has no braces of its own, so this return belongs to the inner
                // check; a Cloud link whose socket is connected falls through to the handshake
                // below.
                return false;
            }

            // Only sends the first handshake frame; true means the frame was sent, not that the
            // MCU accepted.
            Conectar();

            return true;
        }

        public async System.Threading.Tasks.Task<bool> ConectarAlCloud()
        {
            TipoConexion = TiposConexion.Cloud;
            // Any connected socket is torn down first, which also stops the keep-alive,
            // check-reply and command timers and marks the link disconnected.
            if (socket != null && socket.Connected)
                ForzarDesconexion();

            // Connects to IPCloud on PuertoCloud; on failure InicializarSocket has already raised
            // RemoteConnectionProblemOcurred.
            await InicializarSocket(IPCloud, PuertoCloud);

            // Reports only whether the TCP connection is up; the login frames are sent later by
            // SendUserNameToCloud and SendImeiToCloud.
            return socket != null && socket.Connected;
        }

        /// <summary>
        /// Connect is not awaited, so the handshake frame can be sent before the socket finishes
        /// connecting.
        /// </summary>
        public void ConectarPorTcp(System.Net.Sockets.TcpClient tcpClient)
        {
            TipoConexion = TiposConexion.Remota;
            // Forced to disconnected so that Conectar() below takes the branch that sends the 0x01
            // connection request.
            EstadoConexion = ESTADOCONEXION.ESTADO_CONEXION_DESACTIVADA;
            socket = new AsyncTcpClient();

            // Handlers are attached before Connect so frames that arrive at once are already
            // routed to ProcesarMensaje and the AT queue.
            socket.DataFrameArrived += socket_DataFrameArrived;
            socket.CommandoATRecibidoEvent += socket_CommandoATRecibidoEvent;
            socket.Connect(tcpClient);
            Conectar();
        }

        /// <summary>
        /// Same frame logic as connecting: when the link is active Conectar sends the disconnect
        /// request.
        /// </summary>
        public bool Desconectar()
        {
            // Uses Conectar's branch choice: on an active link it sends 0x04, but on a
            // disconnected one it sends a connection request, and it returns true either way.
            return Conectar();
        }

        /// <summary>
        /// Sends 0x01 to connect when disconnected or 0x04 to disconnect when active. In
        /// ESTADO_CONECTANDO nothing is sent but the watchdog still restarts.
        /// </summary>
        private bool Conectar()
        {
            // The connection timeout also covers the disconnect request, since both paths start
            // the watchdog below.
            timerTimeout.Interval = TIMEOUT_CONEXION;
            // Any pending notification request is cancelled, so a check reply during the handshake
            // raises no ConnectionCheckingResponseArrived.
            NofityConnectionCheckingResponse = false;
            if (EstadoConexion == ESTADOCONEXION.ESTADO_CONEXION_DESACTIVADA)
            {
                // The state changes before the frame is sent, so from now on a timeout makes
                // timerTimeout_Elapsed send a check instead of reporting an error.
                EstadoConexion = ESTADOCONEXION.ESTADO_CONECTANDO;
                ConnectionStatusChanged?.Invoke();
                // A single 0x01 byte; the MCU's 0x02 answer frees the link and marks it active.
                DataFrame trama_tx1 = NewPcToMcuDataFrame((byte)COMANDOS.CONEXION_SERIE, new byte[] { 0x01 });
                EnviarTrama(trama_tx1);
                InformationUpdated?.Invoke(this, new InformationData("InfoConectando", string.Empty));
            }
            else if (EstadoConexion == ESTADOCONEXION.ESTADO_CONEXION_ACTIVADA)
            {
                // 0x04 asks the MCU to close; its 0x05 answer marks the link disconnected and
                // stops the command, check-reply and keep-alive timers.
                DataFrame trama_tx1 = NewPcToMcuDataFrame((byte)COMANDOS.CONEXION_SERIE, new byte[] { 0x04 });
                EnviarTrama(trama_tx1);
                InformationUpdated?.Invoke(this, new InformationData("InfoDesconectando", string.Empty));
            }
            // With the default 20000 ms, a handshake that gets no answer leads to a connection
            // check 20 s later.
            timerTimeout.Start();
            return true;
        }

        /// <summary>
        /// Answers a check started by the MCU with 0x07 and our state, 0x01 disconnected or 0x03
        /// connected; nothing is sent in other states.
        /// </summary>
        public void OnChequeoConexion()
        {
            if (EstadoConexion == ESTADOCONEXION.ESTADO_CONEXION_DESACTIVADA)
            {
                // Two bytes: 0x07 marks a check reply, and the second byte is the PC's state, the
                // same values the receive switch reads from the MCU's own 0x07 replies.
                byte[] datos = new byte[2];
                datos[0] = 0x07;
                datos[1] = 0x01;
                DataFrame trama_tx1 = NewPcToMcuDataFrame((byte)COMANDOS.CONEXION_SERIE, datos);
                EnviarTrama(trama_tx1);
            }
            else if (EstadoConexion == ESTADOCONEXION.ESTADO_CONEXION_ACTIVADA)
            {
                byte[] datos = new byte[2];
                datos[0] = 0x07;
                datos[1] = 0x03;
                DataFrame trama_tx1 = NewPcToMcuDataFrame((byte)COMANDOS.CONEXION_SERIE, datos);
                EnviarTrama(trama_tx1);
            }
        }

        /// <summary>
        /// Starts the reply wait before sending so a fast reply cannot arrive before the timer is
        /// running.
        /// </summary>
        public void ChequearConexion(bool notificar)
        {
            // A disconnected link gets no check, and NofityConnectionCheckingResponse keeps its
            // old value in that case.
            if (EstadoConexion == ESTADOCONEXION.ESTADO_CONEXION_DESACTIVADA)
                return;

            // true asks for a single ConnectionCheckingResponseArrived when the reply comes; the
            // keep-alive and timeout paths pass false.
            NofityConnectionCheckingResponse = notificar;

            timerEsperaSincronizacion.Start();

            // This one-byte 0x06 frame is never stored as lastFrameDataSent, so a collision still
            // resends the command that was in progress.
            DataFrame trama_tx1 = NewPcToMcuDataFrame((byte)COMANDOS.CONEXION_SERIE, new byte[] { 0x06 });
            EnviarTrama(trama_tx1);

            // Stamped just after sending and read only when no reply arrives, for the log written
            // by SaveNoConnectionStatusResponse.
            CheckConnectionSentTime = DateTime.Now;
        }

        #endregion

        /// <summary>
        /// Gives a readable name for the command in lastFrameDataSent, for debug output and the
        /// collision log; it is empty before any frame has been stored, or for a command the switch
        /// does not list.
        /// </summary>
        public string GetLastDataFrameCommand()
        {
            string comando = string.Empty;

            if (lastFrameDataSent != null)
            {
                switch ((COMANDOS)lastFrameDataSent.Command)
                {
                    case COMANDOS.CONEXION_SERIE:
                        comando = "CONEXION_SERIE";
                        break;
                    case COMANDOS.PRESENTACION_SERIE:
                        comando = "PRESENTACION_SERIE";
                        break;
                    case COMANDOS.UPDATE_SERIE:
                        comando = "UPDATE_SERIE";
                        break;
                    case COMANDOS.LECTURA_PARAMETROS_SERIE:
                        comando = "LECTURA_PARAMETROS_SERIE";
                        break;
                    case COMANDOS.PROGRAMACION_PARAMETROS_SERIE:
                        comando = "PROGRAMACION_PARAMETROS_SERIE";
                        break;
                    case COMANDOS.MEMORIZACION_CONFIGURACION_SERIE:
                        comando = "MEMORIZACION_CONFIGURACION_SERIE";
                        break;
                    case COMANDOS.RESTAURACION_CONFIGURACION_SERIE:
                        comando = "RESTAURACION_CONFIGURACION_SERIE";
                        break;
                    case COMANDOS.LECTURA_PARAMETROS_GLOBALES_SERIE:
                        comando = "LECTURA_PARAMETROS_GLOBALES_SERIE";
                        break;
                    case COMANDOS.CONFIG_PARAMETROS_GLOBALES_SERIE:
                        comando = "CONFIG_PARAMETROS_GLOBALES_SERIE";
                        break;
                    case COMANDOS.REFRESCAR_VISION_CABECERA_SERIE:
                        comando = "REFRESCAR_VISION_CABECERA_SERIE";
                        break;
                    case COMANDOS.RESET_MODULO_SERIE:
                        comando = "RESET_MODULO_SERIE";
                        break;
                    case COMANDOS.READ_LOG_INFO_SERIE:
                        comando = "READ_LOG_INFO_SERIE";
                        break;
                    case COMANDOS.ERASE_LOG_INFO_SERIE:
                        comando = "ERASE_LOG_INFO_SERIE";
                        break;
                    case COMANDOS.READ_ALARM_INFO_SERIE:
                        comando = "READ_ALARM_INFO_SERIE";
                        break;
                    case COMANDOS.ERASE_ALARM_INFO_SERIE:
                        comando = "ERASE_ALARM_INFO_SERIE";
                        break;
                    case COMANDOS.GENERAR_TABLA_NIT_SERIE:
                        comando = "GENERAR_TABLA_NIT_SERIE";
                        break;
                    case COMANDOS.MEMORIZACION_PARAM_GLOBALES_SERIE:
                        comando = "MEMORIZACION_PARAM_GLOBALES_SERIE";
                        break;
                    case COMANDOS.RESTAURACION_PARAM_GLOBALES_SERIE:
                        comando = "RESTAURACION_PARAM_GLOBALES_SERIE";
                        break;
                    case COMANDOS.CHEQUEAR_STANDARD_ANALOGICO_SERIE:
                        comando = "CHEQUEAR_STANDARD_ANALOGICO";
                        break;
                    case COMANDOS.START_CLOUD_CONNECTION_CLOUD:
                        comando = "START_CLOUD_CONNECTION_CLOUD";
                        break;
                }
            }

            return comando;
        }

        /// <summary>
        /// The username frame is encrypted with the default cipher; the key made from the hash is
        /// applied right after sending, so later frames use it.
        /// </summary>
        public void SendUserNameToCloud(string username, string hash)
        {
            // Does nothing on Local or Remota links.
            if (TipoConexion == TiposConexion.Cloud)
            {
                // The first data byte tags the content, 1 for a username, followed by its UTF-8
                // bytes; for example abc becomes 01 61 62 63, four bytes in all.
                const byte DATATYPE_USERNAME = 1;
                byte[] usernameBytes = Encoding.UTF8.GetBytes(username);
                byte[] datos = new byte[usernameBytes.Length + 1];
                datos[0] = DATATYPE_USERNAME;
                Buffer.BlockCopy(usernameBytes, 0, datos, 1, usernameBytes.Length);
                DataFrame trama_tx = NewPcToCloudDataFrame((byte)COMANDOS.START_CLOUD_CONNECTION_CLOUD, datos);

                socket.SetCipher();
                EnviarTrama(trama_tx);
                // The wait starts after sending; the cloud's 0x02 acceptance or 0x05 refusal stops
                // it.
                timerCloudConnection.Start();
                socket.SetCipher(hash);
            }
        }

        public void SendImeiToCloud(string imei)
        {
            if (TipoConexion == TiposConexion.Cloud)
            {
                // Tag 3 marks an IMEI; otherwise the frame has the same layout as the username
                // frame.
                const byte DATATYPE_IMEI = 3;
                // Sized by character count, which assumes one byte per character; non-ASCII text
                // would not fit.
                byte[] datos = new byte[imei.Length + 1];
                datos[0] = DATATYPE_IMEI;
                Buffer.BlockCopy(Encoding.UTF8.GetBytes(imei), 0, datos, 1, imei.Length);
                DataFrame trama_tx = NewPcToCloudDataFrame((byte)COMANDOS.START_CLOUD_CONNECTION_CLOUD, datos);

                EnviarTrama(trama_tx);
                // Stopped by the cloud's 0x04 acceptance or 0x05 refusal.
                timerCloudConnection.Start();
            }
        }

        /// <summary>
        /// Each command that opens a transfer follows the same order: set the watchdog interval,
        /// wait one reply period if a keep-alive is pending, mark the link busy, send, start the
        /// watchdog.
        /// </summary>
        public void Presentar()
        {
            // Each opener sets the interval before starting the watchdog, because one timerTimeout
            // serves every command and keeps whatever interval was set last.
            timerTimeout.Interval = TIMEOUT_PRESENTACION;
            // Zeroed for each presentation so the InfoDatosPresentacionRecibiendo count starts at
            // 1 on the first data frame.
            numMensajesDatosPresentacion = 0;
            DataFrame trama_tx1 = new DataFrame();
            // Every frame built this way has a 1000-byte buffer, of which only the first
            // DataLength bytes are meant to be sent.
            trama_tx1.Data = new byte[1000];
            longitud_presentacion = 0;
            // Only the text buffer is emptied now; the byte buffer and the received count are
            // reset when the MCU announces the length.
            datos_presentacion.Length = 0;
            // Node type and number are both set to 1 in every frame built field by field here,
            // while the cloud and connection frames go through NewPcToMcuDataFrame or
            // NewPcToCloudDataFrame instead.
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.PRESENTACION_SERIE;
            trama_tx1.DataLength = 1;
            trama_tx1.Data[0] = 0x01;
            // Waiting one check-reply period gives the pending keep-alive time to finish so the
            // command frame does not cross it.
            if (EstadoComunicaciones == OpcionesEstadoComunicaciones.SINCRONIZANDO)
                Thread.Sleep(TIEMPO_ESPERA_SINCRONIZACION);
            // Marking the link busy stops the keep-alive, so no 0x06 check goes out mid-transfer;
            // a check started by the MCU during the transfer is handled as a collision and resends
            // this 0x01 frame.
            ocuparComunicaciones();
            EnviarTrama(trama_tx1);
            // Started after sending, so it times the wait for the MCU's length announcement.
            timerTimeout.Start();
        }

        /// <summary>
        /// Sent from the receive switch once the MCU announces the length; 0x02 asks for the data.
        /// Its subcommand is not 0x01, so it does not replace lastFrameDataSent.
        /// </summary>
        public void OnLongitudOKIniciarPresentacion()
        {
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.PRESENTACION_SERIE;
            trama_tx1.DataLength = 1;
            trama_tx1.Data[0] = 0x02;
            EnviarTrama(trama_tx1);
        }

        /// <summary>
        /// Acknowledges the MCU's 0x04 0x01 end-of-data frame; the receive switch frees the link
        /// right after.
        /// </summary>
        public void OnFinPresentacionOK()
        {
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.PRESENTACION_SERIE;
            trama_tx1.DataLength = 2;
            trama_tx1.Data[0] = 0x04;
            trama_tx1.Data[1] = 0x01;
            EnviarTrama(trama_tx1);
        }

        /// <summary>
        /// Frame layout is 0x01, rack, position, the sections value as 32-bit big-endian, and the
        /// read mode, 8 bytes in all; for example a value of 0x00000105 goes out as 00 00 01 05.
        /// </summary>
        public void OnReadParameters(byte bastidor, byte posicion, Constants.Sections secciones, byte modo_lectura)
        {
            timerTimeout.Interval = TIMEOUT_LECTURA_PARAMETROS;
            // Reset so the InfoLeyendoEquipo count restarts at 1 for this read.
            numMesajesSeguimientoLectura = 0;

            // Lets status polls read without raising progress events; the read sets it back to
            // true when it finishes successfully.
            if (secciones == Constants.Sections.ModStatus || secciones == Constants.Sections.UiStatus)
                lanzarEventosInfoLecturaParametros = false;

            int seccionesAux = (int)secciones;

            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.LECTURA_PARAMETROS_SERIE;
            trama_tx1.DataLength = 8;
            trama_tx1.Data[0] = 0x01;
            trama_tx1.Data[1] = bastidor;
            trama_tx1.Data[2] = posicion;
            // Shift and mask send the high byte first; the MCU's reply announces the total length,
            // which the receive switch uses as the progress maximum.
            trama_tx1.Data[3] = (byte)((seccionesAux >> 24) & 0xFF);
            trama_tx1.Data[4] = (byte)((seccionesAux >> 16) & 0xFF);
            trama_tx1.Data[5] = (byte)((seccionesAux >> 8) & 0xFF);
            trama_tx1.Data[6] = (byte)(seccionesAux & 0xFF);
            trama_tx1.Data[7] = modo_lectura;
            if (EstadoComunicaciones == OpcionesEstadoComunicaciones.SINCRONIZANDO)
                Thread.Sleep(TIEMPO_ESPERA_SINCRONIZACION);
            ocuparComunicaciones();
            EnviarTrama(trama_tx1);
            timerTimeout.Start();
        }

        /// <summary>
        /// Sent when the length arrives; 0x03 starts the data frames, which the receive switch
        /// appends to both the text and the byte buffer.
        /// </summary>
        public void OnLongitudOKIniciarLecturaParametros()
        {
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.LECTURA_PARAMETROS_SERIE;
            trama_tx1.DataLength = 1;
            trama_tx1.Data[0] = 0x03;
            EnviarTrama(trama_tx1);
        }

        /// <summary>
        /// 0x05 0x01 acknowledges the end of the read; the switch then frees the link and raises
        /// ModuleParametersReceived on the thread pool.
        /// </summary>
        public void OnFinLecturaParametrosOK()
        {
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.LECTURA_PARAMETROS_SERIE;
            trama_tx1.DataLength = 2;
            trama_tx1.Data[0] = 0x05;
            trama_tx1.Data[1] = 0x01;
            EnviarTrama(trama_tx1);
        }

        /// <summary>
        /// Empty input, or input starting with a zero byte, is ignored before anything is sent, but
        /// the watchdog interval has already changed.
        /// </summary>
        public void OnProgramParam(byte bastidor, byte posicion, byte[] bytesDatosProgramacion)
        {
            timerTimeout.Interval = TIMEOUT_PROGRAMACION_PARAMETROS;

            if (bytesDatosProgramacion == null || bytesDatosProgramacion.Length == 0 || bytesDatosProgramacion[0] == 0x00)
                return;

            // Progress counters are reset only once the input has passed the checks above.
            numMensajesSeguimientoProgEnvioDatos = 0;
            numMensajesSeguimientoProgRecepcionRespuesta = 0;

            // Raised before the length frame is sent, with the target rack and position.
            PreviewModuleParametersProgramming?.Invoke(this, new Address(bastidor, posicion));

            longitud_programacion = bytesDatosProgramacion.Length;
            // The payload is kept in datos_programacion_b because the data frames copy from it by
            // offset after the MCU accepts the length.
            datos_programacion_b.Reset();
            datos_programacion_b.Append(bytesDatosProgramacion);

            // Payload per frame is 999 bytes, with one byte for the subcommand in a 1000-byte
            // frame. For example 2000 bytes needs 3 frames: 999, 999 and 2.
            if (longitud_programacion > 999)
            {
                cant_mensajes_programacion = longitud_programacion / 999;
                if (longitud_programacion % 999 > 0)
                {
                    cant_mensajes_programacion += 1;
                }
            }
            else
                cant_mensajes_programacion = 1;
            if (EstadoComunicaciones == OpcionesEstadoComunicaciones.SINCRONIZANDO)
                Thread.Sleep(TIEMPO_ESPERA_SINCRONIZACION);
            ocuparComunicaciones();
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.PROGRAMACION_PARAMETROS_SERIE;
            // 7 bytes: 0x01, rack, position and the 32-bit big-endian length; for example 2000
            // bytes goes out as 00 00 07 D0.
            trama_tx1.DataLength = 7;
            trama_tx1.Data[0] = 0x01;
            trama_tx1.Data[1] = bastidor;
            trama_tx1.Data[2] = posicion;
            trama_tx1.Data[3] = (byte)((longitud_programacion >> 24) & 0xFF);
            trama_tx1.Data[4] = (byte)((longitud_programacion >> 16) & 0xFF);
            trama_tx1.Data[5] = (byte)((longitud_programacion >> 8) & 0xFF);
            trama_tx1.Data[6] = (byte)(longitud_programacion & 0xFF);
            EnviarTrama(trama_tx1);
            // The watchdog now waits for the MCU's 0x02 acceptance, which calls
            // OnLongitudOKInicioProgramacionParametros.
            timerTimeout.Start();
        }

        /// <summary>
        /// Runs on the receive path when the MCU accepts the length, and sends the whole payload,
        /// end frame included, before returning.
        /// </summary>
        public void OnLongitudOKInicioProgramacionParametros()
        {
            InformationUpdated?.Invoke(this, new InformationData("InfoProgramacionInicio", string.Empty));
            HiddenInformationUpdated?.Invoke(this, new InformationData("InfoProgramacionInicio", string.Empty));
            // Both counters restart at zero, so chunk offsets begin at the first payload byte.
            mensajes_programacion_transmitidos = 0;
            long_programacion_transmitidos = 0;
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.PROGRAMACION_PARAMETROS_SERIE;
            // The first chunk is sent as soon as the MCU accepts the length. The rest follow
            // without waiting for an acknowledgement per frame.
            if ((longitud_programacion + 1) <= 1000)
            {
                // A payload that fits one frame goes out whole; for example 500 bytes gives a
                // DataLength of 501.
                trama_tx1.DataLength = longitud_programacion + 1;
            }
            else
            {
                // Larger payloads start with a full frame of 999 data bytes.
                trama_tx1.DataLength = 1000;
            }
            trama_tx1.Data[0] = 0x03;
            for (int i = 0; i < (trama_tx1.DataLength - 1); i++)
            {
                // Bytes are copied from the running offset, which is zero for this first frame.
                trama_tx1.Data[i + 1] = datos_programacion_b.Bytes[(long_programacion_transmitidos + i)];
            }
            EnviarTrama(trama_tx1);
            long_programacion_transmitidos += (trama_tx1.DataLength - 1);
            mensajes_programacion_transmitidos++;
            InformationUpdated?.Invoke(this, new InformationData("InfoDatosProgramacionEnviando", string.Empty));
            ProgressValuesUpdated?.Invoke(this, new ProgressData(0, longitud_programacion, long_programacion_transmitidos));
            HiddenInformationUpdated?.Invoke(this, new InformationData("InfoDatosProgramacionEnviando", string.Empty));
            // With one frame already counted, a payload of 999 bytes or less goes straight to the
            // end-of-data frame.
            OnTxFrameProgramacionOK();
        }

        /// <summary>
        /// Recurses once for each remaining frame, then sends 0x04 0x01 to mark the end of the
        /// data. Very large payloads mean a deep call chain.
        /// </summary>
        public void OnTxFrameProgramacionOK()
        {
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            // Frames, not bytes, decide whether data remains; cant_mensajes_programacion was fixed
            // by OnProgramParam.
            if (mensajes_programacion_transmitidos < cant_mensajes_programacion)
            {
                trama_tx1.RemoteNodeType = 1;
                trama_tx1.RemoteNodeNumber = 1;
                trama_tx1.Command = (int)COMANDOS.PROGRAMACION_PARAMETROS_SERIE;
                // Every frame except the last is full.
                if ((mensajes_programacion_transmitidos + 1) < cant_mensajes_programacion)
                {
                    trama_tx1.DataLength = 1000;
                }
                else
                {
                    // The last frame carries the remainder plus the subcommand byte; for 2000
                    // bytes after 1998 sent this gives 3.
                    trama_tx1.DataLength = longitud_programacion - long_programacion_transmitidos + 1;
                }
                trama_tx1.Data[0] = 0x03;
                // Copies DataLength - 1 bytes from the running offset into positions 1 onward,
                // after the 0x03 subcommand byte.
                for (int i = 0; i < (trama_tx1.DataLength - 1); i++)
                {
                    trama_tx1.Data[i + 1] = datos_programacion_b.Bytes[(long_programacion_transmitidos + i)];
                }
                EnviarTrama(trama_tx1);
                long_programacion_transmitidos += (trama_tx1.DataLength - 1);
                mensajes_programacion_transmitidos++;
                InformationUpdated?.Invoke(this, new InformationData("InfoDatosProgramacionEnviando", string.Empty));
                ProgressValuesUpdated?.Invoke(this, new ProgressData(0, longitud_programacion, long_programacion_transmitidos));
                // For 2000 bytes, after the first frame this runs twice more with data (999 and 2
                // bytes) and once to send the end frame.
                OnTxFrameProgramacionOK();
            }
            else
            {
                trama_tx1 = new DataFrame();
                trama_tx1.Data = new byte[1000];
                trama_tx1.RemoteNodeType = 1;
                trama_tx1.RemoteNodeNumber = 1;
                trama_tx1.Command = (int)COMANDOS.PROGRAMACION_PARAMETROS_SERIE;
                // 0x04 0x01 marks the end of the data; the receive switch then waits for the MCU's
                // confirmation and its progress frames.
                trama_tx1.DataLength = 2;
                trama_tx1.Data[0] = 0x04;
                trama_tx1.Data[1] = 0x01;
                EnviarTrama(trama_tx1);
                InformationUpdated?.Invoke(this, new InformationData("InfoDatosProgramacionFin", string.Empty));
                // Progress is set to the full length once the end frame is sent.
                ProgressValuesUpdated?.Invoke(this, new ProgressData(0, longitud_programacion, longitud_programacion));
                HiddenInformationUpdated?.Invoke(this, new InformationData("InfoDatosProgramacionFin", string.Empty));
            }
        }

        public void OnProgramacionFinEnvioDatosOK()
        {
        }

        public void OnFinProgramacionOK()
        {
        }

        /*------------------------------------------------------------------------------*/

        public void OnLongitudOKIniciarRespuestaParametros()
        {
            // Sent after the MCU announces the length of its programming response (0x09); 0x0a
            // asks for the response data, which arrives as 0x0B frames.
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.PROGRAMACION_PARAMETROS_SERIE;
            trama_tx1.DataLength = 1;
            trama_tx1.Data[0] = 0x0a;
            EnviarTrama(trama_tx1);
        }

        public void OnFinRespuestaEquipoOK()
        {
            // 0x0c 0x01 acknowledges the end of the response; the link is freed and
            // ModuleParametersProgrammingResponseReceived raised right after.
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.PROGRAMACION_PARAMETROS_SERIE;
            trama_tx1.DataLength = 2;
            trama_tx1.Data[0] = 0x0c;
            trama_tx1.Data[1] = 0x01;
            EnviarTrama(trama_tx1);
        }

        /*------------------------------------------------------------------------------*/

        public void OnMemorizarConfiguracion(byte bastidor, byte posicion)
        {
            // Memorize and restore use the same three-byte opener, 0x01, rack and position, under
            // different commands and timeouts.
            timerTimeout.Interval = TIMEOUT_MEMORIZACION;
            // Follow-up counters are reset so the InfoMemorizacion counts start at 1.
            numMensajesSeguimientoMemoEnvioDatos = 0;
            numMensajesSeguimientoMemoRecepcionRespuesta = 0;
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.MEMORIZACION_CONFIGURACION_SERIE;
            trama_tx1.DataLength = 3;
            trama_tx1.Data[0] = 0x01;
            trama_tx1.Data[1] = bastidor;
            trama_tx1.Data[2] = posicion;
            if (EstadoComunicaciones == OpcionesEstadoComunicaciones.SINCRONIZANDO)
                Thread.Sleep(TIEMPO_ESPERA_SINCRONIZACION);
            ocuparComunicaciones();
            EnviarTrama(trama_tx1);
            timerTimeout.Start();
        }

        /// <summary>
        /// Sent when the MCU replies 0x02; 0x03 tells it to go ahead, after which only progress
        /// frames and the final 0x06 frame are expected.
        /// </summary>
        public void OnIniciarMemorizacion()
        {
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.MEMORIZACION_CONFIGURACION_SERIE;
            trama_tx1.DataLength = 1;
            trama_tx1.Data[0] = 0x03;
            EnviarTrama(trama_tx1);
        }

        public void OnFinMemorizacionOK()
        {
        }

        /*------------------------------------------------------------------------------*/

        public void OnRestaurarConfiguracion(byte bastidor, byte posicion)
        {
            timerTimeout.Interval = TIMEOUT_RESTAURACION;
            numMensajesSeguimientoRestEnvioDatos = 0;
            numMensajesSeguimientoRestRecepcionRespuesta = 0;
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.RESTAURACION_CONFIGURACION_SERIE;
            trama_tx1.DataLength = 3;
            trama_tx1.Data[0] = 0x01;
            trama_tx1.Data[1] = bastidor;
            trama_tx1.Data[2] = posicion;
            if (EstadoComunicaciones == OpcionesEstadoComunicaciones.SINCRONIZANDO)
                Thread.Sleep(TIEMPO_ESPERA_SINCRONIZACION);
            ocuparComunicaciones();
            EnviarTrama(trama_tx1);
            timerTimeout.Start();
        }

        /// <summary>
        /// The same go-ahead step as OnIniciarMemorizacion, for the restore command.
        /// </summary>
        public void OnIniciarRestauracion()
        {
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.RESTAURACION_CONFIGURACION_SERIE;
            trama_tx1.DataLength = 1;
            trama_tx1.Data[0] = 0x03;
            EnviarTrama(trama_tx1);
        }

        public void OnFinRestauracionOK()
        {
        }

        /*------------------------------------------------------------------------------*/

        public void UpdateFirmware(byte[] firmware, int[] bastidores, int[] posiciones, byte tipoFW, byte versionPrincipal, int versionSecundaria)
        {
            // The interval is set even if the checks below return early.
            timerTimeout.Interval = TIMEOUT_UPDATE;
            // Cleared before validation, so even a rejected call clears an earlier cancellation.
            cancelarActualizacion = false;
            // An empty image is ignored; a null one throws here, before any frame is built.
            if (firmware.Length == 0) return;
            // Both arrays must exist and have the same length, one module per index pair.
            if (bastidores == null || posiciones == null || bastidores.Length != posiciones.Length) return;

            datos_update = firmware;

            numMensajesSeguimientoEnvioDatos = 0;
            numMensajesEsperaReinicio = 0;

            int numModulos = posiciones.Length;
            byte fwType = tipoFW;
            byte fwVersionP = versionPrincipal;
            int fwVersionS = versionSecundaria;

            longitud_update = firmware.Length;
            if (longitud_update > 999)
            {
                // Frames needed at 999 bytes each, rounded up: 999 bytes needs 1 frame and 1000
                // bytes needs 2, of 999 and 1.
                cant_mensajes_update = (int)(longitud_update / 999);
                if ((longitud_update % 999) > 0)
                {
                    cant_mensajes_update += 1;
                }
            }
            else
                cant_mensajes_update = 1;

            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.UPDATE_SERIE;
            // Layout: subcommand, module count, one pair of bytes per module, type, main version,
            // 16-bit minor version, 32-bit length, all big-endian. The length is 2*N + 11, one
            // byte more than the last field written, so the final byte stays zero. Up to 494
            // modules fit in the 1000-byte buffer.
            trama_tx1.DataLength = (2 * numModulos) + 11;
            // For two modules the fields fall at: count at 1, modules at 2 to 5, type at 6, main
            // version at 7, minor version at 8 and 9, length at 10 to 13, with DataLength 15.
            trama_tx1.Data[0] = 0x01;
            // The count is cast to a byte, so only its low 8 bits are sent; 256 modules would be
            // sent as 0.
            trama_tx1.Data[1] = (byte)numModulos;
            for (int x = 0; x < numModulos; x++)
            {
                // Rack and position values are each cut to one byte.
                trama_tx1.Data[(x * 2) + 2] = (byte)bastidores[x];
                trama_tx1.Data[(x * 2) + 3] = (byte)posiciones[x];
            }
            trama_tx1.Data[(2 * numModulos) + 2] = fwType;
            trama_tx1.Data[(2 * numModulos) + 3] = fwVersionP;
            // Only the low 16 bits of the minor version are sent, high byte first.
            trama_tx1.Data[(2 * numModulos) + 4] = (byte)((fwVersionS >> 8) & 0xFF);
            trama_tx1.Data[(2 * numModulos) + 5] = (byte)(fwVersionS & 0xFF);
            // The image length goes out as 32-bit big-endian; 2500 bytes gives 00 00 09 C4.
            trama_tx1.Data[(2 * numModulos) + 6] = (byte)((longitud_update >> 24) & 0xFF);
            trama_tx1.Data[(2 * numModulos) + 7] = (byte)((longitud_update >> 16) & 0xFF);
            trama_tx1.Data[(2 * numModulos) + 8] = (byte)((longitud_update >> 8) & 0xFF);
            trama_tx1.Data[(2 * numModulos) + 9] = (byte)(longitud_update & 0xFF);
            if (EstadoComunicaciones == OpcionesEstadoComunicaciones.SINCRONIZANDO)
                Thread.Sleep(TIEMPO_ESPERA_SINCRONIZACION);
            ocuparComunicaciones();
            EnviarTrama(trama_tx1);
            // Waits for the MCU's 0x02, which starts the data through OnLongitudOKIniciarUpdate.
            timerTimeout.Start();
        }

        /// <summary>
        /// Sends the first chunk when the MCU replies 0x02, then the rest through
        /// OnTxFrameUpdateOK, so the whole image goes out before this returns unless cancelled.
        /// </summary>
        public void OnLongitudOKIniciarUpdate()
        {
            InformationUpdated?.Invoke(this, new InformationData("InfoActualizacionFWInicio", string.Empty));
            // Offsets restart at zero for each update.
            mensajes_update_transmitidos = 0;
            long_datos_update_transmitidos = 0;
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.UPDATE_SERIE;
            if ((longitud_update + 1) <= 1000)
            {
                // An image of up to 999 bytes fits one frame; 500 bytes gives DataLength 501.
                trama_tx1.DataLength = (int)(longitud_update + 1);
            }
            else
            {
                trama_tx1.DataLength = 1000;
            }
            trama_tx1.Data[0] = 0x03;
            for (int i = 0; i < (trama_tx1.DataLength - 1); i++)
            {
                trama_tx1.Data[i + 1] = datos_update[(long_datos_update_transmitidos + i)];
            }
            System.Diagnostics.Debug.WriteLine(DateTime.Now.TimeOfDay.ToString() + " $$ Tamaño bytes: " + longitud_update.ToString() + " $$");
            EnviarTrama(trama_tx1);
            long_datos_update_transmitidos += (trama_tx1.DataLength - 1);
            mensajes_update_transmitidos++;
            InformationUpdated?.Invoke(this, new InformationData("InfoDatosFWEnviando", string.Empty));
            // Progress here counts frames, not bytes, unlike the programming transfers.
            ProgressValuesUpdated?.Invoke(this, new ProgressData(0, cant_mensajes_update, mensajes_update_transmitidos));
            OnTxFrameUpdateOK();
        }

        public void OnTxFrameUpdateOK()
        {
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];

            // A 2 ms pause between frames on network links.
            if (TipoConexion == TiposConexion.Remota || TipoConexion == TiposConexion.Cloud) System.Threading.Thread.Sleep(2);

            // The same frame-count test as the programming chain, reading from datos_update.
            if (mensajes_update_transmitidos < cant_mensajes_update)
            {
                trama_tx1.RemoteNodeType = 1;
                trama_tx1.RemoteNodeNumber = 1;
                trama_tx1.Command = (int)COMANDOS.UPDATE_SERIE;
                if ((mensajes_update_transmitidos + 1) < cant_mensajes_update)
                {
                    trama_tx1.DataLength = 1000;
                }
                else
                {
                    // Last frame: the remainder plus the subcommand byte; for 2500 bytes after
                    // 1998 sent this is 503.
                    trama_tx1.DataLength = (int)(longitud_update - long_datos_update_transmitidos + 1);
                }
                trama_tx1.Data[0] = 0x03;
                for (int i = 0; i < (trama_tx1.DataLength - 1); i++)
                {
                    trama_tx1.Data[i + 1] = datos_update[(long_datos_update_transmitidos + i)];
                }
                EnviarTrama(trama_tx1);
                long_datos_update_transmitidos += (trama_tx1.DataLength - 1);
                mensajes_update_transmitidos++;
                InformationUpdated?.Invoke(this, new InformationData("InfoDatosFWEnviando", string.Empty));
                ProgressValuesUpdated?.Invoke(this, new ProgressData(0, cant_mensajes_update, mensajes_update_transmitidos));
                // CancelarUpdate stops the chain before the next frame; the end-of-data frame is
                // then never sent.
                if (!cancelarActualizacion) OnTxFrameUpdateOK();
            }
            else
            {
                // After the last chunk this 0x04 0x01 frame ends the data; the receive switch then
                // handles the per-module progress, restart and result frames.
                trama_tx1 = new DataFrame();
                trama_tx1.Data = new byte[1000];
                trama_tx1.RemoteNodeType = 1;
                trama_tx1.RemoteNodeNumber = 1;
                trama_tx1.Command = (int)COMANDOS.UPDATE_SERIE;
                trama_tx1.DataLength = 2;
                trama_tx1.Data[0] = 0x04;
                trama_tx1.Data[1] = 0x01;
                System.Diagnostics.Debug.WriteLine("@@ ==> " + ((COMANDOS)trama_tx1.Command).ToString() + ": " + trama_tx1.Data[0].ToString() + " @@");
                EnviarTrama(trama_tx1);
                System.Diagnostics.Debug.WriteLine(DateTime.Now.TimeOfDay.ToString() + " $$ FIN ENVIO OK $$");
                InformationUpdated?.Invoke(this, new InformationData("InfoDatosFWFin", string.Empty));
            }
        }

        /// <summary>
        /// Appends longitud bytes starting at contenido[index] to the named file, creating it if it
        /// does not exist; any exception, such as an index past the end of the array, is only
        /// written to debug output.
        /// </summary>
        private void guardarFichero(string nombre, byte[] contenido, int index, int longitud)
        {
            try
            {
                System.IO.FileStream fs = new System.IO.FileStream(nombre, System.IO.FileMode.Append, System.IO.FileAccess.Write);
                System.IO.BinaryWriter sw = new System.IO.BinaryWriter(fs);
                for (int i = 0; i < longitud; i++)
                    sw.Write(contenido[index + i]);
                sw.Close();
                fs.Close();
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.Write(e.Message);
                System.Diagnostics.Debug.Write(e.StackTrace);
            }
        }

        public void OnUpdateFinEnvioDatosOK()
        {
        }

        /// <summary>
        /// Confirms one module's success with 0x08, rack, position and 0x01, matching the MCU's
        /// frame, then raises FwUpdateModuleStatusChanged for that module.
        /// </summary>
        public void OnFinUpdateModuloOK(byte bastidor, byte posicion)
        {
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.UPDATE_SERIE;
            trama_tx1.DataLength = 4;
            trama_tx1.Data[0] = 0x08;
            trama_tx1.Data[1] = bastidor;
            trama_tx1.Data[2] = posicion;
            trama_tx1.Data[3] = 0x01;
            EnviarTrama(trama_tx1);
            FwUpdateModuleStatusChanged?.Invoke(this, new Address(bastidor, posicion));
        }

        /// <summary>
        /// 0x09 0x01 acknowledges the end of the whole update; the switch frees the link and raises
        /// FwUpdateFinished right after.
        /// </summary>
        public void OnFinUpdateOK()
        {
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.UPDATE_SERIE;
            trama_tx1.DataLength = 2;
            trama_tx1.Data[0] = 0x09;
            trama_tx1.Data[1] = 0x01;
            EnviarTrama(trama_tx1);
        }

        /// <summary>
        /// Sets the flag before sending the cancel frame; the 20 ms pause lets the sending chain
        /// see it.
        /// </summary>
        public void CancelarUpdate()
        {
            cancelarActualizacion = true;
            Thread.Sleep(20);
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.UPDATE_SERIE;
            trama_tx1.DataLength = 1;
            // 0x0A asks the MCU to cancel; its 0x0B reply clears the flag, raises FwUpdateCanceled
            // and restarts the watchdog.
            trama_tx1.Data[0] = 0x0A;
            EnviarTrama(trama_tx1);
        }

        /*------------------------------------------------------------------------------*/

        public void OnReadParametersGlobales(Constants.HeadendSections secciones, byte modo_lectura)
        {
            timerTimeout.Interval = TIMEOUT_LECTURA_PARAMETROS_GLOBALES;
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            int seccionesAux = (int)(secciones);
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.LECTURA_PARAMETROS_GLOBALES_SERIE;
            // 6 bytes: 0x01, the sections value as 32-bit big-endian, and the read mode; global
            // reads carry no rack or position.
            trama_tx1.DataLength = 6;
            trama_tx1.Data[0] = 0x01;
            trama_tx1.Data[1] = (byte)((seccionesAux >> 24) & 0xFF);
            trama_tx1.Data[2] = (byte)((seccionesAux >> 16) & 0xFF);
            trama_tx1.Data[3] = (byte)((seccionesAux >> 8) & 0xFF);
            trama_tx1.Data[4] = (byte)(seccionesAux & 0xFF);
            trama_tx1.Data[5] = modo_lectura;
            if (EstadoComunicaciones == OpcionesEstadoComunicaciones.SINCRONIZANDO)
                Thread.Sleep(TIEMPO_ESPERA_SINCRONIZACION);
            ocuparComunicaciones();
            EnviarTrama(trama_tx1);
            timerTimeout.Start();
        }

        /// <summary>
        /// 0x02 asks for the global data after the length announcement; the data arrives as 0x03
        /// frames and is kept only as text.
        /// </summary>
        public void OnLongitudOKIniciarLecturaParametrosGlobales()
        {
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.LECTURA_PARAMETROS_GLOBALES_SERIE;
            trama_tx1.DataLength = 1;
            trama_tx1.Data[0] = 0x02;
            EnviarTrama(trama_tx1);
        }

        /// <summary>
        /// 0x04 0x01 acknowledges the end; HeadendConfigurationReceived follows on the thread pool.
        /// </summary>
        public void OnFinLecturaParametrosGlobalesOK()
        {
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.LECTURA_PARAMETROS_GLOBALES_SERIE;
            trama_tx1.DataLength = 2;
            trama_tx1.Data[0] = 0x04;
            trama_tx1.Data[1] = 0x01;
            EnviarTrama(trama_tx1);
        }

        /*------------------------------------------------------------------------------*/

        public void OnProgramParametrosGlobales(String strDatosProgramacion)
        {
            timerTimeout.Interval = TIMEOUT_PROGRAMACION_PARAMETROS_GLOBALES;
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];

            // Overwritten below with the encoded byte count.
            longitud_programacion_parametros_globales = strDatosProgramacion.Length;
            datos_programacion_parametros_globales_b.Reset();
            // The byte count after encoding is what gets announced, since it is the length the MCU
            // receives.
            datos_programacion_parametros_globales_b.Append(Encoding.GetEncoding("iso-8859-9").GetBytes(strDatosProgramacion));

            longitud_programacion_parametros_globales = datos_programacion_parametros_globales_b.Bytes.Length;

            // Rounded-up frame count at 999 bytes each, computed as in OnProgramParam.
            if (longitud_programacion_parametros_globales > 999)
            {
                cant_mensajes_programacion_parametros_globales = longitud_programacion_parametros_globales / 999;
                if (longitud_programacion_parametros_globales % 999 > 0)
                {
                    cant_mensajes_programacion_parametros_globales += 1;
                }
            }
            else
                cant_mensajes_programacion_parametros_globales = 1;
            if (EstadoComunicaciones == OpcionesEstadoComunicaciones.SINCRONIZANDO)
                Thread.Sleep(TIEMPO_ESPERA_SINCRONIZACION);
            ocuparComunicaciones();
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.CONFIG_PARAMETROS_GLOBALES_SERIE;
            // 5 bytes: 0x01 and the encoded length as 32-bit big-endian.
            trama_tx1.DataLength = 5;
            trama_tx1.Data[0] = 0x01;
            trama_tx1.Data[1] = (byte)((longitud_programacion_parametros_globales >> 24) & 0xFF);
            trama_tx1.Data[2] = (byte)((longitud_programacion_parametros_globales >> 16) & 0xFF);
            trama_tx1.Data[3] = (byte)((longitud_programacion_parametros_globales >> 8) & 0xFF);
            trama_tx1.Data[4] = (byte)(longitud_programacion_parametros_globales & 0xFF);
            EnviarTrama(trama_tx1);
            timerTimeout.Start();
        }

        /// <summary>
        /// Called from the receive switch on the MCU's 0x02 acceptance; it sends the whole encoded
        /// payload before returning.
        /// </summary>
        private void OnLongitudOKInicioProgramacionParametrosGlobales()
        {
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            mensajes_programacion_parametros_globales_transmitidos = 0;
            long_datos_programacion_parametros_globales_transmitidos = 0;
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.CONFIG_PARAMETROS_GLOBALES_SERIE;
            if ((longitud_programacion_parametros_globales + 1) <= 1000)
            {
                // Payloads of up to 999 bytes go out in this single frame.
                trama_tx1.DataLength = (int)(longitud_programacion_parametros_globales + 1);
            }
            else
            {
                trama_tx1.DataLength = 1000;
            }
            trama_tx1.Data[0] = 0x03;
            for (int i = 0; i < (trama_tx1.DataLength - 1); i++)
            {
                trama_tx1.Data[i + 1] = datos_programacion_parametros_globales_b.Bytes[(long_datos_programacion_parametros_globales_transmitidos + i)];
            }
            EnviarTrama(trama_tx1);
            long_datos_programacion_parametros_globales_transmitidos += (trama_tx1.DataLength - 1);
            mensajes_programacion_parametros_globales_transmitidos++;
            InformationUpdated?.Invoke(this, new InformationData("InfoDatosProgramacionParametrosGlobalesEnviando", string.Empty));
            ProgressValuesUpdated?.Invoke(this, new ProgressData(0, longitud_programacion_parametros_globales, long_datos_programacion_parametros_globales_transmitidos));
            OnTxFrameProgramacionParametrosGlobalesOK();
        }

        private void OnTxFrameProgramacionParametrosGlobalesOK()
        {
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            if (mensajes_programacion_parametros_globales_transmitidos < cant_mensajes_programacion_parametros_globales)
            {
                trama_tx1.RemoteNodeType = 1;
                trama_tx1.RemoteNodeNumber = 1;
                trama_tx1.Command = (int)COMANDOS.CONFIG_PARAMETROS_GLOBALES_SERIE;
                if ((mensajes_programacion_parametros_globales_transmitidos + 1) < cant_mensajes_programacion_parametros_globales)
                {
                    trama_tx1.DataLength = 1000;
                }
                else
                {
                    // The final frame carries the remainder plus one; for example 1500 bytes after
                    // 999 sent gives 502.
                    trama_tx1.DataLength = (longitud_programacion_parametros_globales - long_datos_programacion_parametros_globales_transmitidos + 1);
                }
                trama_tx1.Data[0] = 0x03;
                for (int i = 0; i < (trama_tx1.DataLength - 1); i++)
                {
                    trama_tx1.Data[i + 1] = datos_programacion_parametros_globales_b.Bytes[(long_datos_programacion_parametros_globales_transmitidos + i)];
                }
                EnviarTrama(trama_tx1);
                long_datos_programacion_parametros_globales_transmitidos += (trama_tx1.DataLength - 1);
                mensajes_programacion_parametros_globales_transmitidos++;
                InformationUpdated?.Invoke(this, new InformationData("InfoDatosProgramacionParametrosGlobalesEnviando", string.Empty));
                ProgressValuesUpdated?.Invoke(this, new ProgressData(0, longitud_programacion_parametros_globales, long_datos_programacion_parametros_globales_transmitidos));
                // Recursion stops once the counted frames are sent, and the else branch then sends
                // the end frame.
                OnTxFrameProgramacionParametrosGlobalesOK();
            }
            else
            {
                trama_tx1 = new DataFrame();
                trama_tx1.Data = new byte[1000];
                trama_tx1.RemoteNodeType = 1;
                trama_tx1.RemoteNodeNumber = 1;
                trama_tx1.Command = (int)COMANDOS.CONFIG_PARAMETROS_GLOBALES_SERIE;
                trama_tx1.DataLength = 2;
                trama_tx1.Data[0] = 0x04;
                trama_tx1.Data[1] = 0x01;
                // 0x04 0x01 ends the data; the MCU's matching 0x04 0x01 frees the link and raises
                // HeadendConfigurationProgrammingResponseReceived.
                EnviarTrama(trama_tx1);
                InformationUpdated?.Invoke(this, new InformationData("InfoDatosProgramacionParametrosGlobalesFin", string.Empty));
                ProgressValuesUpdated?.Invoke(this, new ProgressData(0, longitud_programacion_parametros_globales, longitud_programacion_parametros_globales));
            }
        }

        private void OnFinProgramacionParametrosGlobalesOK()
        {
        }

        /*------------------------------------------------------------------------------*/

        public void OnMemorizarParametrosGlobales()
        {
            // A single 0x01 frame; the MCU replies 0x02 while working and 0x03 0x01 when done.
            timerTimeout.Interval = TIMEOUT_MEMORIZACION_PARAMETROS_GLOBALES;
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.MEMORIZACION_PARAM_GLOBALES_SERIE;
            trama_tx1.DataLength = 1;
            trama_tx1.Data[0] = 0x01;
            if (EstadoComunicaciones == OpcionesEstadoComunicaciones.SINCRONIZANDO)
                Thread.Sleep(TIEMPO_ESPERA_SINCRONIZACION);
            ocuparComunicaciones();
            EnviarTrama(trama_tx1);
            timerTimeout.Start();
        }

        /// <summary>
        /// The same exchange as memorizing the global parameters, under the restore command.
        /// </summary>
        public void OnRestaurarConfiguracionParametrosGlobales()
        {
            timerTimeout.Interval = TIMEOUT_RESTAURACION_PARAMETROS_GLOBALES;
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.RESTAURACION_PARAM_GLOBALES_SERIE;
            trama_tx1.DataLength = 1;
            trama_tx1.Data[0] = 0x01;
            if (EstadoComunicaciones == OpcionesEstadoComunicaciones.SINCRONIZANDO)
                Thread.Sleep(TIEMPO_ESPERA_SINCRONIZACION);
            ocuparComunicaciones();
            EnviarTrama(trama_tx1);
            timerTimeout.Start();
        }

        /*------------------------------------------------------------------------------*/

        public void OnRefrescarVisionCabecera()
        {
            // The refresh has no progress frames: the MCU's 0x03 reply frees the link and raises
            // RefreshFinished.
            timerTimeout.Interval = TIMEOUT_REFRESCO;
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.REFRESCAR_VISION_CABECERA_SERIE;
            trama_tx1.DataLength = 1;
            trama_tx1.Data[0] = 0x01;
            if (EstadoComunicaciones == OpcionesEstadoComunicaciones.SINCRONIZANDO)
                Thread.Sleep(TIEMPO_ESPERA_SINCRONIZACION);
            ocuparComunicaciones();
            EnviarTrama(trama_tx1);
            timerTimeout.Start();
        }

        /*------------------------------------------------------------------------------*/

        public void OnReadLogInfo()
        {
            timerTimeout.Interval = TIMEOUT_LEER_LOGS;
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            // Length and text are cleared here because the length reply resets only the received
            // count, and data frames append to datos_logs.
            longitud_logs = 0;
            datos_logs.Length = 0;
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.READ_LOG_INFO_SERIE;
            trama_tx1.DataLength = 1;
            trama_tx1.Data[0] = 0x01;
            if (EstadoComunicaciones == OpcionesEstadoComunicaciones.SINCRONIZANDO)
                Thread.Sleep(TIEMPO_ESPERA_SINCRONIZACION);
            ocuparComunicaciones();
            EnviarTrama(trama_tx1);
            timerTimeout.Start();
        }

        /// <summary>
        /// 0x02 asks for the log data after the length announcement.
        /// </summary>
        public void OnLongitudOKIniciarLecturaLogs()
        {
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.READ_LOG_INFO_SERIE;
            trama_tx1.DataLength = 1;
            trama_tx1.Data[0] = 0x02;
            EnviarTrama(trama_tx1);
        }

        /// <summary>
        /// 0x04 0x01 acknowledges the end of the logs; LogsReceived follows.
        /// </summary>
        public void OnFinLecturaLogsOK()
        {
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.READ_LOG_INFO_SERIE;
            trama_tx1.DataLength = 2;
            trama_tx1.Data[0] = 0x04;
            trama_tx1.Data[1] = 0x01;
            EnviarTrama(trama_tx1);
        }

        /*------------------------------------------------------------------------------*/

        public void OnEraseLogInfo()
        {
            // The log text is cleared too, so Datos_Logs is empty after an erase.
            timerTimeout.Interval = TIMEOUT_BORRAR_LOGS;
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            longitud_logs = 0;
            datos_logs.Length = 0;
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.ERASE_LOG_INFO_SERIE;
            trama_tx1.DataLength = 1;
            trama_tx1.Data[0] = 0x01;
            if (EstadoComunicaciones == OpcionesEstadoComunicaciones.SINCRONIZANDO)
                Thread.Sleep(TIEMPO_ESPERA_SINCRONIZACION);
            ocuparComunicaciones();
            EnviarTrama(trama_tx1);
            timerTimeout.Start();
        }

        /*------------------------------------------------------------------------------*/

        public void OnReadAlarmInfo()
        {
            timerTimeout.Interval = TIMEOUT_LEER_ALARMAS;
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            // Cleared here for the same reason as the logs: the length reply does not empty
            // datos_alarmas.
            longitud_alarmas = 0;
            datos_alarmas.Length = 0;
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.READ_ALARM_INFO_SERIE;
            trama_tx1.DataLength = 1;
            trama_tx1.Data[0] = 0x01;
            if (EstadoComunicaciones == OpcionesEstadoComunicaciones.SINCRONIZANDO)
                Thread.Sleep(TIEMPO_ESPERA_SINCRONIZACION);
            ocuparComunicaciones();
            EnviarTrama(trama_tx1);
            timerTimeout.Start();
        }

        /// <summary>
        /// 0x02 asks for the alarm data after the length announcement; the data frames are decoded
        /// as ASCII.
        /// </summary>
        public void OnLongitudOKIniciarLecturaAlarmas()
        {
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.READ_ALARM_INFO_SERIE;
            trama_tx1.DataLength = 1;
            trama_tx1.Data[0] = 0x02;
            EnviarTrama(trama_tx1);
        }

        /// <summary>
        /// 0x04 0x01 acknowledges the end of the alarms; AlarmsReceived follows.
        /// </summary>
        public void OnFinLecturaAlarmasOK()
        {
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.READ_ALARM_INFO_SERIE;
            trama_tx1.DataLength = 2;
            trama_tx1.Data[0] = 0x04;
            trama_tx1.Data[1] = 0x01;
            EnviarTrama(trama_tx1);
        }

        /*------------------------------------------------------------------------------*/

        public void OnEraseAlarmInfo()
        {
            timerTimeout.Interval = TIMEOUT_BORRAR_ALARMAS;
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            longitud_alarmas = 0;
            datos_alarmas.Length = 0;
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.ERASE_ALARM_INFO_SERIE;
            trama_tx1.DataLength = 1;
            trama_tx1.Data[0] = 0x01;
            if (EstadoComunicaciones == OpcionesEstadoComunicaciones.SINCRONIZANDO)
                Thread.Sleep(TIEMPO_ESPERA_SINCRONIZACION);
            ocuparComunicaciones();
            EnviarTrama(trama_tx1);
            timerTimeout.Start();
        }

        /*------------------------------------------------------------------------------*/

        public void OnCreateNITTable(Constants.TablasNIT tipoTabla)
        {
            timerTimeout.Interval = TIMEOUT_GENERAR_TABLA_NIT;
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            longitud_alarmas = 0;
            datos_alarmas.Length = 0;
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.GENERAR_TABLA_NIT_SERIE;
            trama_tx1.DataLength = 2;
            trama_tx1.Data[0] = 0x01;
            // DVB_T is sent as 0x01 and any other table type as 0x02.
            if (tipoTabla == Constants.TablasNIT.DVB_T)
                trama_tx1.Data[1] = 0x01;
            else
                trama_tx1.Data[1] = 0x02;
            if (EstadoComunicaciones == OpcionesEstadoComunicaciones.SINCRONIZANDO)
                Thread.Sleep(TIEMPO_ESPERA_SINCRONIZACION);
            ocuparComunicaciones();
            EnviarTrama(trama_tx1);
            timerTimeout.Start();
        }

        /*------------------------------------------------------------------------------*/

        public void OnChequearStandardAnalogico()
        {
            timerTimeout.Interval = TIMEOUT_CHEQUEO_STANDARD_ANALOGICO;
            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            longitud_alarmas = 0;
            datos_alarmas.Length = 0;
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.CHEQUEAR_STANDARD_ANALOGICO_SERIE;
            trama_tx1.DataLength = 1;
            trama_tx1.Data[0] = 0x01;
            if (EstadoComunicaciones == OpcionesEstadoComunicaciones.SINCRONIZANDO)
                Thread.Sleep(TIEMPO_ESPERA_SINCRONIZACION);
            ocuparComunicaciones();
            EnviarTrama(trama_tx1);
            timerTimeout.Start();
        }

        #region Reset del módulo

        /// <summary>
        /// resetearMCU chooses the whole-MCU reset path handled in the receive switch.
        /// </summary>
        public void Reset(byte bastidor, byte posicion, bool resetearMCU)
        {
            // Reset gets the longest default limit between MCU frames, 60000 ms.
            timerTimeout.Interval = TIMEOUT_RESET;
            this.resetearMCU = resetearMCU;
            // The busy and restarting counts restart at 1 for this reset.
            numMensajesBusy = 0;
            numMensajesReseteando = 0;

            DataFrame trama_tx1 = new DataFrame();
            trama_tx1.Data = new byte[1000];
            longitud_alarmas = 0;
            datos_alarmas.Length = 0;
            trama_tx1.RemoteNodeType = 1;
            trama_tx1.RemoteNodeNumber = 1;
            trama_tx1.Command = (int)COMANDOS.RESET_MODULO_SERIE;
            // 3 bytes: 0x01, rack and position.
            trama_tx1.DataLength = 3;
            trama_tx1.Data[0] = 0x01;
            trama_tx1.Data[1] = bastidor;
            trama_tx1.Data[2] = posicion;
            if (EstadoComunicaciones == OpcionesEstadoComunicaciones.SINCRONIZANDO)
                Thread.Sleep(TIEMPO_ESPERA_SINCRONIZACION);
            ocuparComunicaciones();
            EnviarTrama(trama_tx1);
            timerTimeout.Start();
        }

        #endregion
    }
}
