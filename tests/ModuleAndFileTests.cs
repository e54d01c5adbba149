/*
 * End-to-end xUnit tests that run the program's FormPrincipal through a Driver against a
 * HeadendStub.Servidor. They cover module memorize, restore, refresh, monitoring and reset;
 * installation memorize and restore; installation and module files with copy, paste and import;
 * frame logging, about and exit; and the LCN and SID checks. Each test starts a stub, opens a
 * ProgramHost and connects until the tree lists the expected modules. It then clicks items,
 * answers dialogs through OnForm and waits on two sides: the UI (status text, open forms, enabled
 * menus) and the stub's log. Private controls are reached by field name through Driver.Field. Each
 * step waits for the previous operation's final message or for Driver.LinkFree before starting the
 * next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CabeceraUserControls;
using Xunit;

namespace VisualizadorCabecera.Tests
{
    /// <summary>
    /// Module actions, installation memorize/restore, files, copy/paste/import, checks, trace,
    /// about and exit, run in the program against the headend stand-in on 127.0.0.1.
    /// </summary>
    public class ModuleAndFileTests
    {
        /// <summary>
        /// Starts the stub on the given data folder, or on the test's base directory when none is
        /// given; every test holds it in a using block, so the server is disposed when the test
        /// ends.
        /// </summary>
        private static HeadendStub.Servidor IniciarStub(string carpeta = null)
        {
            // The two numeric arguments are fixed here and shared by every test, so the tests rely
            // on xUnit not running them at the same time against separate stubs.
            return HeadendStub.Program.Iniciar(20014, 50100, carpeta ?? AppDomain.CurrentDomain.BaseDirectory);
        }

        /// <summary>The stand-in's data with a second TTT 8000 at 2.4 (a copy of the one at 1.3), for paste.</summary>
        private static string CarpetaConDosTTT()
        {
            // The stub's own data files are read from the base directory and left unchanged there;
            // only the temporary copy is edited.
            string origen = AppDomain.CurrentDomain.BaseDirectory;
            // Same temporary folder that Fichero uses, so the edited data and the test's output
            // files sit side by side.
            string carpeta = Path.Combine(Path.GetTempPath(), "ModuleAndFileTests");
            Directory.CreateDirectory(carpeta);
            // modem.txt and accounts.json are copied as they are, overwriting copies left by an
            // earlier run.
            foreach (string f in new[] { "modem.txt", "accounts.json" })
                File.Copy(Path.Combine(origen, f), Path.Combine(carpeta, f), true);
            // Line ends are turned into plain \n so that the searches below, written with \n,
            // match whatever line ends the file has.
            string texto = File.ReadAllText(Path.Combine(origen, "headend.txt")).Replace("\r\n", "\n");
            // The block of module 1.3 is found by its opening lines; if this text is absent,
            // IndexOf gives -1 and the next IndexOf, started at -1, throws, so the test fails
            // before any connection.
            int inicio = texto.IndexOf("<m>\n<s>\n0\nCFG\nADDRESS: 1.3\n");
            // Adding 5, the length of "</m>\n", makes the block end just after its closing tag.
            int fin = texto.IndexOf("</m>\n", inicio) + 5;
            // Each Replace acts on every occurrence inside the copied block only, so the copy
            // becomes frame 2, position 4 and address 2.4 while the original 1.3 block stays in
            // texto.
            string ttt = texto.Substring(inicio, fin - inicio).Replace("ADDRESS: 1.3", "ADDRESS: 2.4").Replace("FRAME: 1\n", "FRAME: 2\n").Replace("POSICION: 3\n", "POSICION: 4\n");
            // The copy is appended after all the other modules, so the stub now lists five modules
            // and ModulesCopyPasteSaveAndImport connects expecting 5.
            File.WriteAllText(Path.Combine(carpeta, "headend.txt"), texto + ttt);
            return carpeta;
        }

        /// <summary>
        /// Gives a path in the shared temp folder and deletes any file left there, so File.Exists
        /// waits later see only this run's output; File.Delete does not throw when the file is
        /// absent.
        /// </summary>
        private static string Fichero(string nombre)
        {
            string ruta = Path.Combine(Path.GetTempPath(), "ModuleAndFileTests", nombre);
            Directory.CreateDirectory(Path.GetDirectoryName(ruta));
            File.Delete(ruta);
            return ruta;
        }

        /// <summary>
        /// The tree is the private field ucTreeView1, read through Driver.Field and cast.
        /// </summary>
        private static TreeView Arbol(FormPrincipal m) => (TreeView)Driver.Field(m, "ucTreeView1");

        private static IEnumerable<TreeNode> NodosEquipo(FormPrincipal m)
        {
            // Module nodes are the third level of the tree: the roots, their children, then their
            // children's children. Only that depth is flattened, so the installation root and the
            // middle level are never returned.
            return Arbol(m).Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).SelectMany(n => n.Nodes.Cast<TreeNode>());
        }

        /// <summary>
        /// The expected count is 4 with the stub's default data and 5 with the folder from
        /// CarpetaConDosTTT.
        /// </summary>
        private static int NumeroDeEquipos(FormPrincipal m) => NodosEquipo(m).Count();

        private static IEnumerable<Control> Controles(Control c)
        {
            // Pre-order walk: each child, then all of its descendants. Helpers use it to find
            // ucRFOutput, ucStatus and TabControl however deeply they are nested.
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Controles(x)));
        }

        /// <summary>
        /// The detail panel is the private field ucEquipo1; its EquipoVirtual carries the shown
        /// module's cfg.
        /// </summary>
        private static ucEquipo Equipo(FormPrincipal m) => (ucEquipo)Driver.Field(m, "ucEquipo1");

        /// <summary>Selects the module node whose text starts with "frame.position", as a click on the tree does.</summary>
        private static bool Seleccionar(FormPrincipal m, string direccion)
        {
            // Matches by prefix, taking the first hit in tree order; First throws
            // InvalidOperationException when no module node starts with that text.
            Arbol(m).SelectedNode = NodosEquipo(m).First(n => n.Text.StartsWith(direccion));
            // Returns true so that it can be passed to Run, which needs a value, and chained with
            // && as in the MCU step.
            return true;
        }

        private static bool SeleccionarInstalacion(FormPrincipal m)
        {
            // Nodes[0] is the top node, the one the import-installation menu item needs to be
            // selected.
            Arbol(m).SelectedNode = Arbol(m).Nodes[0];
            return true;
        }

        /// <summary>True once ucEquipo1 shows the module at frame.position with its section tabs.</summary>
        private static bool Mostrando(FormPrincipal m, byte bastidor, byte posicion)
        {
            // Equipo(m) may be null while the form is still building, so that case is checked
            // first.
            ucEquipo e = Equipo(m);
            // Frame and position must both match, and some TabControl must have more than one tab,
            // so the check waits for the section tabs to be built, not only for the panel. The MCU
            // has the status tab only, so its steps check cfg.Position and the ucStatus count
            // instead.
            return e != null && e.Visible && e.EquipoVirtual != null && e.EquipoVirtual.cfg.Frame == bastidor && e.EquipoVirtual.cfg.Position == posicion
                && Controles(e).OfType<TabControl>().Any(t => t.TabCount > 1);
        }

        /// <summary>A text of the program's resources in its current culture.</summary>
        private static string Texto(string clave) => new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", typeof(FormPrincipal).Assembly).GetString(clave, Application.CurrentCulture);

        /// <summary>A text of the program's resources, read from the test's side.</summary>
        private static string Texto0(string clave) => new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", typeof(FormPrincipal).Assembly).GetString(clave, new System.Globalization.CultureInfo("es-ES"));

        /// <summary>
        /// Status bar text, compared with Texto in the program's current culture; dialog texts are
        /// compared with Texto0, which is fixed to es-ES.
        /// </summary>
        private static string Estado(FormPrincipal m) => ((ToolStripItem)Driver.Field(m, "toolStripStatusLabelMensaje")).Text;

        /// <summary>Empties the status bar's message, so that a later wait sees the next operation's own.</summary>
        private static bool BorrarEstado(FormPrincipal m)
        {
            ((ToolStripItem)Driver.Field(m, "toolStripStatusLabelMensaje")).Text = "";
            // Returns true so that it can be chained with && inside one Run call.
            return true;
        }

        /// <summary>
        /// Compares type names, so any open instance of that form counts.
        /// </summary>
        private static bool Abierto(string tipo) => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == tipo);

        /// <summary>
        /// Reports whether the toolbar button or menu item is enabled.
        /// </summary>
        private static bool Menu(FormPrincipal m, string campo) => ((ToolStripItem)Driver.Field(m, campo)).Enabled;

        /// <summary>Mono's MessageBox: its text.</summary>
        private static string Mensaje(Form f) => (string)Driver.Field(f, "msgbox_text");

        /// <summary>Mono's MessageBox: answers with that result, as its buttons' click handlers do.</summary>
        private static bool Responder(Form f, DialogResult r)
        {
            // Setting DialogResult on a modally shown form closes it in Windows Forms, which ends
            // the message box as its button would.
            f.DialogResult = r;
            return true;
        }

        /// <summary>
        /// The text is read before answering, because the box closes once DialogResult is set.
        /// </summary>
        private static string Contestar(Form f, DialogResult r)
        {
            string texto = Mensaje(f);
            Responder(f, r);
            return texto;
        }

        /// <summary>
        /// Answers OK and returns the box's text, so callers can assert which message appeared.
        /// </summary>
        private static string Aceptar(Form f) => Contestar(f, DialogResult.OK);

        /// <summary>
        /// Without an equipos value, 4 modules are expected: the stub's default data.
        /// </summary>
        private static void Conectar(ProgramHost p, int equipos = 4)
        {
            // Clicking Conectar starts reading the headend; the tree fills in as modules arrive.
            p.Driver.Click("tsbtConectar");
            // Waits up to 30 seconds, longer than the 20 used elsewhere, for the tree to reach the
            // expected number of module nodes.
            Driver.WaitUntil(() => p.Driver.Run(m => NumeroDeEquipos(m)) == equipos, 30000, "the tree did not list the modules");
        }

        /// <summary>True once the stand-in's log records the operation on the module at that address.</summary>
        private static int Hechos(HeadendStub.Servidor stub, string direccion, string operacion)
        {
            // Counts log lines rather than testing for one. A line counts when one of its
            // ';'-separated fields equals the address exactly and the operation text appears
            // anywhere, so "PROGRAMACION" also counts lines with "PROGRAMACION S11". The count is
            // read under lock(stub), the same lock the tests take when changing stub data.
            lock (stub)
                return stub.Logs.Count(l => l.Split(';').Contains(direccion) && l.Contains(operacion));
        }

        private static void Esperar(Func<bool> condicion, string que)
        {
            // Polls from the test thread with a 20-second limit; used for conditions on the stub's
            // log or the file system, which need no UI thread.
            Driver.WaitUntil(condicion, 20000, que);
        }

        /// <summary>
        /// Single throws unless exactly one ucRFOutput is shown. NumericUpDown.Value throws
        /// ArgumentOutOfRangeException outside its Minimum and Maximum, so 85.5 and 86 must lie
        /// within them.
        /// </summary>
        private static bool NivelDeSalida(FormPrincipal m, decimal nivel)
        {
            ((NumericUpDown)Driver.Field(Controles(Equipo(m)).OfType<ucRFOutput>().Single(), "outLevelDbuvNumericUpDown")).Value = nivel;
            // Returns true so the call can go through Run.
            return true;
        }

        /// <summary>Shows the status tab (section 9), moves the pointer over the hidden reset button and clicks it, as the user does.</summary>
        private static bool Resetear(FormPrincipal m)
        {
            // Single throws unless exactly one status tab is present; this holds for both the TTT
            // and the MCU.
            ucStatus estado = Controles(Equipo(m)).OfType<ucStatus>().Single();
            ((TabControl)estado.Parent.Parent).SelectedTab = (TabPage)estado.Parent;
            // The move is delivered before the click, through Driver.Call on OnMouseMove at a
            // fixed point.
            Driver.Call(estado, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 540, 480, 0));
            // The click goes to the private resetButton through PerformClick. Callers use Post,
            // since the reset opens a waiting form.
            Driver.PerformClick(Driver.Field(estado, "resetButton"));
            // Returns true so the call can be posted and chained like the other helpers.
            return true;
        }

        /// <summary>
        /// The selected node's ImageIndex shows the module's LED; the monitoring test only checks
        /// that it changes.
        /// </summary>
        private static int ImagenDelNodo(FormPrincipal m) => Arbol(m).SelectedNode.ImageIndex;

        /// <summary>Temperature and BER as the status tab (section 9) shows them.</summary>
        private static string TemperaturaYBer(FormPrincipal m)
        {
            // Single throws unless the shown module has exactly one status tab.
            ucStatus estado = Controles(Equipo(m)).OfType<ucStatus>().Single();
            // Joined with one space, as in "41 1.0E-7": temperature 41 and BER 1.0E-7 from the
            // stub's default data.
            return estado.Temperature + " " + estado.Ber;
        }

        /// <summary>
        /// Drives the module's own buttons and checks the stub's log after each one.
        /// </summary>
        [Fact]
        public void ModuleButtonsMemorizeRestoreRefreshMonitorAndReset()
        {
            // Default stub data: four modules, with the TTT at 1.3 and the MCU at 1.1.
            using (HeadendStub.Servidor stub = IniciarStub())
            using (ProgramHost p = new ProgramHost())
            {
                // The four default modules must all be in the tree before a node can be selected.
                Conectar(p);
                // Selecting 1.3 reads that module and builds its tabs.
                p.Driver.Run(m => Seleccionar(m, "1.3"));
                // Waits until the panel shows frame 1, position 3 with its section tabs.
                p.Driver.WaitFor(m => Mostrando(m, 1, 3), 20000, "TTT was not shown");
                // Values as read before monitoring changes them.
                Assert.Equal("41 1.0E-7", p.Driver.Run(m => TemperaturaYBer(m)));

                // Memorizar / Restaurar of the module
                p.Driver.Post(m => Driver.PerformClick(Driver.Field(Equipo(m), "memorizeButton")));
                // The click is posted, and completion is seen in two steps: first the stub logs
                // MEMORIZACION for 1.3, then the status bar shows the final memorize message.
                Esperar(() => Hechos(stub, "1.3", "MEMORIZACION") == 1, "memorize did not reach the headend");
                p.Driver.WaitFor(m => Estado(m) == Texto("Principal_Info_MemorizacionFinal"), 20000, "memorize did not finish");
                // Posted like memorize; it runs once the memorize has finished.
                p.Driver.Post(m => Driver.PerformClick(Driver.Field(Equipo(m), "recoverButton")));
                // Exactly one RESTAURACION for 1.3 confirms the restore reached the headend once.
                Esperar(() => Hechos(stub, "1.3", "RESTAURACION") == 1, "restore did not reach the headend");
                // Restore ends by reading the module back, so the final read message and the panel
                // must both be present.
                p.Driver.WaitFor(m => Estado(m) == Texto("Principal_Info_LecturaFinal") && Mostrando(m, 1, 3), 20000, "restore did not read the module back");

                // Refrescar of the module
                p.Driver.Run(m => BorrarEstado(m));
                // The status was cleared first because restore already left the final read
                // message; otherwise the next wait would pass at once.
                p.Driver.Post(m => Driver.PerformClick(Driver.Field(Equipo(m), "refreshButton")));
                // Refresh is done only once the same final read message reappears with the module
                // shown.
                p.Driver.WaitFor(m => Estado(m) == Texto("Principal_Info_LecturaFinal") && Mostrando(m, 1, 3), 20000, "refresh did not read the module");

                // Monitoring: the status is read again and again; the LED of the tree and the status tab follow the module's
                int led = p.Driver.Run(m => ImagenDelNodo(m));
                // Turning on monitoring on the status tab starts the repeated status reads.
                p.Driver.Run(m => { Controles(Equipo(m)).OfType<ucStatus>().Single().EnableMonitoring = true; return true; });
                // The stub's data is changed under its lock, the same lock Hechos reads under.
                lock (stub)
                {
                    // Section 2, parameter 1 of module 1.3; the value sits on the line after index
                    // Resto.
                    HeadendStub.Parametro leds = stub.Modulo(1, 3).Seccion(2).Parametro(1);
                    // A new LED value, so the next status read should give a different node image.
                    leds.Lineas[leds.Resto + 1] = "2";
                    // Section 9, parameter 11 holds the temperature the status tab shows.
                    HeadendStub.Parametro temperatura = stub.Modulo(1, 3).Seccion(9).Parametro(11);
                    // 43 replaces 41, so the expected status text becomes "43 1.0E-7" with the BER
                    // unchanged.
                    temperatura.Lineas[temperatura.Resto + 1] = "43";
                }
                // Only a change from the image read before is checked, not a particular index.
                Driver.WaitUntil(() => p.Driver.Run(m => ImagenDelNodo(m)) != led, 20000, "monitoring did not follow the module's LED");
                // Confirms the status tab took the new temperature from a later read.
                p.Driver.WaitFor(m => TemperaturaYBer(m) == "43 1.0E-7", 20000, "monitoring did not update the status tab");
                // Status cleared and monitoring disabled in one UI call, so the next wait sees
                // only the read that stopping starts.
                p.Driver.Run(m => { BorrarEstado(m); Controles(Equipo(m)).OfType<ucStatus>().Single().EnableMonitoring = false; return true; });
                // Stopping reads the module again: the reset waits for that read to end.
                p.Driver.WaitFor(m => !(bool)Driver.Field(m, "monitorizacionEquipoActiva") && !(bool)Driver.Field(m, "pendienteRecibirUIStatus") && Mostrando(m, 1, 3) && Estado(m) == Texto("Principal_Info_LecturaFinal")
                    && Driver.LinkFree, 20000, "monitoring did not stop");

                // Reset of a module: waiting message, then the module is read again
                p.Driver.Run(m => BorrarEstado(m));
                // Posted because the reset opens a waiting form that would hold a synchronous
                // call.
                p.Driver.Post(m => Resetear(m));
                // Only checks that FormEnvioDatos appears; it is not answered here.
                p.Driver.OnForm("FormEnvioDatos", f => true);
                // Exactly one RESET logged for 1.3.
                Esperar(() => Hechos(stub, "1.3", "RESET") == 1, "reset did not reach the headend");
                // The reset is over when the waiting form has closed, the module has been read
                // again and the link is free.
                p.Driver.WaitFor(m => !Abierto("FormEnvioDatos") && Estado(m) == Texto("Principal_Info_LecturaFinal") && Driver.LinkFree, 20000, "reset did not end with a read");

                // Reset of the MCU: FormEsperaReseteo while it restarts
                p.Driver.Run(m => BorrarEstado(m) && Seleccionar(m, "1.1"));
                // The MCU 8000 has the status tab only
                p.Driver.WaitFor(m => Estado(m) == Texto("Principal_Info_LecturaFinal") && Equipo(m).EquipoVirtual?.cfg.Position == 1 && Controles(Equipo(m)).OfType<ucStatus>().Count() == 1, 20000, "MCU was not shown");
                // Same helper on the MCU, whose only tab is the status tab.
                p.Driver.Post(m => Resetear(m));
                // The stub's log is checked first, then the restart wait form.
                Esperar(() => Hechos(stub, "1.1", "RESET") == 1, "the MCU reset did not reach the headend");
                // FormEsperaReseteo must appear after the MCU reset; it closes by itself.
                p.Driver.OnForm("FormEsperaReseteo", f => true);
                // Passes once neither the restart wait nor the send form is open.
                p.Driver.WaitFor(m => !Abierto("FormEsperaReseteo") && !Abierto("FormEnvioDatos"), 20000, "the wait after the MCU reset did not end");
            }
        }

        /// <summary>
        /// The installation buttons start off and turn on only after a module has been programmed.
        /// </summary>
        [Fact]
        public void InstallationMemorizeAndRestoreFromTheToolbar()
        {
            // Default stub data; the log shows which modules were memorized or restored.
            using (HeadendStub.Servidor stub = IniciarStub())
            using (ProgramHost p = new ProgramHost())
            {
                // Connects expecting the four default modules.
                Conectar(p);
                // The TTT at 1.3 is the module that gets programmed.
                p.Driver.Run(m => Seleccionar(m, "1.3"));
                // Its RF output tab must exist before the level can be set.
                p.Driver.WaitFor(m => Mostrando(m, 1, 3), 20000, "TTT was not shown");
                // Programming the module (an RF output level) makes it count as programmed
                Assert.False(p.Driver.Run(m => Menu(m, "tsbtMemorizarInstalacion")));
                // Set before pressing Program, so the module has a change to send.
                p.Driver.Run(m => NivelDeSalida(m, 85.5m));
                // Posted like the module buttons in the first test.
                p.Driver.Post(m => Driver.PerformClick(Driver.Field(Equipo(m), "programButton")));
                // The RF output change is logged as "PROGRAMACION S11" for 1.3.
                Esperar(() => Hechos(stub, "1.3", "PROGRAMACION S11") == 1, "the programming did not reach the headend");
                // Both installation buttons turn on once a module counts as programmed.
                p.Driver.WaitFor(m => Menu(m, "tsbtMemorizarInstalacion") && Menu(m, "tsbtRestaurarInstalacion"), 20000, "the programmed module did not enable the installation buttons");

                // Memorizar instalación (toolbar)
                p.Driver.Click("tsbtMemorizarInstalacion");
                // The installation memorize memorizes 1.3, the programmed module.
                Esperar(() => Hechos(stub, "1.3", "MEMORIZACION") == 1, "the installation memorize did not memorize the module");
                // OnForm is polled until the progress form's Accept button is enabled, which marks
                // the end of the run.
                Driver.WaitUntil(() => p.Driver.OnForm("FormMemorizarRecuperarInstalacion", f => ((Button)Driver.Field(f, "btAceptar")).Enabled), 20000, "the installation memorize did not end");
                // "1 / 1": the counter shows one module handled.
                Assert.Equal("1 / 1", p.Driver.OnForm("FormMemorizarRecuperarInstalacion", f => ((Label)Driver.Field(f, "lbContador")).Text));
                // Accept closes the progress form.
                p.Driver.OnForm("FormMemorizarRecuperarInstalacion", f => { ((Button)Driver.Field(f, "btAceptar")).PerformClick(); return true; });
                // After memorizing, the memorize button turns off again.
                p.Driver.WaitFor(m => !Abierto("FormMemorizarRecuperarInstalacion") && !Menu(m, "tsbtMemorizarInstalacion"), 20000, "memorized, the installation buttons stayed on");

                // Restaurar instalación (toolbar)
                p.Driver.WaitFor(m => Mostrando(m, 1, 3), 20000, "the module was not shown after the memorize");
                // 86 differs from the 85.5 already sent, so the module is programmed again and
                // counts as changed.
                p.Driver.Run(m => NivelDeSalida(m, 86m));
                p.Driver.Post(m => Driver.PerformClick(Driver.Field(Equipo(m), "programButton")));
                // The log count goes to 2, since the first programming is still in it.
                Esperar(() => Hechos(stub, "1.3", "PROGRAMACION S11") == 2, "the second programming did not reach the headend");
                // Restaurar turns on again after the new programming.
                p.Driver.WaitFor(m => Menu(m, "tsbtRestaurarInstalacion"), 20000, "the programming did not enable Restaurar");
                p.Driver.Click("tsbtRestaurarInstalacion");
                // The restore acts on 1.3, the programmed module.
                Esperar(() => Hechos(stub, "1.3", "RESTAURACION") == 1, "the installation restore did not restore the module");
                // Same end signal as memorize: Accept becomes enabled.
                Driver.WaitUntil(() => p.Driver.OnForm("FormMemorizarRecuperarInstalacion", f => ((Button)Driver.Field(f, "btAceptar")).Enabled), 20000, "the installation restore did not end");
                // Accept closes the progress form.
                p.Driver.OnForm("FormMemorizarRecuperarInstalacion", f => { ((Button)Driver.Field(f, "btAceptar")).PerformClick(); return true; });
            }
        }

        /// <summary>
        /// Covers saving, importing, opening and closing installation files.
        /// </summary>
        [Fact]
        public void InstallationFilesSaveOpenBrowseAndClose()
        {
            // All three paths are cleared first, so each existence check sees only this run's
            // files.
            string basica = Fichero("basica.scm"), completa = Fichero("completa.scm"), otro = Fichero("otro.scm");
            // A file with non-installation text, used at the end to check the open error.
            File.WriteAllText(otro, "no es una instalación\r");
            // The stub is not kept in a variable because this test never reads its log.
            using (IniciarStub())
            using (ProgramHost p = new ProgramHost())
            {
                // Connects expecting four modules.
                Conectar(p);
                // Saving the basic installation asks for a path in the file chooser.
                p.Driver.Click("guardarInstalaciónBásicaToolStripMenuItem");
                p.Driver.ChooseFile(basica);
                // Waits for a non-empty file, since it may exist before its contents are written.
                Esperar(() => File.Exists(basica) && new FileInfo(basica).Length > 0, "the basic installation was not saved");

                // Imported (installation node), the basic file is programmed back: its modules carry only the RF output
                p.Driver.Post(m => SeleccionarInstalacion(m));
                // The import item is enabled only once the installation node is selected.
                p.Driver.WaitFor(m => Menu(m, "importarInstalaciónToolStripMenuItem"), 20000, "the installation node was not selected");
                p.Driver.Click("importarInstalaciónToolStripMenuItem");
                p.Driver.ChooseFile(basica);
                // Import asks for confirmation first; its text is compared in es-ES and answered
                // OK.
                Assert.Equal(Texto0("Principal_PreguntaImportarInstalacion"), p.Driver.OnForm("MessageBoxForm", f => Aceptar(f)));
                // The programming window's Close button turns on when the sequence ends; allowed
                // 30 seconds.
                Driver.WaitUntil(() => p.Driver.OnForm("FormProgramacionInstalacion", f => ((Button)Driver.Field(f, "btCerrar")).Enabled), 30000, "the basic installation was not programmed");
                // The log box must contain the end-of-sequence text.
                Assert.Contains(Texto("InfoSecuenciaProgramacionesFin"), p.Driver.OnForm("FormProgramacionInstalacion", f => ((TextBox)Driver.Field(f, "tbInfo")).Text));
                // Close is clicked on the window itself.
                p.Driver.OnForm("FormProgramacionInstalacion", f => { ((Button)Driver.Field(f, "btCerrar")).PerformClick(); return true; });
                // The next step starts only once the window is gone and the link is free.
                p.Driver.WaitFor(m => !Abierto("FormProgramacionInstalacion") && Driver.LinkFree, 20000, "the programming window did not close");

                // A file that can't be read (held by another program) is reported, not thrown
                using (new FileStream(basica, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    // FileShare.None keeps the file opened exclusively, so the program's read of
                    // it fails.
                    p.Driver.Click("importarInstalaciónToolStripMenuItem");
                    p.Driver.ChooseFile(basica);
                    // The failure comes as a message box, and the stream is disposed after it,
                    // freeing the file for the later open.
                    Assert.Equal(Texto0("Principal_FicheroIncorrecto"), p.Driver.OnForm("MessageBoxForm", f => Aceptar(f)));
                }

                // Saving the complete installation first reads every module's parameters.
                p.Driver.Click("guardarInstalaciónCompletaToolStripMenuItem");
                p.Driver.ChooseFile(completa);
                // The read-all form's Close button turns on when every module has been read;
                // allowed 30 seconds.
                Driver.WaitUntil(() => p.Driver.OnForm("FormLecturaParametrosTodosLosEquipos", f => ((Button)Driver.Field(f, "btCerrar")).Enabled), 30000, "the modules were not all read");
                p.Driver.OnForm("FormLecturaParametrosTodosLosEquipos", f => { ((Button)Driver.Field(f, "btCerrar")).PerformClick(); return true; });
                // The file is written after that form closes.
                Esperar(() => File.Exists(completa), "the complete installation was not saved");
                // The complete file holds the module at 2.2 as well.
                Assert.Contains("ADDRESS: 2.2", File.ReadAllText(completa));

                // Desconectar asks first, because the installation was modified.
                p.Driver.Click("tsbtDesconectar");
                // Answering No skips saving.
                Assert.Equal(Texto0("Principal_InstalacionModificada"), p.Driver.OnForm("MessageBoxForm", f => Contestar(f, DialogResult.No)));
                // Once disconnected, the tree is empty and Abrir instalación is enabled.
                p.Driver.WaitFor(m => Arbol(m).Nodes.Count == 0 && Menu(m, "abrirInstalaciónToolStripMenuItem"), 30000, "Desconectar did not clear the tree and offer Abrir");

                // Open the complete installation offline and browse a module
                p.Driver.Click("abrirInstalaciónToolStripMenuItem");
                // The complete file is opened with no connection.
                p.Driver.ChooseFile(completa);
                // All four modules of the file appear in the tree.
                p.Driver.WaitFor(m => NumeroDeEquipos(m) == 4, 20000, "the saved installation was not opened");
                p.Driver.Run(m => Seleccionar(m, "1.3"));
                // The module's tabs are built from the file's data.
                p.Driver.WaitFor(m => Mostrando(m, 1, 3), 20000, "the module of the file was not shown");
                // The program reports it is working offline.
                Assert.True(p.Driver.Run(m => (bool)Driver.Field(m, "workingWithoutConnection")));

                // Cerrar instalación empties the tree.
                p.Driver.Click("cerrarInstalaciónToolStripMenuItem");
                // It also hides the module panel.
                p.Driver.WaitFor(m => Arbol(m).Nodes.Count == 0 && !Equipo(m).Visible, 20000, "Cerrar instalación did not close it");

                p.Driver.Click("abrirInstalaciónToolStripMenuItem");
                // The basic file opens too.
                p.Driver.ChooseFile(basica);
                // It lists the same four modules.
                p.Driver.WaitFor(m => NumeroDeEquipos(m) == 4, 20000, "the basic installation was not opened");
                // Closed without a wait; the wait after the next open covers it.
                p.Driver.Click("cerrarInstalaciónToolStripMenuItem");

                // A file that is not an installation
                p.Driver.Click("abrirInstalaciónToolStripMenuItem");
                // Opening the non-installation file.
                p.Driver.ChooseFile(otro);
                // The same incorrect-file message as for the locked file.
                Assert.Equal(Texto0("Principal_FicheroIncorrecto"), p.Driver.OnForm("MessageBoxForm", f => Aceptar(f)));
                // No tree is left behind.
                p.Driver.WaitFor(m => Arbol(m).Nodes.Count == 0, 20000, "the wrong file left a tree");
            }
        }

        /// <summary>
        /// Runs on five modules, so a second TTT exists to paste onto.
        /// </summary>
        [Fact]
        public void ModulesCopyPasteSaveAndImport()
        {
            // Paths for the saved module and the saved installation, cleared first.
            string modulo = Fichero("ttt.mod"), instalacion = Fichero("instalacion.scm");
            // The edited data folder adds TTT 2.4.
            using (HeadendStub.Servidor stub = IniciarStub(CarpetaConDosTTT()))
            using (ProgramHost p = new ProgramHost())
            {
                // Expects five module nodes.
                Conectar(p, 5);
                p.Driver.Run(m => Seleccionar(m, "1.3"));
                p.Driver.WaitFor(m => Mostrando(m, 1, 3), 20000, "TTT 1.3 was not shown");
                // Copies the module shown, TTT 1.3.
                p.Driver.Click("copiarModuloToolStripMenuItem");

                // Paste onto the other TTT: programmed into the headend
                p.Driver.Run(m => Seleccionar(m, "2.4"));
                // Paste is offered only when the shown module is of the kind copied.
                p.Driver.WaitFor(m => Mostrando(m, 2, 4) && Menu(m, "pegarModuloToolStripMenuItem"), 20000, "paste was not offered on TTT 2.4");
                // Paste programs TTT 2.4 in the headend.
                p.Driver.Click("pegarModuloToolStripMenuItem");
                // One PROGRAMACION for 2.4 confirms the paste was sent.
                Esperar(() => Hechos(stub, "2.4", "PROGRAMACION") == 1, "the paste was not programmed into TTT 2.4");
                // The final programming message marks the end.
                p.Driver.WaitFor(m => Estado(m) == Texto("Principal_Info_ProgramacionFinal"), 20000, "the paste did not finish");

                // Not onto a module of another kind (leaving the pasted module asks whether to memorize it)
                p.Driver.Post(m => Seleccionar(m, "1.5"));
                // Leaving the pasted module asks whether to memorize; No keeps the test's log free
                // of a memorize.
                Assert.Equal(Texto0("ucEquipo_PreguntaMemorizar"), p.Driver.OnForm("MessageBoxForm", f => Contestar(f, DialogResult.No)));
                // The SM at 1.5 is shown.
                p.Driver.WaitFor(m => Mostrando(m, 1, 5), 20000, "SM was not shown");
                // Paste is off on the SM, a module of another kind.
                Assert.False(p.Driver.Run(m => Menu(m, "pegarModuloToolStripMenuItem")));

                // Save the module (tree context menu) and import it
                p.Driver.Run(m => Seleccionar(m, "1.3"));
                // Back on TTT 1.3 to save it.
                p.Driver.WaitFor(m => Mostrando(m, 1, 3), 20000, "TTT 1.3 was not shown again");
                // Saving from the tree's context menu.
                p.Driver.Click("guardarMóduloToolStripMenuItem1");
                p.Driver.ChooseFile(modulo);
                // A saved module starts with "<m>", like the stub's module blocks.
                Esperar(() => File.Exists(modulo) && File.ReadAllText(modulo).StartsWith("<m>"), "the module was not saved");
                // Not the MCU
                p.Driver.Run(m => Seleccionar(m, "1.1"));
                // The MCU shows no section tabs, so its display is checked by position and a free
                // link instead of Mostrando.
                p.Driver.WaitFor(m => Equipo(m).EquipoVirtual?.cfg.Position == 1 && Driver.LinkFree, 20000, "MCU was not shown");
                // Saving the MCU as a module is refused.
                p.Driver.Click("guardarMóduloToolStripMenuItem1");
                // The refusal comes as a message box.
                Assert.Equal(Texto0("Principal_NodoMCUECU"), p.Driver.OnForm("MessageBoxForm", f => Aceptar(f)));
                // Copied and pasted, the MCU gives no bytes: the TTT's, copied before, are not sent to it
                p.Driver.Click("copiarModuloToolStripMenuItem");
                // No dialog is expected; 381 checks that nothing was sent to 1.1.
                p.Driver.Click("pegarModuloToolStripMenuItem");

                // Back on the SM at 1.5.
                p.Driver.Run(m => Seleccionar(m, "1.5"));
                // The SM must be shown before its import.
                p.Driver.WaitFor(m => Mostrando(m, 1, 5), 20000, "SM was not shown again");
                p.Driver.Click("importarMóduloToolStripMenuItem");
                // Importing the TTT file onto the SM.
                p.Driver.ChooseFile(modulo);
                // The file is of another kind, so it is not imported.
                Assert.Equal(Texto0("Principal_NoSeImportara"), p.Driver.OnForm("MessageBoxForm", f => Aceptar(f)));

                // TTT 2.4 is the import target.
                p.Driver.Run(m => Seleccionar(m, "2.4"));
                // Its tabs must be shown before the context menu import.
                p.Driver.WaitFor(m => Mostrando(m, 2, 4), 20000, "TTT 2.4 was not shown again");
                // Import from the context menu this time.
                p.Driver.Click("importarMóduloContextToolStripMenuItem");
                p.Driver.ChooseFile(modulo);
                // A confirmation is asked and answered OK.
                Assert.Equal(Texto0("Principal_PreguntaImportarModulo"), p.Driver.OnForm("MessageBoxForm", f => Aceptar(f)));
                // The count reaches 2 because the paste already logged one.
                Esperar(() => Hechos(stub, "2.4", "PROGRAMACION") == 2, "the imported module was not programmed");
                // The final programming message marks the end of the import.
                p.Driver.WaitFor(m => Estado(m) == Texto("Principal_Info_ProgramacionFinal"), 20000, "the import did not finish");
                // No programming ever reached the MCU, including the earlier paste onto it.
                Assert.Equal(0, Hechos(stub, "1.1", "PROGRAMACION"));

                // A module file that is not one
                p.Driver.Click("importarMóduloToolStripMenuItem");
                // modem.txt is a stub data file, not a module file.
                p.Driver.ChooseFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "modem.txt"));
                // It is refused with a format error.
                Assert.Equal(Texto0("Principal_ArchivoFormatoError"), p.Driver.OnForm("MessageBoxForm", f => Aceptar(f)));

                // Import an installation (from the installation node): saved complete, then programmed module by module
                p.Driver.Post(m => SeleccionarInstalacion(m));
                // The question is answered No.
                Assert.Equal(Texto0("ucEquipo_PreguntaMemorizar"), p.Driver.OnForm("MessageBoxForm", f => Contestar(f, DialogResult.No)));
                // Import needs the installation node selected.
                p.Driver.WaitFor(m => Menu(m, "importarInstalaciónToolStripMenuItem"), 20000, "the installation node was not selected");
                // The complete installation is saved first, so it can be imported.
                p.Driver.Click("guardarInstalaciónCompletaToolStripMenuItem");
                p.Driver.ChooseFile(instalacion);
                // Same 30-second wait for every module to be read.
                Driver.WaitUntil(() => p.Driver.OnForm("FormLecturaParametrosTodosLosEquipos", f => ((Button)Driver.Field(f, "btCerrar")).Enabled), 30000, "the modules were not all read");
                // The read-all form is closed.
                p.Driver.OnForm("FormLecturaParametrosTodosLosEquipos", f => { ((Button)Driver.Field(f, "btCerrar")).PerformClick(); return true; });
                // Then the installation file is written.
                Esperar(() => File.Exists(instalacion), "the installation was not saved");
                // The saved installation is imported.
                p.Driver.Click("importarInstalaciónToolStripMenuItem");
                // Importing the file just saved.
                p.Driver.ChooseFile(instalacion);
                // The import confirmation is answered OK.
                Assert.Equal(Texto0("Principal_PreguntaImportarInstalacion"), p.Driver.OnForm("MessageBoxForm", f => Aceptar(f)));
                // Only checks that the programming window appears; it stays open.
                p.Driver.OnForm("FormProgramacionInstalacion", f => true);
                // At least one programming, since the import programs module by module and 2.2 may
                // not be the only one logged.
                Esperar(() => Hechos(stub, "2.2", "PROGRAMACION") >= 1, "the imported installation was not programmed");
            }
        }

        /// <summary>
        /// Counts the frame log files; a missing folder counts 0, so the count can be taken before
        /// the program creates it.
        /// </summary>
        private static int Tramas(string carpeta) => Directory.Exists(carpeta) ? Directory.GetFiles(carpeta, "* - Datos parametros.log").Length : 0;

        /// <summary>
        /// Exit is checked last, since it ends the program.
        /// </summary>
        [Fact]
        public void SaveFramesAboutAndExit()
        {
            // The frame log folder is under the user's Personal folder, in "8000 Series\Logs\"
            // plus today's date in yyyy-MM-dd form.
            string carpeta = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "8000 Series", "Logs", DateTime.Now.ToString("yyyy-MM-dd"));
            using (IniciarStub())
            using (ProgramHost p = new ProgramHost())
            {
                // Connects expecting four modules.
                Conectar(p);
                // The baseline count, so files from earlier runs that day are ignored.
                int antes = Tramas(carpeta);
                // Frame saving is turned on before the module is read.
                p.Driver.Click("guardarTramasToolStripMenuItem");
                p.Driver.Run(m => Seleccionar(m, "1.3"));
                // Reading the module makes frames to save.
                p.Driver.WaitFor(m => Mostrando(m, 1, 3), 20000, "TTT was not shown");
                // A new log file must appear.
                Esperar(() => Tramas(carpeta) > antes, "the frames received were not saved");
                // Clicked again once a new log has appeared.
                p.Driver.Click("guardarTramasToolStripMenuItem");

                p.Driver.Click("acercaDeToolStripMenuItem");
                // The About label reads "Versión " followed by the program assembly's version.
                Assert.Equal("Versión " + typeof(FormPrincipal).Assembly.GetName().Version, p.Driver.OnForm("FormAcercaDe", f => ((Label)Driver.Field(f, "lbVersion")).Text));
                // Accept closes the About form.
                p.Driver.OnForm("FormAcercaDe", f => { ((Button)Driver.Field(f, "btAceptar")).PerformClick(); return true; });
                // The form is gone once Accept is clicked.
                p.Driver.WaitFor(m => !Abierto("FormAcercaDe"), 20000, "Acerca de did not close");

                // Salir ends the program.
                p.Driver.Click("salirToolStripMenuItem");
                // Main turns null once the program has ended.
                Driver.WaitUntil(() => p.Driver.Main == null, 20000, "Salir did not end the program");
                // Read in the program's domain: the serial manager's connection ends disabled.
                Assert.Equal(QuanoLix.ESTADOCONEXION.ESTADO_CONEXION_DESACTIVADA, p.Driver.InDomain(() => FormPrincipal.SerialManager.EstadoConexion));
                // The saved connection option stays "LAN".
                Assert.Equal("LAN", p.Driver.InDomain(() => (string)Driver.Settings["OpcionDeConexion"]));
            }
        }

        /// <summary>Gives the stand-in's module one active output service with that LCN (section 21, parameter 4).</summary>
        private static void AñadirServicio(HeadendStub.Bloque modulo, string nombre, int lcn)
        {
            // Builds parameter 4 as a group with a name, Active set to 1, program number 101 and
            // the given LCN. Both test modules get program number 101, which the SID check relies
            // on.
            HeadendStub.Parametro servicios = new HeadendStub.Parametro { Numero = 4 };
            servicios.Lineas.AddRange(new[] { "4", "List Services", "IO", "0", "<g>",
                "<p>", "5", "Service Name", "<t>", nombre, "</t>", "</p>",
                "<p>", "6", "Active", "<b>", "1", "</b>", "</p>",
                "<p>", "8", "Program Number", "<t>", "101", "</t>", "</p>",
                "<p>", "11", "LCN", "<i>", lcn.ToString(), "0", "999", "1", "</i>", "</p>",
                "</g>" });
            // Inserted at index 1, after section 21's first parameter.
            modulo.Seccion(21).Parametros.Insert(1, servicios);
        }

        /// <summary>
        /// The firmware notice form's text box holds the report.
        /// </summary>
        private static string Aviso(Form f) => ((TextBox)Driver.Field(f, "tbMensaje")).Text;

        /// <summary>
        /// Closes the notice through its Accept button.
        /// </summary>
        private static bool CerrarAviso(Form f)
        {
            ((Button)Driver.Field(f, "btAceptar")).PerformClick();
            // Returns true so OnForm has a value to return.
            return true;
        }

        /// <summary>
        /// Two modules share LCN 7 and program number 101.
        /// </summary>
        [Fact]
        public void CheckLcnsAndSidsReportRepeats()
        {
            // Default stub data with the services added.
            using (HeadendStub.Servidor stub = IniciarStub())
            using (ProgramHost p = new ProgramHost())
            {
                // The services are added under the lock, before connecting, so the connection
                // reads them.
                lock (stub)
                {
                    // Module 1.3 gets service UNO with LCN 7.
                    AñadirServicio(stub.Modulo(1, 3), "UNO", 7);
                    // Module 2.2 gets service DOS with the same LCN.
                    AñadirServicio(stub.Modulo(2, 2), "DOS", 7);
                }
                // Connects expecting four modules.
                Conectar(p);
                // The LCN check reports repeats in a notice.
                p.Driver.Click("chequearLCNsToolStripMenuItem");
                // The notice's text is read for the checks below.
                string aviso = p.Driver.OnForm("FormAvisoFirmware", f => Aviso(f));
                // The report starts with the repeated-LCN heading.
                Assert.StartsWith(Texto0("Principal_LCNsRepetidos"), aviso);
                // It names both addresses.
                Assert.Contains("1.3", aviso);
                // The other module, 2.2, is named too.
                Assert.Contains("2.2", aviso);
                // Each service is listed with its LCN and name.
                Assert.Contains("LCN 7: UNO", aviso);
                // The second service appears with the same LCN.
                Assert.Contains("LCN 7: DOS", aviso);
                // The notice is closed.
                p.Driver.OnForm("FormAvisoFirmware", f => CerrarAviso(f));
                // It must be gone before the next check starts.
                p.Driver.WaitFor(m => !Abierto("FormAvisoFirmware"), 20000, "the LCN warning did not close");

                // Chequear SID on its own (LCNs unchecked): the services of every module are read again; both carry program number 101
                p.Driver.Click("chequearLCNsToolStripMenuItem");
                // The LCN item was clicked again just before, so only SID is checked here.
                p.Driver.Click("chequearSIDToolStripMenuItem");
                // The SID report is read from the same notice form.
                aviso = p.Driver.OnForm("FormAvisoFirmware", f => Aviso(f));
                // The report starts with the repeated-SID heading.
                Assert.StartsWith(Texto0("Principal_SIDsRepetidos"), aviso);
                // No LCN lines, confirming the LCN check is off.
                Assert.DoesNotContain("LCN", aviso);
                // Program number 101 is the SID of both services.
                Assert.Contains("SID 101: UNO", aviso);
                // Both services are listed with the shared SID.
                Assert.Contains("SID 101: DOS", aviso);
            }
        }
    }
}
