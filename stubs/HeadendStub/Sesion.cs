// Stand-in for the real headend MCU, its 3G modem and the cloud relay (not part of the program).
// One TCP connection: answers the frames of shared/notes/protocol.md from the headend state and
// what the program sends, and the modem's AT commands; on the cloud port it first checks the user
// name and the IMEI. Frames go out one write each, 20 ms apart; bulk text in chunks of 999 bytes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using QuanoLix;

namespace HeadendStub
{
    public class Sesion
    {
        private readonly Servidor srv;
        private readonly AsyncTcpClient socket = new AsyncTcpClient();
        private readonly bool cloud;
        private Usuario usuario;
        private bool imeiAceptado;

        // Text announced with [01,len32] and sent when the program asks for it.
        private byte[] pendiente = new byte[0];
        // Data received in [03] frames (programming, global write, firmware).
        private readonly List<byte> entrada = new List<byte>();
        private Bloque modulo;
        private List<byte[]> fwModulos;
        private int fwSiguiente;
        private string fwVersion;

        public Sesion(Servidor srv, TcpClient cliente, bool cloud)
        {
            this.srv = srv;
            this.cloud = cloud;
            socket.DataFrameArrived += (s, trama) =>
            {
                try
                {
                    lock (srv)
                        Procesar(trama);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("HeadendStub: " + ex);
                }
            };
            socket.CommandoATRecibidoEvent += (s, texto) =>
            {
                lock (srv)
                    ComandoAT(texto);
            };
            if (cloud)
                socket.SetCipher();
            socket.Connect(cliente);
        }

        private void Enviar(COMANDOS comando, params byte[] datos)
        {
            Thread.Sleep(20);
            socket.Send(new DataFrame(DataFrame.NodeTypes.Mcu, DataFrame.NodeTypes.Pc, (byte)comando, datos.Length, datos));
        }

        private static byte[] Len32(byte sub, int n, params byte[] mas)
        {
            return new byte[] { sub, (byte)(n >> 24), (byte)(n >> 16), (byte)(n >> 8), (byte)n }.Concat(mas).ToArray();
        }

        /// <summary>Announces a text: [01,len32].</summary>
        private void Anunciar(COMANDOS comando, byte[] texto)
        {
            pendiente = texto;
            Enviar(comando, Len32(0x01, texto.Length));
        }

        /// <summary>Sends the announced text in [sub,data] frames of up to 999 bytes, then [fin,01].</summary>
        private void EnviarPendiente(COMANDOS comando, byte sub, byte fin)
        {
            for (int i = 0; i < pendiente.Length; i += 999)
                Enviar(comando, new[] { sub }.Concat(pendiente.Skip(i).Take(999)).ToArray());
            Enviar(comando, fin, 0x01);
        }

        private byte[] Utf8(string texto)
        {
            return Encoding.UTF8.GetBytes(texto);
        }

