using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CabeceraUserControls;
using Xunit;

namespace VisualizadorCabecera.Tests
{
    /// <summary>
    /// The program itself, started as its users start it, against the headend stand-in on 127.0.0.1.
    /// </summary>
    public class ProgramLanTests
    {
        /// <summary>
        /// Starts a HeadendStub server with the two numbers given and the folder the tests run
        /// from; each test disposes it with using, so every test gets its own server.
        /// </summary>
        private static HeadendStub.Servidor IniciarStub()
        {
            return HeadendStub.Program.Iniciar(20014, 50100, AppDomain.CurrentDomain.BaseDirectory);
        }

        private static TreeView Arbol(FormPrincipal m) => (TreeView)Driver.Field(m, "ucTreeView1");

        /// <summary>Module nodes of the tree as "F.P name".</summary>
        private static string[] Nodos(FormPrincipal m)
        {
            // Flattens two levels below the roots: the roots' children are the frame nodes, and
            // their children are the module nodes. With the stub's headend this gives four entries
            // once the presentation is shown.
            return Arbol(m).Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).SelectMany(n => n.Nodes.Cast<TreeNode>()).Select(n => n.Text).ToArray();
        }

        /// <summary>Module images the panel shows, as "frame.position".</summary>
        private static string[] ImagenesPanel(FormPrincipal m)
        {
            // Searches every control under ucPanel1, not only its direct children, so module
            // images at any depth are found. With the whole headend shown this gives 1.1, 1.3, 1.5
            // and 2.2, and fewer once a single frame is shown.
            return Descendientes((Control)Driver.Field(m, "ucPanel1")).OfType<ucImagenEquipo>().Select(i => i.Frame + "." + i.Position).ToArray();
        }

        private static Control[] Descendientes(Control c)
        {
            // Depth-first pre-order: each child comes before its own descendants, and a control
            // without children gives an empty array, which ends the recursion.
            return c.Controls.Cast<Control>().SelectMany(h => new[] { h }.Concat(Descendientes(h))).ToArray();
        }

        /// <summary>Clicks the label picture of a module image of the panel, as the user does.</summary>
        private static bool PulsarEnPanel(FormPrincipal m, int frame, int posicion)
        {
            // First throws when no shown image has that frame and position, so the step fails
            // instead of silently clicking nothing.
            ucImagenEquipo imagen = Descendientes((Control)Driver.Field(m, "ucPanel1")).OfType<ucImagenEquipo>().First(i => i.Frame == frame && i.Position == posicion);
            // Invokes the protected OnClick of the image's labelPictureBox, which raises its Click
            // event as a user's click does, so the panel's own handler runs.
            Driver.Call(Driver.Field(imagen, "labelPictureBox"), "OnClick", EventArgs.Empty);
            return true;
        }

