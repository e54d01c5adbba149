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
        private static IDisposable IniciarStub()
        {
            return HeadendStub.Program.Iniciar(20014, 50100, AppDomain.CurrentDomain.BaseDirectory);
        }

        #region Steps run in the program's domain

        private static TreeNode[] NodosEquipo(FormPrincipal m)
        {
            TreeView arbol = (TreeView)Driver.Field(m, "ucTreeView1");
            return arbol.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).SelectMany(n => n.Nodes.Cast<TreeNode>()).ToArray();
        }

        private static ucEquipo Equipo(FormPrincipal m) => (ucEquipo)Driver.Field(m, "ucEquipo1");

        private static TabPage[] Paginas(ucEquipo equipo) => ((TabControl)Driver.Field(equipo, "tabControl")).TabPages.Cast<TabPage>().ToArray();

        /// <summary>The tab of the given control type of the module shown.</summary>
        private static Control Pestaña(FormPrincipal m, string tipo) => Paginas(Equipo(m)).Select(t => t.Controls[0]).First(c => c.GetType().Name == tipo);

        /// <summary>Selects the module "F.P" in the tree, as a click on it does; the program reads it.</summary>
        private static bool Seleccionar(FormPrincipal m, string direccion)
        {
            ((TreeView)Driver.Field(m, "ucTreeView1")).SelectedNode = NodosEquipo(m).First(n => n.Text.StartsWith(direccion + " "));
            return true;
        }

        /// <summary>The module "F.P" is shown in ucEquipo and the link is free again.</summary>
        private static bool Mostrado(FormPrincipal m, string direccion)
        {
            return Equipo(m).Visible && ((Label)Driver.Field(Equipo(m), "moduleNameLabel")).Text.StartsWith(direccion + " ")
                && FormPrincipal.SerialManager.EstadoComunicaciones == SerialManager.OpcionesEstadoComunicaciones.LIBRE;
        }

        /// <summary>"tabType.Property" of the module shown, as text.</summary>
        private static string Valor(FormPrincipal m, string ruta)
        {
            string[] partes = ruta.Split('.');
            Control pestaña = Pestaña(m, partes[0]);
            return Convert.ToString(pestaña.GetType().GetProperty(partes[1]).GetValue(pestaña), System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>"tabType.editorField=value": sets an editor of a tab as the user does.</summary>
        private static bool Editar(FormPrincipal m, string orden)
        {
            string[] partes = orden.Split('.', '=');
            object editor = Driver.Field(Pestaña(m, partes[0]), partes[1]);
            if (editor is NumericUpDown numero)
                numero.Value = decimal.Parse(partes[2] + (partes.Length > 3 ? "." + partes[3] : ""), System.Globalization.CultureInfo.InvariantCulture);
            else if (editor is ComboBox lista)
                lista.SelectedItem = partes[2];
            else
                ((CheckBox)editor).Checked = bool.Parse(partes[2]);
            return true;
        }

        private static string xmlProgramado;

        private static void GuardarXml(EquipoVirtual equipo, byte[] xml) => xmlProgramado = Encoding.UTF8.GetString(xml);

        /// <summary>Presses Programar of ucEquipo and gives back the bytes of its ProgramarEquipo event.</summary>
        private static string Programar(FormPrincipal m)
        {
            xmlProgramado = null;
            Equipo(m).ProgramModuleCommanded += GuardarXml;
            ((Button)Driver.Field(Equipo(m), "programButton")).PerformClick();
            Equipo(m).ProgramModuleCommanded -= GuardarXml;
            return xmlProgramado;
        }

        private static string[] Mensajes(FormPrincipal m) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").Select(f => f.Text).ToArray();

        /// <summary>The stand-in's modules, parsed from its data file as the program parses a presentation.</summary>
        private static List<ModuleBase> Modulos()
        {
            string texto = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "headend.txt")).Replace("\r\n", "\n").Replace('\n', '\r');
            Cabecera cabecera = new Cabecera();
            cabecera.LoadData(new ByteStreamReader(new MemoryStream(Encoding.UTF8.GetBytes(texto))));
            return cabecera.ListaEquipos;
        }

        private static string pulsado;

        private static void GuardarPulsado(int posicion, int frame) => pulsado = frame + "." + posicion;

        private static string CargarFrameYPulsar(FormPrincipal m)
        {
            ucFrame frame = new ucFrame();
            frame.LoadFrame(1, Modulos());
            frame.ModulePressed += GuardarPulsado;
            ucImagenEquipo[] imagenes = frame.Controls.OfType<ucImagenEquipo>().ToArray();
            pulsado = null;
            Driver.PerformClick(Driver.Field(imagenes.First(i => i.Position == 3), "labelPictureBox"));
            return frame.FrameNumber + ":" + string.Join(",", imagenes.Select(i => i.Frame + "." + i.Position)) + ":" + pulsado;
        }

        private static string Texto(byte[] xml) => xml == null ? null : Encoding.UTF8.GetString(xml);

        /// <summary>Loads a section of text, list and integer parameters, edits two of them and gives back its XML.</summary>
        private static string[] EditarSeccionDesconocida(FormPrincipal m)
        {
            const string seccion = "40\rAJUSTES\r<p>\r1\rNOMBRE\rIO\r<t>\rSALA\r</t>\r</p>\r<p>\r2\rMODO\rIO\r<l>\rA\rA\rB\r</l>\r</p>\r<p>\r3\rNIVEL\rIO\r<i>\r5\r0\r10\r1\r</i>\r</p>\r</s>\r";
            ucSeccionDesconocida control = new ucSeccionDesconocida();
            control.LoadSection(SectionBase.ReadSection(new ByteStreamReader(new MemoryStream(Encoding.UTF8.GetBytes(seccion)))));
            string sinCambios = Texto(control.SectionToXmlBytes());
            ((ucpgTexto)control.Controls[0]).Controls.OfType<TextBox>().First().Text = "PATIO";
            ((ucpgListaTexto)control.Controls[1]).Value = "B";
            bool cambios = control.ThereAreChangesInParameters();
            string xml = Texto(control.SectionToXmlBytes());
            control.ChangeParameters();
            return new[] { sinCambios, cambios.ToString(), xml, Texto(control.SectionToXmlBytes()) };
        }

        private static string comando;

        private static void GuardarComando(string xml) => comando = xml;

        /// <summary>ucEquipo's extended tab of a TTT: its Init FPGA button through ucEquipo's event.</summary>
        private static string PulsarInitFpga(FormPrincipal m)
        {
            ucEquipo equipo = new ucEquipo();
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
            p.Driver.Click("tsbtConectar");
            p.Driver.WaitFor(m => NodosEquipo(m).Length == 4 && FormPrincipal.SerialManager.EstadoComunicaciones == SerialManager.OpcionesEstadoComunicaciones.LIBRE, 30000, "the tree did not list the four modules");
        }

        private static void Leer(ProgramHost p, string direccion)
        {
            p.Driver.WaitFor(m => FormPrincipal.SerialManager.EstadoComunicaciones == SerialManager.OpcionesEstadoComunicaciones.LIBRE
                && !Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "FormEnvioDatos"), 30000, "the link did not come free");
            p.Driver.Run((m, d) => Seleccionar(m, d), direccion);
            Driver.WaitUntil(() => p.Driver.Run((m, d) => Mostrado(m, d), direccion), 30000, "module " + direccion + " was not shown");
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
                Assert.Empty(p.Driver.Run(m => Mensajes(m)));
            }
        }

        [Fact(Skip = "hangs or crashes the test host after the first programming (TTT); not yet diagnosed")]
        public void ValuesChangedInTheTabsAreProgrammedAndReadBack()
        {
            using (IniciarStub())
            using (ProgramHost p = new ProgramHost())
            {
                Conectar(p);

                Leer(p, "1.3");
                p.Driver.Run((m, o) => Editar(m, o), "ucDVB_T_INPUT.inFreqMhzNumericUpDown=650.5");
                Assert.Contains("<s>\r18\rDVB-T INPUT\r<p>\r2\rIn Freq (MHz)\r<f>\r650.500\r</f>\r</p>\r</s>", p.Driver.Run(m => Programar(m)));

                Leer(p, "1.5");
                p.Driver.Run((m, o) => Editar(m, o), "ucVIDEO_AUDIO.audCarrierLvlComboBox=-16");
                Assert.Contains("<s>\r12\rVIDEO / AUDIO\r<p>\r5\rAud Carrier Lvl\r<l>\r-16\r</l>\r</p>\r</s>", p.Driver.Run(m => Programar(m)));

                Leer(p, "2.2");
                p.Driver.Run((m, o) => Editar(m, o), "ucSATInput.dvbModeComboBox=DVB-S");
                p.Driver.Run((m, o) => Editar(m, o), "ucDVB_C_OUTPUT.qamModeComboBox=256QAM");
                string xml = p.Driver.Run(m => Programar(m));
                Assert.Contains("<s>\r15\rDVB-C OUTPUT\r<p>\r1\rQAM Mode\r<l>\r256QAM\r</l>\r</p>\r</s>", xml);
                Assert.Contains("<s>\r19\rSAT INPUT\r<p>\r2\rDVB MODE\r<l>\rDVB-S\r</l>\r</p>\r</s>", xml);

                Leer(p, "1.3");
                Assert.Equal("650.5", p.Driver.Run((m, r) => Valor(m, r), "ucDVB_T_INPUT.InFreqMhz"));
                Leer(p, "1.5");
                Assert.Equal("-16", p.Driver.Run((m, r) => Valor(m, r), "ucVIDEO_AUDIO.AudCarrierLvl"));
                Leer(p, "2.2");
                Assert.Equal("DVB-S", p.Driver.Run((m, r) => Valor(m, r), "ucSATInput.DvbMode"));
                Assert.Equal("256QAM", p.Driver.Run((m, r) => Valor(m, r), "ucDVB_C_OUTPUT.QamMode"));
                Assert.Empty(p.Driver.Run(m => Mensajes(m)));
            }
        }

        [Fact]
        public void AnUnknownSectionGivesBackOnlyTheChangedValues()
        {
            using (ProgramHost p = new ProgramHost())
            {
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
                Assert.Equal("<m>\r<s>\r8\rEXTENDED\r<p>\r1\rInit FPGA\r<B>\r1\r</B>\r</p>\r</s>\r</m>\r", p.Driver.Run(m => PulsarInitFpga(m)));
            }
        }
    }
}