        private void Procesar(DataFrame trama)
        {
            byte[] d = trama.Data.Take(trama.DataLength).Concat(new byte[9]).ToArray();
            COMANDOS comando = (COMANDOS)trama.Command;

            if (cloud && !imeiAceptado)
            {
                if (comando == COMANDOS.START_CLOUD_CONNECTION_CLOUD)
                    Cloud(d, trama.DataLength);
                return;
            }

            switch (comando)
            {
                case COMANDOS.CONEXION_SERIE:
                    if (d[0] == 0x01)
                        Enviar(comando, 0x02);
                    else if (d[0] == 0x04)
                        Enviar(comando, 0x05);
                    else if (d[0] == 0x06)
                        Enviar(comando, 0x07, 0x03);
                    break;

                case COMANDOS.PRESENTACION_SERIE:
                    if (d[0] == 0x01)
                        Anunciar(comando, Utf8(srv.Cabecera.Escribir(n => true) + string.Concat(srv.Modulos.Select(m => m.Escribir(n => n <= 3 || n == 11 || n == 23)))));
                    else if (d[0] == 0x02)
                        EnviarPendiente(comando, 0x03, 0x04);
                    break;

                case COMANDOS.LECTURA_PARAMETROS_SERIE:
                    if (d[0] == 0x01)
                    {
                        modulo = srv.Modulo(d[1], d[2]);
                        int secciones = (d[3] << 24) | (d[4] << 16) | (d[5] << 8) | d[6];
                        if (modulo == null)
                            Enviar(comando, 0x05, 0x02, (byte)Constants.ERROR_LECTURA.ERROR_LECTURA_MODULE_NOT_PRESENT);
                        else
                            Anunciar(comando, Utf8(modulo.Escribir(n => n < 32 && (secciones & (1 << n)) != 0)));
                    }
                    else if (d[0] == 0x03)
                        EnviarPendiente(comando, 0x04, 0x05);
                    break;

                case COMANDOS.PROGRAMACION_PARAMETROS_SERIE:
                    if (d[0] == 0x01)
                    {
                        modulo = srv.Modulo(d[1], d[2]);
                        entrada.Clear();
                        if (modulo == null)
                            Enviar(comando, 0x04, 0x02, (byte)Constants.ERROR_PROGRAM.ERROR_PROGRAM_MODULE_NOT_PRESENT);
                        else
                            Enviar(comando, 0x02);
                    }
                    else if (d[0] == 0x03)
                        entrada.AddRange(d.Skip(1).Take(trama.DataLength - 1));
                    else if (d[0] == 0x04 && modulo != null)
                    {
                        // The reply carries COMSTAT and every section the program touched, with the new values.
                        List<int> tocadas = new List<int> { 1 };
                        foreach (Bloque recibido in Bloque.Leer(Encoding.UTF8.GetString(entrada.ToArray())))
                            tocadas.AddRange(modulo.Aplicar(recibido));
                        srv.Log(modulo.Direccion + ";" + modulo.Nombre + ";PROGRAMACION S" + string.Join(",S", tocadas.Skip(1)));
                        Enviar(comando, 0x04, 0x01);
                        Enviar(comando, 0x05);
                        Enviar(comando, 0x08, 0x01);
                        pendiente = Utf8(modulo.Escribir(n => tocadas.Contains(n)));
                        Enviar(comando, Len32(0x09, pendiente.Length));
                    }
                    else if (d[0] == 0x0A)
                        EnviarPendiente(comando, 0x0B, 0x0C);
                    break;

                case COMANDOS.MEMORIZACION_CONFIGURACION_SERIE:
                case COMANDOS.RESTAURACION_CONFIGURACION_SERIE:
                    if (d[0] == 0x01)
                    {
                        modulo = srv.Modulo(d[1], d[2]);
                        if (modulo == null)
                            Enviar(comando, 0x06, 0x02, (byte)Constants.ERROR_MEM.ERROR_MEM_MODULE_NOT_PRESENT);
                        else
                            Enviar(comando, 0x02);
                    }
                    else if (d[0] == 0x03 && modulo != null)
                    {
                        if (comando == COMANDOS.MEMORIZACION_CONFIGURACION_SERIE)
                            srv.Memorizados[modulo.Direccion] = modulo.Clonar();
                        else
                            modulo.Secciones = srv.Memorizados[modulo.Direccion].Clonar().Secciones;
                        srv.Log(modulo.Direccion + ";" + modulo.Nombre + ";" + (comando == COMANDOS.MEMORIZACION_CONFIGURACION_SERIE ? "MEMORIZACION" : "RESTAURACION"));
                        Enviar(comando, 0x04);
                        Enviar(comando, 0x06, 0x01);
                    }
                    break;

                case COMANDOS.LECTURA_PARAMETROS_GLOBALES_SERIE:
                    if (d[0] == 0x01)
                    {
                        int secciones = (d[1] << 24) | (d[2] << 16) | (d[3] << 8) | d[4];
                        Anunciar(comando, Utf8(srv.Cabecera.Escribir(n => n < 32 && (secciones & (1 << n)) != 0)));
                    }
                    else if (d[0] == 0x02)
                        EnviarPendiente(comando, 0x03, 0x04);
                    break;

                case COMANDOS.CONFIG_PARAMETROS_GLOBALES_SERIE:
                    if (d[0] == 0x01)
                    {
                        entrada.Clear();
                        Enviar(comando, 0x02);
                    }
                    else if (d[0] == 0x03)
                        entrada.AddRange(d.Skip(1).Take(trama.DataLength - 1));
                    else if (d[0] == 0x04)
                    {
                        foreach (Bloque recibido in Bloque.Leer(Encoding.GetEncoding("iso-8859-9").GetString(entrada.ToArray())))
                            srv.Cabecera.Aplicar(recibido);
                        srv.Log(";CABECERA;PARAMETROS GLOBALES");
                        Enviar(comando, 0x04, 0x01);
                    }
                    break;

                case COMANDOS.MEMORIZACION_PARAM_GLOBALES_SERIE:
                case COMANDOS.RESTAURACION_PARAM_GLOBALES_SERIE:
                    if (d[0] == 0x01)
                    {
                        if (comando == COMANDOS.MEMORIZACION_PARAM_GLOBALES_SERIE)
                            srv.CabeceraMemorizada = srv.Cabecera.Clonar();
                        else
                            srv.Cabecera = srv.CabeceraMemorizada.Clonar();
                        Enviar(comando, 0x02);
                        Enviar(comando, 0x03, 0x01);
                    }
                    break;

                case COMANDOS.REFRESCAR_VISION_CABECERA_SERIE:
                    if (d[0] == 0x01)
                        Enviar(comando, 0x03);
                    break;

                case COMANDOS.RESET_MODULO_SERIE:
                    if (d[0] == 0x01)
                    {
                        modulo = srv.Modulo(d[1], d[2]);
                        if (modulo == null)
                        {
                            Enviar(comando, 0x05, 0x02, 0x02);
                            break;
                        }
                        srv.Log(modulo.Direccion + ";" + modulo.Nombre + ";RESET");
                        Enviar(comando, 0x02);
                        // Resetting the MCU itself ends with the acknowledgement.
                        if (!modulo.Nombre.StartsWith("MCU"))
                        {
                            Enviar(comando, 0x04);
                            // A module takes a moment to restart (the program's wait window shows meanwhile).
                            Thread.Sleep(1000);
                            Enviar(comando, 0x05, 0x01);
                        }
                    }
                    break;

                case COMANDOS.READ_LOG_INFO_SERIE:
                case COMANDOS.READ_ALARM_INFO_SERIE:
                    if (d[0] == 0x01)
                    {
                        // Logs travel as UTF-8, alarms as ASCII.
                        if (comando == COMANDOS.READ_LOG_INFO_SERIE)
                            Anunciar(comando, Utf8(string.Join("\r\n", srv.Logs)));
                        else
                            Anunciar(comando, Encoding.ASCII.GetBytes(string.Join("\r\n", srv.Alarmas)));
                    }
                    else if (d[0] == 0x02)
                        EnviarPendiente(comando, 0x03, 0x04);
                    break;

                case COMANDOS.ERASE_LOG_INFO_SERIE:
                case COMANDOS.ERASE_ALARM_INFO_SERIE:
                    if (d[0] == 0x01)
                    {
                        (comando == COMANDOS.ERASE_LOG_INFO_SERIE ? srv.Logs : srv.Alarmas).Clear();
                        Enviar(comando, 0x02);
                        Enviar(comando, 0x03, 0x01);
                    }
                    break;

                case COMANDOS.GENERAR_TABLA_NIT_SERIE:
                    if (d[0] == 0x01)
                    {
                        // Output modules (those with OUTPUT SERVICES) give their data; the table
                        // version of the headend (DVB-T section 3, DVB-C section 4) goes up by one.
                        List<Bloque> salidas = srv.Modulos.Where(m => m.Seccion(21) != null).ToList();
                        Enviar(comando, 0x02);
                        foreach (Bloque m in salidas)
                        {
                            Enviar(comando, 0x03, Bastidor(m), Posicion(m));
                            Enviar(comando, 0x04, Bastidor(m), Posicion(m));
                        }
                        Parametro version = srv.Cabecera.Seccion(d[1] == 0x01 ? 3 : 4)?.Parametro(4);
                        if (version != null)
                            version.Lineas[version.Resto + 1] = (int.Parse(version.Lineas[version.Resto + 1]) + 1).ToString();
                        Enviar(comando, 0x05);
                        Enviar(comando, 0x06);
                        foreach (Bloque m in salidas)
                        {
                            Enviar(comando, 0x07, Bastidor(m), Posicion(m));
                            Enviar(comando, 0x08, Bastidor(m), Posicion(m));
                        }
                        Enviar(comando, 0x09, 0x01);
                    }
                    break;

                case COMANDOS.CHEQUEAR_STANDARD_ANALOGICO_SERIE:
                    if (d[0] == 0x01)
                    {
                        // Analogue modules (those with STANDARD, section 10) take the headend's standard.
                        Parametro estandar = srv.Cabecera.Seccion(2)?.Parametro(2);
                        Enviar(comando, 0x02);
                        foreach (Bloque m in srv.Modulos.Where(m => m.Seccion(10) != null))
                        {
                            Enviar(comando, 0x03);
                            Parametro p = m.Seccion(10).Parametro(1);
                            if (p != null && estandar != null)
                                p.Lineas[p.Resto + 1] = estandar.Lineas[estandar.Resto + 1];
                            Enviar(comando, 0x04);
                        }
                        Enviar(comando, 0x05, 0x01);
                    }
                    break;

                case COMANDOS.UPDATE_SERIE:
                    Firmware(comando, d, trama.DataLength);
                    break;
            }
        }

