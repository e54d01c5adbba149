/*
 * Drives the program's user controls inside a ProgramHost. Static step methods run in the
 * program's AppDomain on its UI thread through Driver.Run, Post or BeginInvoke, and the facts
 * chain them with polling waits. Tests that need a headend first start HeadendStub on fixed ports,
 * connect through the toolbar and read a module by selecting it in the tree. They then edit tab
 * editors, press Programar, compare the server's stored parameters and logs with what was set, and
 * read modules again to see the values shown. Other tests build ucFrame, ucSeccionDesconocida or
 * ucEquipo directly and check their output without any link. Lambdas passed to the Driver capture
 * no locals, since they cross the domain boundary; values go in as Run's second argument and come
 * back as strings, bools or string arrays.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CabeceraClases;
using CabeceraUserControls;
using QuanoLix;
using QuanoLix.Classes;
using Xunit;

namespace VisualizadorCabecera.Tests
{
    /// <summary>
    /// 002's controls inside the running program (their texts come from it): the frame of the rack,
    /// a module's tabs in ucEquipo, the section tabs' read and programming paths against the headend
    /// stand-in on 127.0.0.1, and an unknown module's section.
    /// </summary>
    public class UserControlTests
    {
        private static HeadendStub.Servidor IniciarStub()
        {
            // HeadendStub serves on ports 20014 and 50100 from the files in the test output
            // folder, headend.txt among them. The caller's using disposes the returned Servidor.
            return HeadendStub.Program.Iniciar(20014, 50100, AppDomain.CurrentDomain.BaseDirectory);
        }

        #region Steps run in the program's domain

        private static TreeNode[] NodosEquipo(FormPrincipal m)
        {
            TreeView arbol = (TreeView)Driver.Field(m, "ucTreeView1");
            // Modules sit two levels below the tree's roots, so flattening the children of the
            // roots' children gives one node per module.
            return arbol.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).SelectMany(n => n.Nodes.Cast<TreeNode>()).ToArray();
        }

        private static ucEquipo Equipo(FormPrincipal m) => (ucEquipo)Driver.Field(m, "ucEquipo1");

        /// <summary>
        /// Each page's first control is the section editor, and its type name is what Pestaña and
        /// the expected tab lists match on.
        /// </summary>
        private static TabPage[] Paginas(ucEquipo equipo) => ((TabControl)Driver.Field(equipo, "tabControl")).TabPages.Cast<TabPage>().ToArray();

        /// <summary>The tab of the given control type of the module shown.</summary>
        private static Control Pestaña(FormPrincipal m, string tipo) => Paginas(Equipo(m)).Select(t => t.Controls[0]).First(c => c.GetType().Name == tipo);

        /// <summary>Selects the module "F.P" in the tree, as a click on it does; the program reads it.</summary>
        private static bool Seleccionar(FormPrincipal m, string direccion)
        {
            ((TreeView)Driver.Field(m, "ucTreeView1")).SelectedNode = NodosEquipo(m).First(n => n.Text.StartsWith(direccion + " "));
            // Returns true only so that the step can go through Run, which needs a result.
            return true;
        }

        /// <summary>The module "F.P" is shown in ucEquipo and the link is free again.</summary>
        private static bool Mostrado(FormPrincipal m, string direccion)
        {
            // The label must start with the address plus a space, so "2.1" does not match "2.10".
            // A pending request on the link also means the read is not finished.
            return Equipo(m).Visible && ((Label)Driver.Field(Equipo(m), "moduleNameLabel")).Text.StartsWith(direccion + " ")
                && Driver.LinkFree;
        }

        /// <summary>"tabType.Property" of the module shown, as text.</summary>
        private static string Valor(FormPrincipal m, string ruta)
        {
            // For example, "ucDVB_T_INPUT.InFreqMhz" gives the tab type and a public property read
            // by reflection.
            string[] partes = ruta.Split('.');
            Control pestaña = Pestaña(m, partes[0]);
            // The invariant culture keeps a dot in decimals, so 650.5 reads "650.5" even though
            // Driver.Start sets the program to es-ES.
            return Convert.ToString(pestaña.GetType().GetProperty(partes[1]).GetValue(pestaña), System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>"tabType.editorField=value": sets an editor of a tab as the user does.</summary>
        private static bool Editar(FormPrincipal m, string orden)
        {
            // The split is at the first '=' only. For example,
            // "ucDVB_C_OUTPUT.rollOffComboBox=0.20" gives the field rollOffComboBox and the value
            // "0.20".
            string[] partes = orden.Split(new[] { '=' }, 2);
            string[] campo = partes[0].Split('.');
            object editor = Driver.Field(Pestaña(m, campo[0]), campo[1]);
            // The editor's kind decides how the text is turned into a value. Anything that is not
            // a NumericUpDown, ComboBox or TextBox is cast to CheckBox and its value goes through
            // bool.Parse.
            if (editor is NumericUpDown numero)
                numero.Value = decimal.Parse(partes[1], System.Globalization.CultureInfo.InvariantCulture);
            else if (editor is ComboBox lista)
                lista.SelectedItem = partes[1];
            else if (editor is TextBox texto)
                texto.Text = partes[1];
            else
                ((CheckBox)editor).Checked = bool.Parse(partes[1]);
            return true;
        }

        /// <summary>
        /// Presses Programar of ucEquipo without waiting (the program may ask something); it empties
        /// the information box, where the reply's end is written.
        /// </summary>
        private static bool Programar(FormPrincipal m)
        {
            // BeginInvoke lets Run return at once, so a modal question the program shows during
            // programming cannot hold the test's call.
            m.BeginInvoke((Action)(() => ((Button)Driver.Field(Equipo(m), "programButton")).PerformClick()));
            return true;
        }

        /// <summary>"tabType.buttonField": shows the tab and presses its button without waiting, as the user does.</summary>
        private static bool Pulsar(FormPrincipal m, string ruta)
        {
            string[] partes = ruta.Split('.');
            Control pestaña = Pestaña(m, partes[0]);
            ((TabControl)Driver.Field(Equipo(m), "tabControl")).SelectedTab = (TabPage)pestaña.Parent;
            m.BeginInvoke((Action)(() => ((Button)Driver.Field(pestaña, partes[1])).PerformClick()));
            return true;
        }

        private static bool Programado(FormPrincipal m)
        {
            // The final-programming text is looked up in the program's own resources under the
            // current culture, so the check follows the language Driver.Start chose.
            string fin = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", typeof(FormPrincipal).Assembly).GetString("Principal_Info_ProgramacionFinal", Application.CurrentCulture);
            return ((TextBox)Driver.Field(m, "tbInfo")).Text.Contains(fin) && Driver.LinkFree;
        }

        /// <summary>
        /// Leaving a programmed module the program asks whether to memorize it: answered Yes, it
        /// memorizes it and then reads the module chosen.
        /// </summary>
        private static bool ResponderSi(FormPrincipal m)
        {
            // Only a visible box that has no result yet counts, so a box already answered but
            // still closing is not pressed twice.
            Form pregunta = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible && f.DialogResult == DialogResult.None);
            if (pregunta != null)
                pregunta.BeginInvoke((Action)(() => ((Button[])Driver.Field(pregunta, "buttons")).First(b => b != null).PerformClick()));
            // Leer treats true as "not shown yet" and polls again after the answer.
            return pregunta != null;
        }

        /// <summary>Types a value in the network ID box of the PSI tab, which keeps the focus.</summary>
        private static bool EscribirNetworkId(FormPrincipal m, string valor)
        {
            Control psi = Pestaña(m, "ucPSIEdit");
            ((TabControl)Driver.Field(Equipo(m), "tabControl")).SelectedTab = (TabPage)psi.Parent;
            TextBox caja = (TextBox)Driver.Field(psi, "networkIdTextBox");
            caja.Text = valor;
            // Returns whether the box took the focus, so the press that follows finds the typed
            // value still being edited.
            return caja.Focus();
        }

        /// <summary>The left button pressed on the PSI tab's network ID + button, as its window receives it.</summary>
        private static void PulsarNetworkIdMas(FormPrincipal m)
        {
            Control boton = (Control)Driver.Field(Pestaña(m, "ucPSIEdit"), "networkIdPlusButton");
            // The message goes straight to the button's WndProc, as a mouse press would reach it,
            // rather than through PerformClick. The lParam packs y in its high word and x in its
            // low word, both 5.
            Driver.Call(boton, "WndProc", Message.Create(boton.Handle, 0x0201, (IntPtr)1, (IntPtr)((5 << 16) | 5)));
        }

        /// <summary>
        /// The titles of every open message box. Tests assert the list is empty at the end, so no
        /// box was left open.
        /// </summary>
        private static string[] Mensajes(FormPrincipal m) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").Select(f => f.Text).ToArray();

        /// <summary>The stand-in's modules, parsed from its data file as the program parses a presentation.</summary>
        private static List<ModuleBase> Modulos()
        {
            // Line ends in the file become single CRs, the separator every module text in these
            // tests uses.
            string texto = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "headend.txt")).Replace("\r\n", "\n").Replace('\n', '\r');
            Cabecera cabecera = new Cabecera();
            cabecera.LoadData(new ByteStreamReader(new MemoryStream(Encoding.UTF8.GetBytes(texto))));
            return cabecera.ListaEquipos;
        }

        /// <summary>
        /// Lives in the program's domain because the handler runs there, and it is static because
        /// the handler is a static method.
        /// </summary>
        private static string pulsado;

        /// <summary>
        /// ModulePressed passes position before frame. The value is stored as "frame.position", for
        /// example "1.3".
        /// </summary>
        private static void GuardarPulsado(int posicion, int frame) => pulsado = frame + "." + posicion;

        private static string CargarFrameYPulsar(FormPrincipal m)
        {
            ucFrame frame = new ucFrame();
            frame.LoadFrame(1, Modulos());
            frame.ModulePressed += GuardarPulsado;
            ucImagenEquipo[] imagenes = frame.Controls.OfType<ucImagenEquipo>().ToArray();
            // Cleared before the click, so the result reflects this click alone.
            pulsado = null;
            // Driver.PerformClick falls back to invoking OnClick on anything that is neither a
            // ToolStripItem nor a Button.
            Driver.PerformClick(Driver.Field(imagenes.First(i => i.Position == 3), "labelPictureBox"));
            // Gives "frameNumber:images:pressed". For frame 1 with modules at positions 1, 3 and 5
            // and position 3 clicked, this is "1:1.1,1.3,1.5:1.3".
            return frame.FrameNumber + ":" + string.Join(",", imagenes.Select(i => i.Frame + "." + i.Position)) + ":" + pulsado;
        }

        private static string Texto(byte[] xml) => xml == null ? null : Encoding.UTF8.GetString(xml);

        /// <summary>Loads a section of text, list and integer parameters, edits two of them and gives back its XML.</summary>
        private static string[] EditarSeccionDesconocida(FormPrincipal m)
        {
            // Section 40 AJUSTES with three IO parameters: text NOMBRE, list MODO and integer
            // NIVEL.
            const string seccion = "40\rAJUSTES\r<p>\r1\rNOMBRE\rIO\r<t>\rSALA\r</t>\r</p>\r<p>\r2\rMODO\rIO\r<l>\rA\rA\rB\r</l>\r</p>\r<p>\r3\rNIVEL\rIO\r<i>\r5\r0\r10\r1\r</i>\r</p>\r</s>\r";
            ucSeccionDesconocida control = new ucSeccionDesconocida();
            control.LoadSection(SectionBase.ReadSection(new ByteStreamReader(new MemoryStream(Encoding.UTF8.GetBytes(seccion)))));
            // Nothing is edited yet, so the test expects null here.
            string sinCambios = Texto(control.SectionToXmlBytes());
            ((ucpgTexto)control.Controls[0]).Controls.OfType<TextBox>().First().Text = "PATIO";
            ((ucpgListaTexto)control.Controls[1]).Value = "B";
            bool cambios = control.ThereAreChangesInParameters();
            // After the two edits, the XML holds only NOMBRE and MODO, with no access lines; NIVEL
            // is left out.
            string xml = Texto(control.SectionToXmlBytes());
            // The edits become the new baseline, so the XML taken after this call is null again.
            control.ChangeParameters();
            return new[] { sinCambios, cambios.ToString(), xml, Texto(control.SectionToXmlBytes()) };
        }

        private static string comando;

        /// <summary>
        /// Stores the XML that InitFpgaCommanded passes; it stays null if the event is not raised.
        /// </summary>
        private static void GuardarComando(string xml) => comando = xml;

        /// <summary>ucEquipo's extended tab of a TTT: its Init FPGA button through ucEquipo's event.</summary>
        private static string PulsarInitFpga(FormPrincipal m)
        {
            ucEquipo equipo = new ucEquipo();
            // A new ucEquipo has no module loaded, so moduleType is set by reflection before
            // GetS08ExtendedTab builds the tab for a TTT.
            typeof(ucEquipo).GetField("moduleType", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(equipo, ModuleTypes.Ttt8000);
            TabPage pagina = (TabPage)Driver.Call(equipo, "GetS08ExtendedTab");
            equipo.InitFpgaCommanded += GuardarComando;
            comando = null;
            ((Button)Driver.Field(pagina.Controls[0], "initFpgaButton")).PerformClick();
            return comando;
        }

        #endregion

        private static void Conectar(ProgramHost p)
        {
            // The click is posted, so WaitFor polls until the tree lists the four modules of
            // headend.txt and the link is free.
            p.Driver.Click("tsbtConectar");
            p.Driver.WaitFor(m => NodosEquipo(m).Length == 4 && Driver.LinkFree, 30000, "the tree did not list the four modules");
        }

        private static void Leer(ProgramHost p, string direccion)
        {
            // The next selection waits for the link to be free and for no FormEnvioDatos to be
            // open.
            p.Driver.WaitFor(m => Driver.LinkFree
                && !Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "FormEnvioDatos"), 30000, "the link did not come free");
            // The selection is posted, so Run returns while the program reads. The != null check
            // only turns the IAsyncResult into a bool.
            p.Driver.Run((m, d) => m.BeginInvoke((Action)(() => Seleccionar(m, d))) != null, direccion);
            // Each poll first answers any memorize question with Yes, which keeps polling, and
            // only then checks that the module is shown.
            Driver.WaitUntil(() => p.Driver.Run((m, d) => !ResponderSi(m) && Mostrado(m, d), direccion), 30000, "module " + direccion + " was not shown");
        }

        [Fact]
        public void AFrameLoadsItsModulesAndReportsTheOnePressed()
        {
            using (ProgramHost p = new ProgramHost())
            {
                Assert.Equal("1:1.1,1.3,1.5:1.3", p.Driver.Run(m => CargarFrameYPulsar(m)));
            }
        }

        [Fact]
        public void EachModuleReadShowsTheTabsOfItsKindWithTheModulesValues()
        {
            using (IniciarStub())
            using (ProgramHost p = new ProgramHost())
            {
                Conectar(p);
                // The kind of module fixes the tabs and their order; 1.1 has only ucStatus.
                string[] esperadas =
                {
                    "1.1=ucStatus",
                    "1.3=ucDVB_T_INPUT,ucRFOutput,ucDVB_T_OUTPUT,ucOUTPUT_SERVICES,ucPSIEdit,ucStatus",
                    "1.5=ucStandard,ucRFOutput,ucVIDEO_AUDIO,ucStatus",
                    "2.2=ucRFOutput,ucDVB_C_OUTPUT,ucLNB,ucSATInput,ucOUTPUT_SERVICES,ucPSIEdit,ucStatus"
                };
                foreach (string e in esperadas)
                {
                    string direccion = e.Split('=')[0];
                    Leer(p, direccion);
                    Assert.Equal(e, direccion + "=" + p.Driver.Run(m => string.Join(",", Paginas(Equipo(m)).Select(t => t.Controls[0].GetType().Name))));
                    // Sample values from headend.txt checked as the tabs show them.
                    if (direccion == "1.3")
                        Assert.Equal("618", p.Driver.Run((m, r) => Valor(m, r), "ucDVB_T_INPUT.InFreqMhz"));
                    if (direccion == "1.5")
                        Assert.Equal("-13", p.Driver.Run((m, r) => Valor(m, r), "ucVIDEO_AUDIO.AudCarrierLvl"));
                    if (direccion == "2.2")
                    {
                        Assert.Equal("DVB-S2", p.Driver.Run((m, r) => Valor(m, r), "ucSATInput.DvbMode"));
                        Assert.Equal("64QAM", p.Driver.Run((m, r) => Valor(m, r), "ucDVB_C_OUTPUT.QamMode"));
                    }
                }
                // No error box may remain after all four reads.
                Assert.Empty(p.Driver.Run(m => Mensajes(m)));
            }
        }

        /// <summary>
        /// "module tab.editor=value section.parameter=value-in-the-stand-in Property=value-shown":
        /// a change in each section tab of each kind of module of the stand-in.
        /// </summary>
        private static readonly string[] Cambios =
        {
            "1.3 ucDVB_T_INPUT.inFreqMhzNumericUpDown=650.5 18.2=650.500 InFreqMhz=650.5",
            "1.3 ucRFOutput.outLevelDbuvNumericUpDown=85.5 11.2=85.500 OutLevelDbuv=85.5",
            "1.3 ucRFOutput.outputChannelComboBox=25 11.7=25 OutputChannel=25",
            "1.3 ucDVB_T_OUTPUT.qamModeComboBox=16QAM 16.2=16QAM QamMode=16QAM",
            "1.5 ucStandard.standardComboBox=D/K 10.1=D/K Standard=D/K",
            "1.5 ucRFOutput.outFreqMhzNumericUpDown=482.25 11.1=482.250 OutFreqMhz=482.25",
            "1.5 ucVIDEO_AUDIO.videoTestCheckBox=True 12.1=1 VideoTest=True",
            "1.5 ucVIDEO_AUDIO.audCarrierLvlComboBox=-16 12.5=-16 AudCarrierLvl=-16",
            "2.2 ucRFOutput.outputRfCheckBox=True 11.3=1 OutputRf=True",
            "2.2 ucDVB_C_OUTPUT.qamModeComboBox=256QAM 15.1=256QAM QamMode=256QAM",
            "2.2 ucDVB_C_OUTPUT.rollOffComboBox=0.20 15.3=0.20 RollOff=0.20",
            "2.2 ucLNB.lnbPolarityComboBox=HORIZONTAL 27.1=HORIZONTAL LnbPolarity=HORIZONTAL",
            "2.2 ucSATInput.dvbModeComboBox=DVB-S 19.2=DVB-S DvbMode=DVB-S"
        };

        /// <summary>Value of a parameter "section.parameter" of module "F.P" in the stand-in.</summary>
        private static string EnCabecera(HeadendStub.Servidor stub, string direccion, string ruta)
        {
            string[] sp = ruta.Split('.');
            HeadendStub.Parametro parametro = stub.Modulos.First(x => x.Direccion == direccion).Seccion(int.Parse(sp[0])).Parametro(int.Parse(sp[1]));
            // The stored value is the line at index Resto + 1 of the parameter's Lineas.
            return parametro.Lineas[parametro.Resto + 1];
        }

        [Fact]
        public void ValuesChangedInTheTabsAreProgrammedAndReadBack()
        {
            using (HeadendStub.Servidor stub = IniciarStub())
            using (ProgramHost p = new ProgramHost())
            {
                Conectar(p);
                // Each entry of Cambios holds four fields, for example "1.3", then editor=650.5,
                // then 18.2=650.500, then InFreqMhz=650.5. Grouping by address reads each module
                // once, applies all of its edits and programs them together.
                foreach (IGrouping<string, string[]> modulo in Cambios.Select(c => c.Split(' ')).GroupBy(c => c[0]))
                {
                    Leer(p, modulo.Key);
                    foreach (string[] c in modulo)
                        p.Driver.Run((m, o) => Editar(m, o), c[1]);
                    p.Driver.Run(m => Programar(m));
                    p.Driver.WaitFor(m => Programado(m), 30000, "module " + modulo.Key + " was not programmed");
                    foreach (string[] c in modulo)
                        Assert.Equal(c[0] + " " + c[2], c[0] + " " + c[2].Split('=')[0] + "=" + EnCabecera(stub, c[0], c[2].Split('=')[0]));
                }
                // Each module's PROGRAMACION lists exactly the sections edited. Leaving 1.3 and
                // 1.5, with the question answered Yes, adds their MEMORIZACION. 2.2 is never left,
                // so it has none.
                Assert.Equal(new[] { "1.3;TTT 8000;PROGRAMACION S11,S16,S18", "1.3;TTT 8000;MEMORIZACION", "1.5;SM 8000;PROGRAMACION S10,S11,S12", "1.5;SM 8000;MEMORIZACION", "2.2;SCT 8000;PROGRAMACION S11,S15,S19,S27" },
                    stub.Logs.Select(l => l.Substring(l.IndexOf(';') + 1)).ToArray());

                foreach (string[] c in Cambios.Select(c => c.Split(' ')))
                {
                    Leer(p, c[0]);
                    // Reading each module again checks that the tab's property shows the value the
                    // server now holds.
                    Assert.Equal(c[0] + " " + c[3], c[0] + " " + c[3].Split('=')[0] + "=" + p.Driver.Run((m, r) => Valor(m, r), c[1].Split('.')[0] + "." + c[3].Split('=')[0]));
                }

                // A step button pressed with a value out of range in its box: the limits message takes the release, and no step follows it
                lock (stub)
                {
                    HeadendStub.Bloque ttt = stub.Modulos.First(x => x.Direccion == "1.3");
                    ttt.Secciones.RemoveAll(x => x.Numero == 23);
                    // Section 23 becomes a PSI EDIT whose Network ID parameter 3 holds 10, so the
                    // 500 typed next is outside its range.
                    ttt.Secciones.AddRange(HeadendStub.Bloque.Leer("<m>\n<s>\n23\nPSI EDIT\n<p>\n3\nNetwork ID\nIO\n<i>\n10\n1\n100\n1\n</i>\n</p>\n</s>\n</m>\n")[0].Secciones);
                }
                // Read again so that the PSI tab is built from the new section.
                Leer(p, "1.3");
                p.Driver.Run(m => EscribirNetworkId(m, "500"));
                // Posted because the press opens a modal box that would block Run.
                p.Driver.Post(m => PulsarNetworkIdMas(m));
                // Waits for the limits box to finish loading, then closes it with OK.
                p.Driver.OnForm("MessageBoxForm", f => f.DialogResult = DialogResult.OK);
                // The pause gives any step the button might still send time to show its effect
                // before the check.
                System.Threading.Thread.Sleep(1500);
                // The value stays 10, neither 500 nor a step from it.
                Assert.Equal("10", p.Driver.Run((m, r) => Valor(m, r), "ucPSIEdit.NetworkId"));
                Assert.Empty(p.Driver.Run(m => Mensajes(m)));
            }
        }

        /// <summary>
        /// A FRANSAT 8000 at 2.3 for one test: the SCT's block under that name, without its DVB-C
        /// output, with the TTT's DVB-T output and a FRANSAT MUX section (parameter 1, integer).
        /// </summary>
        private static void AñadirFransat(HeadendStub.Servidor stub)
        {
            // A clone, so the SCT at 2.2 stays as the server serves it.
            HeadendStub.Bloque fransat = stub.Modulos.First(x => x.Direccion == "2.2").Clonar();
            List<string> cfg = fransat.Seccion(0).Lineas;
            cfg[cfg.IndexOf("ADDRESS: 2.2")] = "ADDRESS: 2.3";
            cfg[cfg.IndexOf("POSICION: 2")] = "POSICION: 3";
            cfg[cfg.IndexOf("SCT 8000")] = Constants.Fransat8000ModuleName;
            fransat.Secciones.RemoveAll(s => s.Numero == 15);
            fransat.Secciones.Add(stub.Modulos.First(x => x.Direccion == "1.3").Clonar().Seccion(16));
            fransat.Secciones.AddRange(HeadendStub.Bloque.Leer("<m>\n<s>\n26\nFRANSAT MUX\n<p>\n1\nMultiplex\nIO\n<i>\n3\n1\n12\n1\n</i>\n</p>\n</s>\n</m>\n")[0].Secciones);
            stub.Modulos.Add(fransat);
        }

        [Fact]
        public void TheFransatMuxTabShowsTheMultiplexAndProgramsItsChange()
        {
            using (HeadendStub.Servidor stub = IniciarStub())
            {
                AñadirFransat(stub);
                using (ProgramHost p = new ProgramHost())
                {
                    p.Driver.Click("tsbtConectar");
                    // The added FRANSAT makes five modules in the tree.
                    p.Driver.WaitFor(m => NodosEquipo(m).Length == 5 && Driver.LinkFree, 30000, "the tree did not list the five modules");
                    Leer(p, "2.3");
                    Assert.Equal("ucFransatMux", p.Driver.Run(m => Paginas(Equipo(m))[0].Controls[0].GetType().Name));
                    Assert.Equal("3", p.Driver.Run((m, r) => Valor(m, r), "ucFransatMux.Multiplex"));

                    p.Driver.Run((m, o) => Editar(m, o), "ucFransatMux.multiplexTextBox=7");
                    p.Driver.Run(m => Programar(m));
                    p.Driver.WaitFor(m => Programado(m), 30000, "the FRANSAT 8000 was not programmed");
                    Assert.Equal("7", EnCabecera(stub, "2.3", "26.1"));
                    // Only section 26 is programmed, and there is no memorization, because 2.3 has
                    // not been left yet.
                    Assert.Equal(new[] { "2.3;FRANSAT 8000;PROGRAMACION S26" }, stub.Logs.Select(l => l.Substring(l.IndexOf(';') + 1)).ToArray());

                    // Going to 1.1 and back makes the program read 2.3 again, so the 7 comes from
                    // the server and not from the edited box.
                    Leer(p, "1.1");
                    Leer(p, "2.3");
                    Assert.Equal("7", p.Driver.Run((m, r) => Valor(m, r), "ucFransatMux.Multiplex"));
                    Assert.Empty(p.Driver.Run(m => Mensajes(m)));
                }
            }
        }

        [Fact]
        public void AutoModeAndInitTunerOfTheInputTabsProgramTheirParameter()
        {
            using (HeadendStub.Servidor stub = IniciarStub())
            using (ProgramHost p = new ProgramHost())
            {
                Conectar(p);
                // Each entry names an address, a button, and the parameter the press must set to 1
                // in the server.
                foreach (string[] c in new[] { "1.3 ucDVB_T_INPUT.autoModeButton 18.12", "2.2 ucSATInput.initTunerButton 19.1" }.Select(c => c.Split(' ')))
                {
                    Leer(p, c[0]);
                    p.Driver.Run((m, r) => Pulsar(m, r), c[1]);
                    p.Driver.WaitFor(m => Programado(m), 30000, c[1] + " programmed nothing");
                    Assert.Equal(c[0] + " " + c[2] + "=1", c[0] + " " + c[2] + "=" + EnCabecera(stub, c[0], c[2]));
                }
                // Only PROGRAMACION lines are kept, since leaving 1.3 may add a memorization.
                Assert.Equal(new[] { "1.3;TTT 8000;PROGRAMACION S18", "2.2;SCT 8000;PROGRAMACION S19" },
                    stub.Logs.Select(l => l.Substring(l.IndexOf(';') + 1)).Where(l => l.Contains("PROGRAMACION")).ToArray());
                Assert.Empty(p.Driver.Run(m => Mensajes(m)));
            }
        }

        [Fact]
        public void AnUnknownSectionGivesBackOnlyTheChangedValues()
        {
            using (ProgramHost p = new ProgramHost())
            {
                // The four results are: the XML before the edits, whether there are changes, the
                // XML after the edits, and the XML after ChangeParameters.
                string[] r = p.Driver.Run(m => EditarSeccionDesconocida(m));
                Assert.Null(r[0]);
                Assert.Equal("True", r[1]);
                Assert.Equal("<m>\r<s>\r40\rAJUSTES\r<p>\r1\rNOMBRE\r<t>\rPATIO\r</t>\r</p>\r<p>\r2\rMODO\r<l>\rB\r</l>\r</p>\r</s>\r</m>\r", r[2]);
                Assert.Null(r[3]);
            }
        }

        [Fact]
        public void TheExtendedTabsCommandComesOutAsItsXml()
        {
            using (ProgramHost p = new ProgramHost())
            {
                // The Init FPGA press comes out as section 8 EXTENDED with parameter 1 set to 1 in
                // a <B> block.
                Assert.Equal("<m>\r<s>\r8\rEXTENDED\r<p>\r1\rInit FPGA\r<B>\r1\r</B>\r</p>\r</s>\r</m>\r", p.Driver.Run(m => PulsarInitFpga(m)));
            }
        }
    }
}
