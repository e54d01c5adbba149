/*
 * Tests the QuanoLix library directly in the test's own domain, without starting the program. One
 * test runs AsyncTcpClient against a loopback TcpListener. It checks that a frame written in two
 * pieces is raised whole through DataFrameArrived, and that a tagged AT reply is raised as text
 * through CommandoATRecibidoEvent. The others build module texts with CR line ends and pass them
 * through ModuleBase.Parse. They check the type taken from the module name, a parameter written
 * back through SetProgramValues and ToXmlComplete and parsed again, and an address without a dot.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using CabeceraClases;
using QuanoLix;
using QuanoLix.Classes;
using QuanoLix.Sections;
using Xunit;

namespace VisualizadorCabecera.Tests
{
    public class QuanoLixTests
    {
        [Fact]
        public async Task AsyncTcpClientReassemblesASplitFrameAndDeliversAnAtReply()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint when
            // the client connects, so no fixed port is needed.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                AsyncTcpClient cliente = new AsyncTcpClient();
                DataFrame trama = null;
                string respuestaAT = null;
                // The events may be raised away from the test thread, so the test waits on these
                // flags for up to 5 s before it reads the captured values.
                ManualResetEventSlim tramaRecibida = new ManualResetEventSlim(), atRecibido = new ManualResetEventSlim();
                cliente.DataFrameArrived += (s, t) => { trama = t; tramaRecibida.Set(); };
                cliente.CommandoATRecibidoEvent += (s, t) => { respuestaAT = t; atRecibido.Set(); };

                // Accept starts before Connect so that the server side of the connection is ready
                // to write on as soon as the client connects.
                Task<TcpClient> aceptar = listener.AcceptTcpClientAsync();
                await cliente.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
                NetworkStream servidor = (await aceptar).GetStream();

                byte[] bytes = new DataFrame(DataFrame.NodeTypes.Mcu, DataFrame.NodeTypes.Pc, (byte)COMANDOS.PRESENTACION_SERIE, 3, new byte[] { 0x04, 0x01, 0x07 }).ToByteArray();
                // The first 8 bytes go out, then the rest after a pause. The client must keep the
                // partial frame and raise DataFrameArrived only once the whole frame has arrived,
                // with its command and three data bytes intact.
                servidor.Write(bytes, 0, 8);
                Thread.Sleep(100);
                servidor.Write(bytes, 8, bytes.Length - 8);
                Assert.True(tramaRecibida.Wait(5000));
                Assert.Equal((byte)COMANDOS.PRESENTACION_SERIE, trama.Command);
                Assert.Equal(new byte[] { 0x04, 0x01, 0x07 }, new[] { trama.Data[0], trama.Data[1], trama.Data[2] });

                // An AT reply with CR LF line ends inside MTXTUNNELR tags. The test only requires
                // that the text delivered contains the digit string.
                byte[] at = Encoding.ASCII.GetBytes("<MTXTUNNELR>AT+CGSN\r\n356938035643809\r\n\r\nOK\r\n</MTXTUNNELR>");
                servidor.Write(at, 0, at.Length);
                Assert.True(atRecibido.Wait(5000));
                Assert.Contains("356938035643809", respuestaAT);
                cliente.Dispose();
            }
            finally
            {
                listener.Stop();
            }
        }

        private static ModuleBase Modulo(string direccion, string nombre)
        {
            // A minimal module with one CFG section 0 holding address, frame, position, no UCF
            // keys, the module name and the HW and FW lines, then </s> and </m>. Lines are
            // separated by a single CR. For example, Modulo("1.4", "XYZ 9000") gives position 4.
            string texto = "<s>\r0\rCFG\rADDRESS: " + direccion + "\rFRAME: 1\rPOSICION: 4\rUCF KEYS: NO\r" + nombre + "\rHW 1.0\rFW 1.0\r</s>\r</m>\r";
            return ModuleBase.Parse(new ByteStreamReader(new MemoryStream(Encoding.UTF8.GetBytes(texto))), true);
        }

        [Fact]
        public void UnknownModuleNameGivesUnknownTypeAndTheUnknownModel()
        {
            ModuleBase modulo = Modulo("1.4", "XYZ 9000");

            // The name matches no model, so the type is Unknown, yet POSICION is still parsed and
            // EquipoVirtual falls back to Equipo_Desconocido.
            Assert.Equal(ModuleTypes.Unknown, modulo.Cfg.ModuleType);
            Assert.Equal(4, modulo.Cfg.PositionNumber);
            Assert.IsType<Equipo_Desconocido>(EquipoVirtual.ObtenerEquipoVirtual(modulo));
        }

        [Fact]
        public void TheSecondInputFrequencyOfATwinModuleIsSentAndSavedAsTheParameterItIsReadFrom()
        {
            // A CIF-TWIN 8000 with section 17 RF INPUT holding parameter 7, an IO float whose
            // first value line is 474.000.
            string texto = "<s>\r0\rCFG\rADDRESS: 1.4\rFRAME: 1\rPOSICION: 4\rUCF KEYS: NO\rCIF-TWIN 8000\rHW 1.0\rFW 1.0\r</s>\r"
                + "<s>\r17\rRF INPUT\r<p>\r7\rIN FREQ2(MHz)\rIO\r<f>\r474.000\r45.000\r862.000\r0.250\r</f>\r</p>\r</s>\r</m>\r";
            S17RfInput entrada = S17RfInput.Parse(ModuleBase.Parse(new ByteStreamReader(new MemoryStream(Encoding.UTF8.GetBytes(texto))), true));
            Assert.Equal(474f, entrada.InFreqMhz2);

            entrada.SetProgramValues(ModuleTypes.CifTwin8000, new S17RfInput { InFreqMhz2 = 482f });
            // The XML carries parameter 7 with its name and 482.000 but no IO access line.
            Assert.Contains("<p>\r7\rIN FREQ2(MHz)\r<f>\r482.000\r", entrada.ToXml(ModuleTypes.CifTwin8000));
            // The saved text keeps everything before section 17, swaps in ToXmlComplete's output
            // and closes with </m>. Parsing it again must give 482, so the value is written under
            // the same parameter number it was read from.
            string guardado = texto.Substring(0, texto.IndexOf("<s>\r17")) + entrada.ToXmlComplete(ModuleTypes.CifTwin8000) + "</m>\r";
            Assert.Equal(482f, S17RfInput.Parse(ModuleBase.Parse(new ByteStreamReader(new MemoryStream(Encoding.UTF8.GetBytes(guardado))), true)).InFreqMhz2);
        }

        [Fact]
        public void AddressWithoutDotMakesParseReturnNull()
        {
            // "14" has no dot between frame and position, so Parse returns null instead of a
            // module.
            Assert.Null(Modulo("14", "TTT 8000"));
        }
    }
}