        private static byte Bastidor(Bloque m)
        {
            return byte.Parse(m.Direccion.Split('.')[0]);
        }

        private static byte Posicion(Bloque m)
        {
            return byte.Parse(m.Direccion.Split('.')[1]);
        }

        /// <summary>
        /// f[01,n,(F,P)×n,type,verMain,verMinor16,len32,00] → f[02]; f[03,data]×N, f[04,01] → per
        /// module f[05], f[06] progress, f[07], f[08,F,P,01] (the program echoes it) → f[09,01].
        /// Address 224.0 is the MCU's UCF (Update UCF of the MCU's status tab).
        /// </summary>
        private void Firmware(COMANDOS comando, byte[] d, int longitud)
        {
            if (d[0] == 0x01)
            {
                int n = d[1];
                fwModulos = Enumerable.Range(0, n).Select(i => new[] { d[2 + 2 * i], d[3 + 2 * i] }).ToList();
                fwVersion = "FW " + d[2 * n + 3] + "." + ((d[2 * n + 4] << 8) | d[2 * n + 5]);
                fwSiguiente = 0;
                entrada.Clear();
                Enviar(comando, 0x02);
            }
            else if (d[0] == 0x03 && fwModulos != null)
                entrada.AddRange(d.Skip(1).Take(longitud - 1));
            else if (d[0] == 0x04 && fwModulos != null)
            {
                Enviar(comando, 0x04, 0x01);
                SiguienteModuloFirmware(comando);
            }
            else if (d[0] == 0x08 && fwModulos != null)
                SiguienteModuloFirmware(comando);
            else if (d[0] == 0x0A)
            {
                fwModulos = null;
                Enviar(comando, 0x0B);
            }
        }