        /// <summary>Selects the frame node of frame 1 (nivel 1) or a module node by its "F.P" start (nivel 2).</summary>
        private static bool SeleccionarEnArbol(FormPrincipal m, int nivel, string prefijo)
        {
            TreeNode[] nodos = Arbol(m).Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).ToArray();
            // Level 1 takes the first frame node. Any other level searches the module nodes for
            // text starting with the prefix, and First throws when none matches. Setting
            // SelectedNode is what the program reacts to.
            Arbol(m).SelectedNode = nivel == 1 ? nodos[0] : nodos.SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text.StartsWith(prefijo));
            return true;
        }

        /// <summary>Presses No, the last button of a Yes/No message box.</summary>
        private static bool PulsarNo(Form caja)
        {
            // BeginInvoke queues the click on the box's own message loop, so this step returns
            // while the modal box is still open. Last picks the final non-null entry of the box's
            // buttons array.
            caja.BeginInvoke((Action)(() => ((Button[])Driver.Field(caja, "buttons")).Last(b => b != null).PerformClick()));
            return true;
        }

        private static ucEquipo Equipo(FormPrincipal m) => (ucEquipo)Driver.Field(m, "ucEquipo1");

        private static ucRFOutput SalidaRF(FormPrincipal m)
        {
            ucEquipo equipo = Equipo(m);
            // Null while ucEquipo is hidden or shows no RF output tab, so the waits can poll the
            // same helper both for a module appearing and for a frame replacing it.
            return equipo != null && equipo.Visible ? Descendientes(equipo).OfType<ucRFOutput>().FirstOrDefault() : null;
        }

        /// <summary>
        /// Sets the RF output tab's level editor as typing would; call it only while SalidaRF is
        /// not null.
        /// </summary>
        private static bool CambiarNivelDeSalida(FormPrincipal m, decimal nivel)
        {
            ((NumericUpDown)Driver.Field(SalidaRF(m), "outLevelDbuvNumericUpDown")).Value = nivel;
            return true;
        }

        /// <summary>The settings as saved (a new Settings instance reads the user's file).</summary>
        private static System.Configuration.SettingsBase Guardados()
        {
            // The true argument lets Activator use a non-public constructor. The fresh instance
            // makes the check see the saved value rather than the settings object the program
            // holds in memory.
            return (System.Configuration.SettingsBase)Activator.CreateInstance(Driver.Settings.GetType(), true);
        }

        private static string[] Marcas(FormPrincipal m)
        {
            // Names, in this fixed order, the connection menu items that carry a check mark; the
            // tests expect exactly one.
            return new[] { "localUSBToolStripMenuItem", "localLANToolStripMenuItem", "remotaToolStripMenuItem" }
                .Where(n => ((ToolStripMenuItem)Driver.Field(m, n)).Checked).ToArray();
        }

        [Fact]
        public void StartsWithItsMenusAndKeepsTheConnectionOptionChosen()
        {
            // No stub here: the menus and the connection option need no connection.
            using (ProgramHost programa = new ProgramHost())
            {
                // Only the visible top-level items are compared, in menu order and with their
                // Spanish texts.
                Assert.Equal(new[] { "Archivo", "Edición", "Configuración", "Instalación", "Ayuda" },
                    programa.Driver.Run(m => ((MenuStrip)Driver.Field(m, "menuStrip1")).Items.Cast<ToolStripItem>().Where(x => x.Visible).Select(x => x.Text).ToArray()));
                Assert.True(programa.Driver.Run(m => ((ToolStripButton)Driver.Field(m, "tsbtConectar")).Enabled && !((ToolStripButton)Driver.Field(m, "tsbtDesconectar")).Enabled));
                // The test expects LAN to be the only option checked at start.
                Assert.Equal(new[] { "localLANToolStripMenuItem" }, programa.Driver.Run(m => Marcas(m)));

                programa.Driver.Click("localUSBToolStripMenuItem");
                // The saved value is polled instead of read once, since saving may end after the
                // click returns; the wait fails after 5000 ms.
                programa.Driver.WaitFor(m => (string)Guardados()["OpcionDeConexion"] == "USB", 5000, "USB was not saved");
                // Choosing an option also clears the check marks of the other two.
                Assert.Equal(new[] { "localUSBToolStripMenuItem" }, programa.Driver.Run(m => Marcas(m)));

                programa.Driver.Click("remotaToolStripMenuItem");
                programa.Driver.WaitFor(m => (string)Guardados()["OpcionDeConexion"] == "Remote", 5000, "Remote was not saved");
                Assert.Equal(new[] { "remotaToolStripMenuItem" }, programa.Driver.Run(m => Marcas(m)));
            }
        }

        [Fact]
        public void ConnectOverTheLanListsTheModulesRefreshesAndDisconnects()
        {
            // The using statements unwind in reverse order, so the program is disposed before the
            // stub.
            using (IniciarStub())
            using (ProgramHost programa = new ProgramHost())
            {
                programa.Driver.Click("tsbtConectar");
                programa.Driver.WaitFor(m => Nodos(m).Length == 4, 30000, "the tree did not list the four modules");
                // At least one module node names the TTT.
                Assert.Contains(programa.Driver.Run(m => Nodos(m)), n => n.Contains("TTT"));
                // The images are sorted because the panel's order is not part of the check.
                Assert.Equal(new[] { "1.1", "1.3", "1.5", "2.2" }, programa.Driver.Run(m => ImagenesPanel(m)).OrderBy(x => x).ToArray());

                // Marks the first root node's Tag. The wait after Refrescar passes only once this
                // node has been replaced by one whose Tag is null, which shows the tree was
                // rebuilt rather than kept.
                programa.Driver.Run(m => Arbol(m).Nodes[0].Tag = "antes");
                programa.Driver.Click("tsbtRefrescar");
                programa.Driver.WaitFor(m => Nodos(m).Length == 4 && Arbol(m).Nodes[0].Tag == null, 30000, "Refrescar did not present the headend again");

                programa.Driver.Click("tsbtDesconectar");
                // After disconnecting the tree must be empty and Conectar enabled again.
                programa.Driver.WaitFor(m => Arbol(m).Nodes.Count == 0 && ((ToolStripButton)Driver.Field(m, "tsbtConectar")).Enabled, 30000, "Desconectar did not clear the tree");
            }
        }

        [Fact]
        public void AModuleClickedInThePanelIsReadProgrammedAndReadBack()
        {
            using (IniciarStub())
            using (ProgramHost programa = new ProgramHost())
            {
                programa.Driver.Click("tsbtConectar");
                programa.Driver.WaitFor(m => Nodos(m).Length == 4, 30000, "the tree did not list the four modules");
                // The first click on the image at frame 1, position 3 shows its frame, which the
                // wait detects as fewer than four images. The second click on the same image then
                // opens the module.
                programa.Driver.Run(m => PulsarEnPanel(m, 1, 3));
                programa.Driver.WaitFor(m => ImagenesPanel(m).Length < 4, 10000, "the panel did not show the frame");
                programa.Driver.Run(m => PulsarEnPanel(m, 1, 3));
                // The TTT's view counts as ready once ucEquipo shows an RF output tab.
                programa.Driver.WaitFor(m => SalidaRF(m) != null, 30000, "ucEquipo did not show the TTT's tabs");
                Assert.Equal(474.000f, programa.Driver.Run(m => SalidaRF(m).OutFreqMhz));
                Assert.Equal(80.000f, programa.Driver.Run(m => SalidaRF(m).OutLevelDbuv));

                // Changing the level must enable Programar; the assertion checks this before the
                // click.
                programa.Driver.Run(m => CambiarNivelDeSalida(m, 85.5m));
                Assert.True(programa.Driver.Run(m => ((Button)Driver.Field(Equipo(m), "programButton")).Enabled));
                // The click is posted rather than run, since the program may answer it with a
                // dialog.
                programa.Driver.Post(m => Driver.PerformClick(Driver.Field(Equipo(m), "programButton")));
                // One entry in programmedModules shows that the programming got its answer.
                programa.Driver.WaitFor(m => ((System.Collections.ICollection)Driver.Field(m, "programmedModules")).Count == 1, 30000, "Programar got no answer");

                // Leaving a programmed module asks whether to memorize it.
                programa.Driver.Post(m => SeleccionarEnArbol(m, 1, null));
                // No is queued on the box itself, so the modal loop closes it and the module is
                // left without memorizing.
                programa.Driver.OnForm("MessageBoxForm", f => PulsarNo(f));
                programa.Driver.WaitFor(m => SalidaRF(m) == null, 10000, "the frame was not selected");
                // Reading 1.3 again must show the 85.5 just programmed, now read back from the
                // stub.
                programa.Driver.Run(m => SeleccionarEnArbol(m, 2, "1.3"));
                programa.Driver.WaitFor(m => SalidaRF(m) != null, 30000, "the TTT was not read again");
                Assert.Equal(85.5f, programa.Driver.Run(m => SalidaRF(m).OutLevelDbuv));
            }
        }

        private static FormConfiguracionRemota Remota(Form f) => (FormConfiguracionRemota)f;

        /// <summary>
        /// Types a new APN and presses Enviar; the test then waits for Enviar to become disabled.
        /// </summary>
        private static bool EscribirApnYEnviar(Form f)
        {
            ((TextBox)Driver.Field(f, "tbApn")).Text = "datos.movil";
            Driver.PerformClick(Driver.Field(f, "btEnviar"));
            return true;
        }

        [Fact]
        public void RemoteConfigurationReadsTheModemAndWritesAValueThatAReReadShows()
        {
            using (IniciarStub())
            using (ProgramHost programa = new ProgramHost())
            {
                programa.Driver.Click("tsbtConectar");
                programa.Driver.WaitFor(m => Nodos(m).Length == 4, 30000, "the tree did not list the four modules");

                programa.Driver.Click("configuraciónRemotaToolStripMenuItem");
                // WaitUntil repeats OnForm until the dialog shows the IdStringName read from the
                // modem, so the other fields are read before they are checked.
                Driver.WaitUntil(() => programa.Driver.OnForm("FormConfiguracionRemota", f => Remota(f).IdStringName == "SOL-8000"), 20000, "the modem's values were not read");
                // IMEI, APN, LAN IP and update period, in that order, as the stub's modem reports
                // them.
                Assert.Equal(new[] { "356938035643809", "internet.movil", "192.168.1.10", "60" },
                    programa.Driver.OnForm("FormConfiguracionRemota", f => new[] { Remota(f).Imei, Remota(f).Apn, Remota(f).LanIp, Remota(f).UpdatePeriod }));

                programa.Driver.OnForm("FormConfiguracionRemota", f => EscribirApnYEnviar(f));
                // Enviar turning disabled is what the test takes as the SETPARAM answer having
                // arrived.
                Driver.WaitUntil(() => !programa.Driver.OnForm("FormConfiguracionRemota", f => ((Button)Driver.Field(f, "btEnviar")).Enabled), 20000, "SETPARAM was not answered");
                // The dialog is closed so the menu item opens a new one, which reads the modem
                // again.
                programa.Driver.OnForm("FormConfiguracionRemota", f => { f.Close(); return true; });

                programa.Driver.Click("configuraciónRemotaToolStripMenuItem");
                Driver.WaitUntil(() => programa.Driver.OnForm("FormConfiguracionRemota", f => Remota(f).IdStringName == "SOL-8000"), 20000, "the modem's values were not read again");
                // The new APN shows only if the stub kept the value that was written.
                Assert.Equal("datos.movil", programa.Driver.OnForm("FormConfiguracionRemota", f => Remota(f).Apn));
            }
        }

        /// <summary>
        /// A fixed file in the temp folder, deleted before and after the test so an old report
        /// cannot pass the checks.
        /// </summary>
        private static string Informe => Path.Combine(Path.GetTempPath(), "informe-ProgramLanTests.xml");

        [Fact]
        public void GenerarInformeReadsEveryModuleAndWritesTheFile()
        {
            // File.Delete does nothing when the file does not exist, so no check is needed first.
            File.Delete(Informe);
            using (IniciarStub())
            using (ProgramHost programa = new ProgramHost())
            {
                programa.Driver.Click("tsbtConectar");
                programa.Driver.WaitFor(m => Nodos(m).Length == 4, 30000, "the tree did not list the four modules");

                programa.Driver.Click("generarInformeToolStripMenuItem");
                // ChooseFile answers the save dialog with the report path.
                programa.Driver.ChooseFile(Informe);
                // btCerrar becoming enabled marks the end of reading every module.
                Driver.WaitUntil(() => programa.Driver.OnForm("FormLecturaParametrosTodosLosEquipos", f => ((Button)Driver.Field(f, "btCerrar")).Enabled), 30000, "the modules were not read");
            }
            // The file is read after the program has closed. Dropping the carriage returns that
            // separate the report's lines joins each block into one string, which is why the
            // expected texts run the fields together.
            string informe = File.ReadAllText(Informe).Replace("\r", "");
            File.Delete(Informe);
            Assert.Contains("<t>EDIFICIO SOL</t>", informe);
            // Each module's block opens with its S00 CFG section (address, frame, position, name) and
            // holds the stand-in's values.
            string[] bloques = informe.Split(new[] { "<m>" }, StringSplitOptions.None);
            // Splitting on <m> gives the text before the first module plus one block per module: 1
            // + 4 = 5.
            Assert.Equal(5, bloques.Length);
            // The blocks follow the headend's order: 1.1 MCU, 1.3 TTT, 1.5 SM, 2.2 SCT.
            Assert.StartsWith("<s>0CFGADDRESS: 1.1FRAME: 1POSICION: 1UCF KEYS: NOMCU 8000", bloques[1]);
            Assert.StartsWith("<s>0CFGADDRESS: 1.3FRAME: 1POSICION: 3UCF KEYS: NOTTT 8000", bloques[2]);
            Assert.StartsWith("<s>0CFGADDRESS: 1.5FRAME: 1POSICION: 5UCF KEYS: NOSM 8000", bloques[3]);
            Assert.StartsWith("<s>0CFGADDRESS: 2.2FRAME: 2POSICION: 2UCF KEYS: NOSCT 8000", bloques[4]);
            // The TTT block holds its input frequency and the SM block its output frequency.
            Assert.Contains("In Freq (MHz)IO<f>618.000", bloques[2]);
            Assert.Contains("OUTPUT FREQIO<f>474.000", bloques[3]);
        }

        [Fact]
        public void AfterAFailedReportReadAModuleReadShowsInTheModuleView()
        {
            // The stub is kept in a variable so the test can change its module list while the
            // program is connected.
            using (HeadendStub.Servidor stub = IniciarStub())
            using (ProgramHost programa = new ProgramHost())
            {
                programa.Driver.Click("tsbtConectar");
                programa.Driver.WaitFor(m => Nodos(m).Length == 4, 30000, "the tree did not list the four modules");
                // The SCT leaves the headend, so the report's read of 2.2 fails.
                lock (stub) stub.Modulos.RemoveAll(x => x.Direccion == "2.2");

                programa.Driver.Click("generarInformeToolStripMenuItem");
                programa.Driver.ChooseFile(Informe);
                // The failed read of 2.2 brings up a message box; setting its DialogResult closes
                // it as an OK answer would.
                programa.Driver.OnForm("MessageBoxForm", f => f.DialogResult = DialogResult.OK);
                programa.Driver.OnForm("FormLecturaParametrosTodosLosEquipos", f => { f.Close(); return true; });
                // A single module read after the failed report must still reach the module view.
                programa.Driver.Run(m => SeleccionarEnArbol(m, 2, "1.3"));
                programa.Driver.WaitFor(m => SalidaRF(m) != null, 30000, "the TTT's read did not show in the module view");
            }
        }
    }
}
