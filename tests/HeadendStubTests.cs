/*
 * Drives SerialManager directly, with no windows, over its Remote link to HeadendStub running
 * in-process. Conectar opens the link and waits for the active state. Each test then issues
 * requests such as presentation, module read and programming, memorize and restore, global
 * parameters, or cloud sign-in, blocking on the matching event through Esperar. Replies are taken
 * from SerialManager's data properties and parsed with the program's own parsers, so each
 * assertion checks both the stub's answer and its parsing. Tests that write a value read it back
 * to prove the stub kept it. Each test disposes its SerialManager before the stub stops.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using CabeceraClases;
using QuanoLix;
using QuanoLix.Classes;
using Xunit;

namespace VisualizadorCabecera.Tests
{
    /// <summary>
    /// 003's SerialManager driven as FormPrincipal drives it, against the headend stand-in
    /// (stubs/HeadendStub) started in-process on 127.0.0.1 with the ports SerialManager uses.
    /// </summary>
    public class HeadendStubTests
    {
        /// <summary>
        /// The flags are ORed into one value so a single read request fetches all these module
        /// sections.
        /// </summary>
        private const Constants.Sections SeccionesTtt = Constants.Sections.Cfg | Constants.Sections.ComStat | Constants.Sections.ModStatus
            | Constants.Sections.ModSettings | Constants.Sections.Extended | Constants.Sections.UiStatus | Constants.Sections.RfOutput
            | Constants.Sections.DvbtOutput | Constants.Sections.DvbtInput | Constants.Sections.OutputServices | Constants.Sections.PsiEdit;
        /// <summary>
        /// The headend sections that LeerGlobales requests in one read.
        /// </summary>
        private const Constants.HeadendSections SeccionesCabecera = Constants.HeadendSections.DATOS | Constants.HeadendSections.STANDARD_ANALOGICO
            | Constants.HeadendSections.TABLAS_NIT_DVB_T | Constants.HeadendSections.TABLAS_NIT_DVB_C | Constants.HeadendSections.EQOL | Constants.HeadendSections.ALARMAS;

        private static IDisposable IniciarStub()
        {
            // Each test starts its own stub on the same fixed ports and releases them when its
            // using block ends.
            return HeadendStub.Program.Iniciar(20014, 50100, AppDomain.CurrentDomain.BaseDirectory);
        }

        private static void Esperar(Action<Action> suscribir, Action accion)
        {
            // A fresh event per call, so a signal from an earlier request cannot satisfy this
            // wait.
            ManualResetEventSlim hecho = new ManualResetEventSlim();
            // The handler is subscribed before the action runs, so a reply raised immediately is
            // not missed.
            suscribir(() => hecho.Set());
            accion();
            // Wait returns false after 15 s without the event, and the assertion then fails the
            // test.
            Assert.True(hecho.Wait(15000));
        }

        private static async Task<SerialManager> Conectar()
        {
            // Only the remote address is set; the other settings come from a default
            // TimeoutConfiguration.
            SerialManager sm = new SerialManager(new TimeoutConfiguration()) { IPRemota = "127.0.0.1" };
            ManualResetEventSlim conectado = new ManualResetEventSlim();
            // Only the change to the activated state signals; other status changes are ignored.
            sm.ConnectionStatusChanged += () => { if (sm.EstadoConexion == ESTADOCONEXION.ESTADO_CONEXION_ACTIVADA) conectado.Set(); };
            // A true result alone is not taken as connected; the status event must also arrive
            // within 15 s.
            Assert.True(await sm.Conectar(SerialManager.TiposConexion.Remota));
            Assert.True(conectado.Wait(15000));
            return sm;
        }

        /// <summary>A module read as 001 takes it: first line skipped, then Parse with section 0.</summary>
        private static Equipo_TTT_8000 LeerTtt(SerialManager sm)
        {
            // Frame 1, position 3 is the TTT listed as 1.3 in the presentation.
            Esperar(h => sm.ModuleParametersReceived += h, () => sm.OnReadParameters(1, 3, SeccionesTtt, 2));
            using (ByteStreamReader reader = new ByteStreamReader(new MemoryStream(sm.Datos_Parametro_b)))
            {
                reader.ReadLine();
                // The module is cast to the Ttt8000 type only after the type assertion confirms
                // it.
                ModuleBase modulo = ModuleBase.Parse(reader, true);
                Assert.Equal(ModuleTypes.Ttt8000, modulo.Cfg.ModuleType);
                // The parsed module is turned into its equipment object, whose rfOutput and other
                // members the tests read and change.
                return (Equipo_TTT_8000)EquipoVirtual.ObtenerEquipoVirtual(modulo);
            }
        }

        private static void Programar(SerialManager sm, Equipo_TTT_8000 ttt, float frecuencia)
        {
            // Only the frequency changes; ToXmlBytes sends every other value exactly as it was
            // read.
            ttt.rfOutput.OutFreqMhz = frecuencia;
            Esperar(h => sm.ModuleParametersProgrammingResponseReceived += h, () => sm.OnProgramParam(1, 3, ttt.ToXmlBytes()));
        }

        private static HeadendConfiguration LeerGlobales(SerialManager sm)
        {
            Esperar(h => sm.HeadendConfigurationReceived += h, () => sm.OnReadParametersGlobales(SeccionesCabecera, 2));
            // The global data is held as a string, so it is encoded as UTF-8 to feed the same byte
            // reader that module reads use.
            using (ByteStreamReader reader = new ByteStreamReader(new MemoryStream(Encoding.UTF8.GetBytes(sm.Datos_Parametros_Globales))))
            {
                reader.ReadLine();
                HeadendConfiguration configuracion = HeadendConfiguration.Parse(reader);
                // The parameters are processed before the caller reads Datos.
                configuracion.ProcesarParametros();
                return configuracion;
            }
        }

        [Fact]
        public async Task LanConnectAndPresentationGiveTheModulesWithFrameAndPosition()
        {
            using (IniciarStub())
            {
                SerialManager sm = await Conectar();
                Esperar(h => sm.PresentationReceived += h, sm.Presentar);

                Cabecera cabecera = new Cabecera();
                // The presentation bytes are loaded whole into a Cabecera, which builds the module
                // list and the headend configuration.
                cabecera.LoadData(new ByteStreamReader(new MemoryStream(sm.Datos_Presentacion_b)));
                // InstallationName is read only after this processing step.
                cabecera.ConfiguracionCabecera.ProcesarParametros();

                Assert.Equal("EDIFICIO SOL", cabecera.ConfiguracionCabecera.Datos.InstallationName);
                // Modules appear in presentation order with their frame.position address: 1.1,
                // 1.3, 1.5, then 2.2.
                Assert.Equal(new[] { "MCU 8000 1.1", "TTT 8000 1.3", "SM 8000 1.5", "SCT 8000 2.2" },
                    cabecera.ListaEquipos.ConvertAll(m => m.Cfg.ModuleName + " " + m.Cfg.FrameNumber + "." + m.Cfg.PositionNumber));
                // Looks up by frame 2, position 2 and must find the SCT listed last above.
                Assert.Equal(ModuleTypes.Sct8000, cabecera.ObtenerEquipo(2, 2).Cfg.ModuleType);
                sm.Dispose();
            }
        }

        [Fact]
        public async Task ModuleReadThenProgrammedValueIsReadBackChanged()
        {
            using (IniciarStub())
            {
                SerialManager sm = await Conectar();
                Equipo_TTT_8000 ttt = LeerTtt(sm);
                // 474 MHz is the stub's starting value, which the programming below moves to 482.
                Assert.Equal(474f, ttt.rfOutput.OutFreqMhz);
                Assert.Equal(862f, ttt.rfOutput.OutFreqMhzMax);
                Assert.NotNull(ttt.dvbTInput);
                Assert.NotNull(ttt.outputServices_s23);

                Programar(sm, ttt, 482f);
                using (ByteStreamReader reader = new ByteStreamReader(new MemoryStream(sm.Datos_Respuesta_Programacion_b)))
                {
                    // The programming reply is parsed from its first byte, with false where
                    // LeerTtt passes true.
                    ModuleBase respuesta = ModuleBase.Parse(reader, false);
                    Assert.Equal("OK", QuanoLix.Sections.S01ComStat.Parse(respuesta).StatString);
                    // The reply already carries the new frequency, before any read-back.
                    Assert.Equal(482f, QuanoLix.Sections.S11RfOutput.Parse(respuesta).OutFreqMhz);
                }

                // A separate read confirms the stub stored 482, beyond merely echoing it in the
                // reply.
                Assert.Equal(482f, LeerTtt(sm).rfOutput.OutFreqMhz);
                sm.Dispose();
            }
        }

        [Fact]
        public async Task RestoreAfterMemorizePutsTheMemorizedValuesBack()
        {
            using (IniciarStub())
            {
                SerialManager sm = await Conectar();
                // Memorizing happens while the frequency is still 474, so the restore below brings
                // back 474, not the programmed 490.
                Esperar(h => sm.ModuleMemorizeFinished += h, () => sm.OnMemorizarConfiguracion(1, 3));
                Programar(sm, LeerTtt(sm), 490f);
                Assert.Equal(490f, LeerTtt(sm).rfOutput.OutFreqMhz);

                Esperar(h => sm.ModuleRecoveryFinished += h, () => sm.OnRestaurarConfiguracion(1, 3));
                // Trace: memorize at 474, program 490, read 490, restore, read 474.
                Assert.Equal(474f, LeerTtt(sm).rfOutput.OutFreqMhz);
                sm.Dispose();
            }
        }

        [Fact]
        public async Task GlobalParametersWrittenAreReadBack()
        {
            using (IniciarStub())
            {
                SerialManager sm = await Conectar();
                HeadendConfiguration configuracion = LeerGlobales(sm);
                Assert.Equal("EDIFICIO SOL", configuracion.Datos.InstallationName);

                configuracion.Datos.InstallationName = "EDIFICIO LUNA";
                // The whole configuration is written back with only the installation name changed.
                Esperar(h => sm.HeadendConfigurationProgrammingResponseReceived += h, () => sm.OnProgramParametrosGlobales(configuracion.ToXmlComplete()));

                // A fresh read, not the edited object, supplies the name that is asserted.
                Assert.Equal("EDIFICIO LUNA", LeerGlobales(sm).Datos.InstallationName);
                sm.Dispose();
            }
        }

        [Fact]
        public async Task CloudRefusesAnImeiItDoesNotKnow()
        {
            using (IniciarStub())
            {
                // Only the cloud address is set; this link is opened with ConectarAlCloud instead
                // of Conectar.
                SerialManager sm = new SerialManager(new TimeoutConfiguration()) { IPCloud = "127.0.0.1" };
                Assert.True(await sm.ConectarAlCloud());
                // accounts.json: user demo, password hash = hex SHA-256 of "demo".
                Esperar(h => sm.UserNameAcceptedByCloud += h, () => sm.SendUserNameToCloud("demo", "2a97516c354b68848cdbd8f54a226a0a55b21ed138e207ad6c5cbb9c00aa5aea"));

                Constants.RAZON_NO_SE_PUEDE_CONECTAR? razon = null;
                // The handler stores the reason before signalling, so razon is set once Esperar
                // returns. The user name must already be accepted for the IMEI to be judged.
                Esperar(h => sm.CantConnectToCloud += (s, r) => { razon = r; h(); }, () => sm.SendImeiToCloud("000000000000000"));
                // An IMEI missing from the accounts gives INALCANZABLE.
                Assert.Equal(Constants.RAZON_NO_SE_PUEDE_CONECTAR.INALCANZABLE, razon);
                sm.Dispose();
            }
        }
    }
}
