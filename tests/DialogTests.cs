using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CabeceraUserControls;
using Xunit;

namespace VisualizadorCabecera.Tests
{
    /// <summary>
    /// The program's own dialogs started from their menu or button in the running program: language,
    /// local IP, firmware update of the headend's modules and Update UCF, against the headend stand-in.
    /// </summary>
    public class DialogTests
    {
        private static HeadendStub.Servidor IniciarStub()
        {
            return HeadendStub.Program.Iniciar(20014, 50100, AppDomain.CurrentDomain.BaseDirectory);
        }

        private static IEnumerable<TreeNode> NodosEquipo(FormPrincipal m)
        {
            TreeView arbol = (TreeView)Driver.Field(m, "ucTreeView1");
            return arbol.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).SelectMany(n => n.Nodes.Cast<TreeNode>());
        }

        private static IEnumerable<Control> Controles(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Controles(x)));
        }

        private static string Texto(string clave) => new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", typeof(FormPrincipal).Assembly).GetString(clave, Application.CurrentCulture);

        /// <summary>The program's settings as saved (a fresh instance reads them from the user's file).</summary>
        private static SettingsBase Guardados() => (SettingsBase)Activator.CreateInstance(Driver.Settings.GetType(), true);

        /// <summary>Puts one saved setting back to its value before the test (through the program's own instance:
        /// under Mono a second instance's Save writes a user.config it cannot read again).</summary>
        private static bool Restaurar(string nombre, string valor)
        {
            Driver.Settings[nombre] = valor;
            Driver.Settings.Save();
            return true;
        }

        /// <summary>Answers the open message box; gives back its text.</summary>
        private static string Responder(ProgramHost p, DialogResult respuesta)
        {
            string texto = p.Driver.OnForm("MessageBoxForm", f => (string)Driver.Field(f, "msgbox_text"));
            p.Driver.Run((m, r) => { Application.OpenForms.Cast<Form>().First(f => f.GetType().Name == "MessageBoxForm").DialogResult = r; return true; }, respuesta);
            return texto;
        }

        /// <summary>Clicks a button of the form after returning (for buttons that open a modal window).</summary>
        private static bool PulsarLuego(Form f, string boton)
        {
            f.BeginInvoke((Action)(() => Driver.PerformClick(Driver.Field(f, boton))));
            return true;
        }

        /// <summary>PulsarLuego in the program's own context, as a user's click runs: a step the test posts carries
        /// the test thread's context (its culture too), and a culture the program sets in it is undone when it ends.</summary>
        private static bool PulsarComoUsuario(Form f, string boton)
        {
            using (System.Threading.ExecutionContext.SuppressFlow())
                return PulsarLuego(f, boton);
        }

        /// <summary>f's result on the program's thread in its own context (called off that thread, through InDomain).</summary>
        private static T EnElPrograma<T>(Func<T> f)
        {
            using (System.Threading.ExecutionContext.SuppressFlow())
                return (T)Application.OpenForms.OfType<FormPrincipal>().First().Invoke(f);
        }

        private static bool Cerrado(FormPrincipal m, string formulario) => !Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == formulario);

        /// <summary>A .fsu file: the header chequearCabecera accepts (or a wrong NAME line), one byte, the body.</summary>
        private static string Fichero(bool cabeceraCorrecta, int bytes)
        {
            string ruta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".fsu");
            byte[] cabecera = Encoding.ASCII.GetBytes("<H>\n" + (cabeceraCorrecta ? "NAME:UCF TEST" : "NAME:XYZ") + "\nFW:FW2\nVERSION:3.12\nREBOOT:NO\n</H>\n");
            File.WriteAllBytes(ruta, cabecera.Concat(Enumerable.Range(0, bytes).Select(i => (byte)i)).ToArray());
            return ruta;
        }

        private static string CulturaDeLosTextos() => ((System.Globalization.CultureInfo)typeof(FormPrincipal).Assembly.GetType("VisualizadorCabecera.VisualizadorCabecera")
            .GetProperty("Culture", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null)).Name;

        [Fact]
        public void LanguageChosenIsAppliedAndStored()
        {
            using (ProgramHost p = new ProgramHost())
            {
                string antes = p.Driver.Run(m => (string)Guardados()["IdiomaSeleccionado"]);
                try
                {
                    // A text spoiled before: InitializeLanguage puts it back, in English, after the choice.
                    p.Driver.Run(m => ((ToolStripItem)Driver.Field(m, "archivoToolStripMenuItem")).Text = "?");
                    p.Driver.Run(m => PulsarComoUsuario(m, "idiomaToolStripMenuItem"));
                    p.Driver.OnForm("FormIdiomas", f => { ((ComboBox)Driver.Field(f, "cmbIdiomas")).SelectedIndex = 1; return PulsarComoUsuario(f, "btAceptar"); });
                    p.Driver.WaitFor(m => Cerrado(m, "FormIdiomas") && ((ToolStripItem)Driver.Field(m, "archivoToolStripMenuItem")).Text != "?", 10000, "the texts were not reloaded after FormIdiomas");

                    // The culture of the program's resources (SetCulture sets it with the thread's: a step the test
                    // runs through Invoke carries the test thread's culture, so the thread's is not read here).
                    string[] r = p.Driver.Run(m => new[] { CulturaDeLosTextos(), (string)Driver.Settings["IdiomaSeleccionado"], (string)Guardados()["IdiomaSeleccionado"], ((ToolStripItem)Driver.Field(m, "archivoToolStripMenuItem")).Text });
                    Assert.Equal(new[] { "en-GB", "en-GB", "en-GB", "File" }, r);

                    // Back to español: the alarm texts too, read (AlarmStrings) in the program's thread's culture.
                    p.Driver.Run(m => PulsarComoUsuario(m, "idiomaToolStripMenuItem"));
                    p.Driver.OnForm("FormIdiomas", f => { ((ComboBox)Driver.Field(f, "cmbIdiomas")).SelectedIndex = 0; return PulsarComoUsuario(f, "btAceptar"); });
                    p.Driver.WaitFor(m => Cerrado(m, "FormIdiomas") && ((ToolStripItem)Driver.Field(m, "archivoToolStripMenuItem")).Text == "Archivo", 10000, "the Spanish texts did not come back");
                    Assert.Equal("Error de lista: LCN ya utilizado", p.Driver.InDomain(() => EnElPrograma(() => CabeceraUserControls.Utils.AlarmStrings.GetAlarmStringMessage("82"))));
                }
                finally
                {
                    p.Driver.Run((m, a) => Restaurar("IdiomaSeleccionado", a), antes);
                }
            }
        }

        [Fact]
        public void LocalIpIsCheckedStoredAndUsedByTheLanConnection()
        {
            using (IniciarStub())
            using (ProgramHost p = new ProgramHost("LAN", "127.0.0.9"))
            {
                string antes = p.Driver.Run(m => (string)Guardados()["IpLanLocal"]);
                try
                {
                    p.Driver.Click("establecerIPLocalToolStripMenuItem");
                    p.Driver.OnForm("FormEstablecerIpLocal", f => { ((TextBox)Driver.Field(f, "tbIp")).Text = "999.1.1.1"; return PulsarLuego(f, "btAceptar"); });
                    Assert.Equal(Texto("ConfiguracionRemota_IPNoValida"), Responder(p, DialogResult.OK));
                    // The refused address gives way to the stored one once the message box has returned.
                    Driver.WaitUntil(() => p.Driver.OnForm("FormEstablecerIpLocal", f => ((TextBox)Driver.Field(f, "tbIp")).Text) == "127.0.0.9", 10000, "the stored IP was not put back");

                    p.Driver.OnForm("FormEstablecerIpLocal", f => { ((TextBox)Driver.Field(f, "tbIp")).Text = "127.0.0.1"; return PulsarLuego(f, "btAceptar"); });
                    p.Driver.WaitFor(m => Cerrado(m, "FormEstablecerIpLocal"), 10000, "FormEstablecerIpLocal did not close");
                    Assert.Equal("127.0.0.1", p.Driver.Run(m => (string)Guardados()["IpLanLocal"]));

                    p.Driver.Click("tsbtConectar");
                    p.Driver.WaitFor(m => NodosEquipo(m).Count() == 4, 30000, "the LAN connection to the IP set did not list the modules");
                }
                finally
                {
                    p.Driver.Run((m, a) => Restaurar("IpLanLocal", a), antes);
                }
            }
        }

        private static string Fila(DataGridViewRow fila) => fila.Cells[1].Value + "|" + fila.DefaultCellStyle.BackColor.Name;

        private static string[] EstadoActualizacion(Form f)
        {
            ProgressBar barra = (ProgressBar)Driver.Field(f, "progressBar1");
            DataGridView tabla = (DataGridView)Driver.Field(f, "dgvEquipos");
            return new[] { barra.Value > 0 && barra.Value == barra.Maximum ? "completo" : barra.Value + "/" + barra.Maximum, ((TextBox)Driver.Field(f, "tbInfo")).Text, ((Button)Driver.Field(f, "btActualizar")).Enabled.ToString() }
                .Concat(tabla.Rows.Cast<DataGridViewRow>().Select(Fila)).ToArray();
        }

        /// <summary>Selects the module type and ticks every module of it.</summary>
        private static bool Marcar(Form f, string tipo)
        {
            ComboBox tipos = (ComboBox)Driver.Field(f, "cmbTipoEquipo");
            tipos.SelectedItem = tipos.Items.Cast<string>().First(t => t.Contains(tipo));
            foreach (DataGridViewRow fila in ((DataGridView)Driver.Field(f, "dgvEquipos")).Rows)
                fila.Cells[0].Value = true;
            return true;
        }

        private static string Firmware(HeadendStub.Servidor stub, string direccion)
        {
            List<string> cfg = stub.Modulos.First(x => x.Direccion == direccion).Seccion(0).Lineas;
            return cfg[cfg.FindIndex(l => l.StartsWith("HW")) + 1];
        }

        [Fact]
        public void FirmwareIsSentToTwoModulesCancelledAndAWrongHeaderRefused()
        {
            string correcto = Fichero(true, 1500 * 999);
            string erroneo = Fichero(false, 10);
            try
            {
                using (HeadendStub.Servidor stub = IniciarStub())
                {
                    // A second TTT at 1.4, so that two modules of one type can be updated together.
                    HeadendStub.Bloque otro = stub.Modulos.First(x => x.Direccion == "1.3").Clonar();
                    List<string> cfg = otro.Seccion(0).Lineas;
                    cfg[cfg.IndexOf("ADDRESS: 1.3")] = "ADDRESS: 1.4";
                    cfg[cfg.IndexOf("POSICION: 3")] = "POSICION: 4";
                    stub.Modulos.Add(otro);

                    using (ProgramHost p = new ProgramHost())
                    {
                        p.Driver.Click("tsbtConectar");
                        p.Driver.WaitFor(m => NodosEquipo(m).Count() == 5, 30000, "the five modules were not listed");
                        p.Driver.Click("actualizaciónDelFirmwareToolStripMenuItem");

                        p.Driver.OnForm("FormActualizacionFirmware", f => PulsarLuego(f, "btAbrir"));
                        p.Driver.ChooseFile(erroneo);
                        Assert.Equal(Texto("ActualizacionFW_ErrorCabeceraFW"), Responder(p, DialogResult.OK));
                        Assert.Equal("", p.Driver.OnForm("FormActualizacionFirmware", f => ((Label)Driver.Field(f, "lbArchivo")).Text));

                        p.Driver.OnForm("FormActualizacionFirmware", f => PulsarLuego(f, "btAbrir"));
                        p.Driver.ChooseFile(correcto);
                        // The file is loaded only once the file dialog's ShowDialog has returned: a click before that finds no firmware.
                        Driver.WaitUntil(() => p.Driver.OnForm("FormActualizacionFirmware", f => ((Label)Driver.Field(f, "lbArchivo")).Text) == Path.GetFileName(correcto), 10000, "the firmware file was not loaded");
                        p.Driver.OnForm("FormActualizacionFirmware", f => Marcar(f, "TTT") && PulsarLuego(f, "btActualizar"));
                        Driver.WaitUntil(() => p.Driver.OnForm("FormActualizacionFirmware", f => EstadoActualizacion(f)[1].Contains(Texto("ActualizacionFW_UltimoFWActualizado"))), 30000, "the update did not end");

                        string[] r = p.Driver.OnForm("FormActualizacionFirmware", f => EstadoActualizacion(f));
                        Assert.Equal("completo", r[0]);
                        Assert.Contains(string.Format(Texto("InfoSeguimientoFinOK"), "1.3"), r[1]);
                        Assert.Contains(string.Format(Texto("InfoSeguimientoFinOK"), "1.4"), r[1]);
                        Assert.Equal(new[] { "1.3|LightGreen", "1.4|LightGreen" }, r.Skip(3).ToArray());
                        Assert.Equal(new[] { "FW 3.12", "FW 3.12" }, new[] { Firmware(stub, "1.3"), Firmware(stub, "1.4") });

                        // Again, cancelled in the middle.
                        lock (stub) stub.Logs.Clear();
                        p.Driver.OnForm("FormActualizacionFirmware", f => PulsarLuego(f, "btActualizar"));
                        Driver.WaitUntil(() => p.Driver.OnForm("FormActualizacionFirmware", f => ((Button)Driver.Field(f, "btCancelar")).Enabled), 30000, "the second update did not start");
                        p.Driver.OnForm("FormActualizacionFirmware", f => PulsarLuego(f, "btCancelar"));
                        Assert.Equal(Texto("ActualizacionFW_PreguntaCancelar"), Responder(p, DialogResult.Yes));
                        Driver.WaitUntil(() => p.Driver.OnForm("FormActualizacionFirmware", f => EstadoActualizacion(f)[1].Contains(Texto("InfoUpdateFWCancelado"))), 30000, "the cancel was not shown");
                        r = p.Driver.OnForm("FormActualizacionFirmware", f => EstadoActualizacion(f));
                        Assert.NotEqual("completo", r[0]);
                        Assert.Equal("True", r[2]);
                        lock (stub) Assert.DoesNotContain(stub.Logs, l => l.Contains("UPDATE"));
                    }
                }
            }
            finally
            {
                File.Delete(correcto);
                File.Delete(erroneo);
            }
        }

        private static bool Mostrando(FormPrincipal m, string direccion)
        {
            ucEquipo e = (ucEquipo)Driver.Field(m, "ucEquipo1");
            return e != null && e.EquipoVirtual != null && e.EquipoVirtual.cfg.Frame + "." + e.EquipoVirtual.cfg.Position == direccion
                && Controles(e).OfType<ucStatus>().Any();
        }

        /// <summary>The counter of the last FormUpdateUCF (kept after it closes).</summary>
        private static string ProgresoUcf(FormPrincipal m) => ((Label)Driver.Field(Driver.Field(m, "updateUcfWindow"), "lbContador")).Text;

        [Fact]
        public void UpdateUcfOfTheMcuShowsItsProgress()
        {
            string fichero = Fichero(true, 1500 * 999);
            try
            {
                using (IniciarStub())
                using (ProgramHost p = new ProgramHost())
                {
                    p.Driver.Click("tsbtConectar");
                    p.Driver.WaitFor(m => NodosEquipo(m).Count() == 4, 30000, "the four modules were not listed");
                    p.Driver.Run(m => (((TreeView)Driver.Field(m, "ucTreeView1")).SelectedNode = NodosEquipo(m).First(n => n.Text.Contains("MCU"))) != null);
                    p.Driver.WaitFor(m => Mostrando(m, "1.1"), 20000, "the MCU was not shown");

                    // The Update UCF button of the MCU's status tab is hidden in its designer and nothing shows
                    // it, so its click handler is called as the button would.
                    p.Driver.Post(m => Driver.Call(Controles((Control)Driver.Field(m, "ucEquipo1")).OfType<ucStatus>().Single(), "UpdateUcfButtonClick", null, EventArgs.Empty));
                    p.Driver.ChooseFile(fichero);
                    // The UCF goes to the MCU's fixed index 224 (sent as address 224.0); the progress window shows
                    // the bytes the MCU has taken (the file without its header) and closes at the end.
                    p.Driver.OnForm("FormUpdateUCF", f => true, 30000);
                    p.Driver.WaitFor(m => Cerrado(m, "FormUpdateUCF"), 30000, "FormUpdateUCF did not close at the end");
                    Assert.Equal("1498500 / 1498500", p.Driver.Run(m => ProgresoUcf(m)));
                }
            }
            finally
            {
                File.Delete(fichero);
            }
        }
    }
}