        private void SiguienteModuloFirmware(COMANDOS comando)
        {
            if (fwSiguiente == fwModulos.Count)
            {
                fwModulos = null;
                Enviar(comando, 0x09, 0x01);
                return;
            }
            byte[] fp = fwModulos[fwSiguiente++];
            Bloque m = srv.Modulo(fp[0], fp[1]);
            // 224.0 (Constants.UCF_FRAME, UCF_ADDRESS) is no slot of a frame: it names the MCU's own UCF.
            bool ucf = fp[0] == Constants.UCF_FRAME && fp[1] == Constants.UCF_ADDRESS;
            if (ucf)
                m = srv.Modulos.FirstOrDefault(x => x.Nombre != null && x.Nombre.StartsWith("MCU"));
            if (m == null)
            {
                // No echo follows an error: go on with the next module.
                Enviar(comando, 0x08, fp[0], fp[1], 0x02);
                SiguienteModuloFirmware(comando);
                return;
            }
            int total = entrada.Count;
            Enviar(comando, 0x05, fp[0], fp[1]);
            Enviar(comando, Len32(0x06, 0, (byte)(total >> 24), (byte)(total >> 16), (byte)(total >> 8), (byte)total));
            Enviar(comando, Len32(0x06, total, (byte)(total >> 24), (byte)(total >> 16), (byte)(total >> 8), (byte)total));
            Enviar(comando, 0x07);
            // The new version replaces the first firmware line of section 0 (the line after HW); a UCF leaves
            // the MCU's firmware as it is.
            List<string> cfg = m.Seccion(0).Lineas;
            int hw = cfg.FindIndex(l => l.StartsWith("HW"));
            if (hw >= 0 && hw + 1 < cfg.Count && !ucf)
                cfg[hw + 1] = fwVersion;
            srv.Log(m.Direccion + ";" + m.Nombre + ";" + (ucf ? "UCF " : "UPDATE ") + fwVersion + " (" + total + " bytes)");
            Enviar(comando, 0x08, fp[0], fp[1], 0x01);
        }

        /// <summary>
        /// Cloud relay: [01,user] (under the default key; afterwards the link is keyed by that
        /// user's password hash) → [02] or [05,reason]; [03,IMEI] → [04] or [05,reason].
        /// </summary>
        private void Cloud(byte[] d, int longitud)
        {
            string texto = Encoding.UTF8.GetString(d, 1, longitud - 1);
            if (d[0] == 0x01)
            {
                usuario = srv.Cuentas.Users.FirstOrDefault(u => u.UserName == texto);
                if (usuario == null)
                {
                    // The program already listens under its own hash, which the relay does not know.
                    EnviarCloud(0x05, (byte)Constants.RAZON_NO_SE_PUEDE_CONECTAR.USUARIO_DESCONOCIDO);
                    return;
                }
                socket.SetCipher(usuario.PasswordHash);
                // The program takes the user's key only after it has sent the name
                // (SerialManager.SendUserNameToCloud): a remote relay's answer comes later than that.
                Thread.Sleep(1000);
                EnviarCloud(0x02);
            }
            else if (d[0] == 0x03 && usuario != null)
            {
                if (usuario.Installations.Any(i => i.MtxImei == texto))
                {
                    imeiAceptado = true;
                    EnviarCloud(0x04);
                }
                else
                    EnviarCloud(0x05, (byte)Constants.RAZON_NO_SE_PUEDE_CONECTAR.INALCANZABLE);
            }
        }

        private void EnviarCloud(params byte[] datos)
        {
            Thread.Sleep(20);
            socket.Send(new DataFrame(DataFrame.NodeTypes.Cloud, DataFrame.NodeTypes.Pc, (byte)COMANDOS.START_CLOUD_CONNECTION_CLOUD, datos.Length, datos));
        }

        /// <summary>
        /// Modem: AT+CGSN (IMEI), AT^MTXTUNNEL=GETPARAM,NAME / SETPARAM,NAME,value / REBOOT, with the
        /// reply shapes SerialManager.ProcesarComandoAT reads.
        /// </summary>
        private void ComandoAT(string texto)
        {
            string cmd = texto.Replace(SerialManager.MtxTunnelROpenTag, "").Replace(SerialManager.MtxTunnelRCloseTag, "");
            string[] partes = cmd.Split(',');
            string respuesta;
            if (cmd == SerialManager.ParamNameImei)
                respuesta = cmd + "\r\n" + srv.Modem[SerialManager.ParamNameImei] + "\r\n\r\nOK\r\n";
            else if (cmd == SerialManager.RebootCommand)
                respuesta = cmd + "\r\nOK\r\n";
            else if (partes[0] == "AT^MTXTUNNEL=GETPARAM" && partes.Length == 2 && srv.Modem.ContainsKey(partes[1]))
                respuesta = cmd + "\r\n" + srv.Modem[partes[1]] + "\r\nOK\r\n";
            else if (partes[0] == "AT^MTXTUNNEL=SETPARAM" && partes.Length >= 3 && srv.Modem.ContainsKey(partes[1]))
            {
                srv.Modem[partes[1]] = cmd.Substring(partes[0].Length + partes[1].Length + 2);
                respuesta = cmd + "\r\nOK\r\n";
            }
            else
                respuesta = cmd + "\r\nERROR\r\n";
            Thread.Sleep(20);
            socket.SendATCommand(SerialManager.MtxTunnelROpenTag + respuesta + SerialManager.MtxTunnelRCloseTag);
        }
    }
}
