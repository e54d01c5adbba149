/*
 * Runs the program connected over the LAN to HeadendStub and works its installation dialogs:
 * installation data, output channels and their automatic assignment, NIT tables, EqOL levels,
 * monitoring, alarms and logs, and saving, copying and pasting a whole installation. Each test
 * connects until the tree lists four modules, opens a dialog by menu click or by invoking its
 * handler, fills controls through Driver, and presses buttons by posting the click so any message
 * box can be answered through Aceptar. Results are checked in the stub's own state, read and
 * written through Valor and Cambiar. Libre is awaited between dialogs so one window never overlaps
 * the next.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VisualizadorCabecera.Tests
{
    /// <summary>
    /// The installation dialogs (Instalación and Archivo menus) in the running program against the
    /// headend stand-in on 127.0.0.1: each change is checked in the stand-in's state.
    /// </summary>
    public class InstallationDialogTests
    {
        private static HeadendStub.Servidor IniciarStub()
        {
            return HeadendStub.Program.Iniciar(20014, 50100, AppDomain.CurrentDomain.BaseDirectory);
        }

        /// <summary>Value of a parameter in the stand-in (module "F.P", or null for the headend).</summary>
        private static string Valor(HeadendStub.Servidor stub, string direccion, int seccion, int parametro)
        {
            // A null address selects the headend block; otherwise the first module whose Direccion
            // matches, and First throws when none does.
            HeadendStub.Bloque b = direccion == null ? stub.Cabecera : stub.Modulos.First(x => x.Direccion == direccion);
            HeadendStub.Parametro p = b.Seccion(seccion).Parametro(parametro);
            // The value line sits one past Resto in the parameter's lines.
            return p.Lineas[p.Resto + 1];
        }

        private static void Cambiar(HeadendStub.Servidor stub, string direccion, int seccion, int parametro, string valor)
        {
            HeadendStub.Bloque b = direccion == null ? stub.Cabecera : stub.Modulos.First(x => x.Direccion == direccion);
            HeadendStub.Parametro p = b.Seccion(seccion).Parametro(parametro);
            // Writes the same line Valor reads, changing the headend behind the program's back so
            // a test can see whether a dialog reads it again.
            p.Lineas[p.Resto + 1] = valor;
        }

        private static int Modulos(FormPrincipal m)
        {
            TreeView arbol = (TreeView)Driver.Field(m, "ucTreeView1");
            // Counts grandchildren of the roots, giving 4 for the connected headend.
            return arbol.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).SelectMany(n => n.Nodes.Cast<TreeNode>()).Count();
        }

        /// <summary>Nothing sent or awaited, and no window but the main one.</summary>
        private static bool Libre(FormPrincipal m)
        {
            // Waiting on this before the next dialog keeps a closing window or a pending request
            // from interfering with it.
            return Driver.LinkFree
                && Application.OpenForms.Count == 1;
        }

        private static void Conectar(ProgramHost p)
        {
            p.Driver.Click("tsbtConectar");
            // Connection counts as finished only when the tree holds four modules and the link is
            // idle.
            p.Driver.WaitFor(m => Modulos(m) == 4 && Libre(m), 30000, "the four modules were not listed");
        }

        /// <summary>Opens a dialog through the handler of a (hidden) menu item.</summary>
        private static void Abrir(ProgramHost p, string manejador)
        {
            // The handler is posted with BeginInvoke because it may open a modal dialog that would
            // block Run. The non-null IAsyncResult becomes the bool result, and the handler
            // receives a null sender.
            p.Driver.Run((m, h) => m.BeginInvoke((Action)(() => Driver.Call(m, h, null, EventArgs.Empty))) != null, manejador);
        }

        private static void Esperar(ProgramHost p, string formulario, Func<Form, bool> condicion, string que)
        {
            // OnForm is polled until the condition holds on the named dialog or 30 s pass.
            Driver.WaitUntil(() => p.Driver.OnForm(formulario, condicion), 30000, que);
        }

        /// <summary>
        /// Expected texts are read from the program's own resources in its current culture, so the
        /// assertions follow the language it runs in.
        /// </summary>
        private static string Texto(string clave) => new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", typeof(FormPrincipal).Assembly).GetString(clave, Application.CurrentCulture);

        /// <summary>Presses the first button (OK, Yes) of the open message box; gives back its text.</summary>
        private static string Aceptar(ProgramHost p)
        {
            return p.Driver.OnForm("MessageBoxForm", f =>
            {
                // The text is read before the click is posted, while the box is still open.
                string texto = (string)Driver.Field(f, "msgbox_text");
                // The click is posted so the box closes after OnForm returns; the first non-null
                // entry of buttons is the OK or Yes button.
                f.BeginInvoke((Action)(() => ((Button[])Driver.Field(f, "buttons")).First(b => b != null).PerformClick()));
                return texto;
            });
        }


        private static DataGridView Tabla(Form f, string nombre) => (DataGridView)Driver.Field(f, nombre);

        /// <summary>Clicks a button of the dialog without waiting (it may open a message box).</summary>
        private static bool Pulsar(Form f, string boton)
        {
            // Posting the click lets OnForm return before a modal message box opened by the
            // handler can block it.
            f.BeginInvoke((Action)(() => Driver.PerformClick(Driver.Field(f, boton))));
            return true;
        }

        private static bool Cerrar(Form f)
        {
            f.Close();
            return true;
        }

        [Fact]
        public void InstallationDataIsReadAndWritten()
        {
            using (HeadendStub.Servidor stub = IniciarStub())
            using (ProgramHost p = new ProgramHost())
            {
                Conectar(p);
                // The dialog reads the headend again: a name changed after the presentation shows.
                Cambiar(stub, null, 1, 3, "EDIFICIO LUNA");
                p.Driver.Click("datosDeLaInstalaciónToolStripMenuItem");
                Esperar(p, "FormDatosInstalacion", f => ((TextBox)Driver.Field(f, "txtNombreInstalacion")).Text == "EDIFICIO LUNA", "the headend's name was not read");

                p.Driver.OnForm("FormDatosInstalacion", f =>
                {
                    ((TextBox)Driver.Field(f, "txtNombreInstalacion")).Text = "EDIFICIO MAR";
                    ((CheckBox)Driver.Field(f, "cbStandardCheck")).Checked = true;
                    ((ComboBox)Driver.Field(f, "cbStandard")).SelectedItem = "D/K";
                    // The checkbox and D/K are set together, so the send both writes the standard
                    // and asks whether to apply it to the modules.
                    return Pulsar(f, "btEnviar");
                });
                // A checked standard asks whether to apply it to the modules.
                Assert.Equal(p.Driver.Run(m => Texto("DatosInstalacion_PreguntaChequeoStandard")), Aceptar(p));
                // Programando turns false once every write of the sequence has finished.
                Esperar(p, "FormDatosInstalacion", f => !((FormDatosInstalacion)f).Programando, "the programming did not end");

                Assert.Equal("EDIFICIO MAR", Valor(stub, null, 1, 3));
                // Section 2 holds the standard: parameter 1 is the check, stored as 1, and
                // parameter 2 is the standard.
                Assert.Equal("1", Valor(stub, null, 2, 1));
                Assert.Equal("D/K", Valor(stub, null, 2, 2));
                // D/K reached module 1.5 as well, because the question was answered Yes.
                Assert.Equal("D/K", Valor(stub, "1.5", 10, 1));
            }
        }

        [Fact]
        public void OutputChannelIsChangedAndAssignedAutomatically()
        {
            using (HeadendStub.Servidor stub = IniciarStub())
            using (ProgramHost p = new ProgramHost())
            {
                Conectar(p);
                p.Driver.Click("canalesDeSalidaToolStripMenuItem");
                // Only the three modules with an output channel are listed; the MCU is not.
                Esperar(p, "FormCanalesSalida", f => Tabla(f, "dataGridView1").Rows.Count == 3, "the modules with an output channel were not listed");
                Assert.Equal(new[] { "1.3", "1.5", "2.2" }, p.Driver.OnForm("FormCanalesSalida", f => Tabla(f, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray()));
                p.Driver.OnForm("FormCanalesSalida", f =>
                {
                    // Column 4 of row 0 is the channel of module 1.3, as the address column read
                    // above shows.
                    Tabla(f, "dataGridView1").Rows[0].Cells[4].Value = "25";
                    return Pulsar(f, "btProgramar");
                });
                // Ending needs both the flag cleared and the end message in the info box.
                Esperar(p, "FormCanalesSalida", f => !((FormCanalesSalida)f).Programando && ((TextBox)Driver.Field(f, "tbInfo")).Text.Contains(Texto("InfoSecuenciaProgramacionesFin")), "the output channel was not programmed");
                // Section 11, parameter 7 of a module holds its output channel.
                Assert.Equal("25", Valor(stub, "1.3", 11, 7));
                p.Driver.OnForm("FormCanalesSalida", f => Cerrar(f));

                // From channel 27 on, the three modules with an output channel get 27, 28 and 29.
                p.Driver.WaitFor(m => Libre(m), 20000, "the output channels window did not close");
                p.Driver.Click("asignacionAutomaticaDeCanalesDeSalidaToolStripMenuItem");
                p.Driver.OnForm("FormAsignacionAutomaticaCanalesSalida", f =>
                {
                    ((ComboBox)Driver.Field(f, "cbCanalInicial")).SelectedItem = "27";
                    return Pulsar(f, "btEnviar");
                });
                Esperar(p, "FormAsignacionAutomaticaCanalesSalida", f => ((TextBox)Driver.Field(f, "tbInfo")).Text.Contains(Texto("InfoSecuenciaProgramacionesFin")), "the automatic assignment did not end");
                // Starting at 27 gives 27, 28 and 29, one channel per listed module in address
                // order.
                Assert.Equal(new[] { "27", "28", "29" }, new[] { "1.3", "1.5", "2.2" }.Select(d => Valor(stub, d, 11, 7)).ToArray());
            }
        }

        [Fact]
        public void AutomaticAssignmentRefusesTooFewFreeChannels()
        {
            using (HeadendStub.Servidor stub = IniciarStub())
            using (ProgramHost p = new ProgramHost())
            {
                Conectar(p);
                p.Driver.Click("asignacionAutomaticaDeCanalesDeSalidaToolStripMenuItem");
                // Channels 29 and 30 are left for three modules.
                p.Driver.OnForm("FormAsignacionAutomaticaCanalesSalida", f =>
                {
                    ((ComboBox)Driver.Field(f, "cbCanalInicial")).SelectedItem = "29";
                    return Pulsar(f, "btEnviar");
                });
                // The refusal is answered with OK, and nothing further is sent.
                Assert.Equal(p.Driver.Run(m => Texto("AACS_CanalesInsuficientes")), Aceptar(p));
                Assert.Empty(stub.Logs);
                // 1.3 keeps its starting channel 21, proving nothing was programmed.
                Assert.Equal("21", Valor(stub, "1.3", 11, 7));
            }
        }

        [Fact]
        public void GlobalNitTableIsGenerated()
        {
            using (HeadendStub.Servidor stub = IniciarStub())
            using (ProgramHost p = new ProgramHost())
            {
                Conectar(p);
                p.Driver.Click("tablasNITToolStripMenuItem");
                // The DVB-T NIT gets ID 4660 and version 3 (each box checked as it is left), the TTT
                // (DVB-T) joins the global NIT; then the table is generated.
                p.Driver.OnForm("FormTablasNIT", f =>
                {
                    ((TextBox)Driver.Field(f, "txtIdRedDVBT")).Text = "4660";
                    ((TextBox)Driver.Field(f, "tbVrNITDVBT")).Text = "3";
                    // OnLeave is posted for both boxes so each value is taken as if the user had
                    // left the box, before the send posted below runs.
                    f.BeginInvoke((Action)(() =>
                    {
                        Driver.Call(Driver.Field(f, "txtIdRedDVBT"), "OnLeave", EventArgs.Empty);
                        Driver.Call(Driver.Field(f, "tbVrNITDVBT"), "OnLeave", EventArgs.Empty);
                    }));
                    DataGridView dvbt = Tabla(f, "dataGridViewDVBT");
                    // Clicks column 3 of row 0, the TTT's join box, directly through the handler.
                    Driver.Call(f, "dataGridViewDVBTC_CellContentClick", dvbt, new DataGridViewCellEventArgs(3, 0));
                    return Pulsar(f, "btEnviar");
                });
                // Yes starts generating the table.
                Assert.Equal(p.Driver.Run(m => Texto("TablasNIT_PreguntaGenerarTabla")), Aceptar(p));
                // The version typed as 3 reads back as 4 after generation, so this value marks
                // when it finished.
                Driver.WaitUntil(() => Valor(stub, null, 3, 4) == "4", 20000, "the NIT table was not generated");
                Assert.Equal("4660", Valor(stub, null, 3, 2));
                // The TTT's section 3, parameter 6 being 1 records that it joined the global NIT.
                Assert.Equal("1", Valor(stub, "1.3", 3, 6));
                // The window shows the NIT read back from the headend after the generation.
                Esperar(p, "FormTablasNIT", f => ((TextBox)Driver.Field(f, "txtIdRedDVBT")).Text == "4660" && ((TextBox)Driver.Field(f, "tbVrNITDVBT")).Text == "4", "the NIT was not read back");
            }
        }

        [Fact]
        public void EqolLevelsAreProgrammed()
        {
            using (HeadendStub.Servidor stub = IniciarStub())
            using (ProgramHost p = new ProgramHost())
            {
                Conectar(p);
                Abrir(p, "nivelDeSalidaEqOLToolStripMenuItem_Click");
                p.Driver.OnForm("FormNivelesSalidaEqOL", f =>
                {
                    ((TextBox)Driver.Field(f, "txtNivelSalida")).Text = "100";
                    DataGridView niveles = Tabla(f, "dgvNivelesSalida");
                    // Column 3 of row 0 selects module 1.3, whose level goes in column 7.
                    Driver.Call(f, "dgvNivelesSalida_CellContentClick", niveles, new DataGridViewCellEventArgs(3, 0));
                    niveles.Rows[0].Cells[7].Value = "6";
                    return Pulsar(f, "btEnviar");
                });
                Esperar(p, "FormNivelesSalidaEqOL", f => ((TextBox)Driver.Field(f, "tbInfo")).Text.Contains(Texto("InfoSecuenciaProgramacionesFin")), "the EqOL levels were not programmed");
                // The stub stores numbers with a point, so they are parsed with the invariant
                // culture.
                Assert.Equal(100f, float.Parse(Valor(stub, null, 5, 2), System.Globalization.CultureInfo.InvariantCulture));
                Assert.Equal("1", Valor(stub, "1.3", 3, 4));
                Assert.Equal(6f, float.Parse(Valor(stub, "1.3", 3, 9), System.Globalization.CultureInfo.InvariantCulture));

                // In English the decimal mark is a point: 100.5 and 6.5 reach the headend as typed
                p.Driver.OnForm("FormNivelesSalidaEqOL", f =>
                {
                    // The culture changes on the thread running this callback and stays in force
                    // while the second send is handled.
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
                    ((TextBox)Driver.Field(f, "txtNivelSalida")).Text = "100.5";
                    Tabla(f, "dgvNivelesSalida").Rows[0].Cells[7].Value = "6.5";
                    return Pulsar(f, "btEnviar");
                });
                Func<float[]> niveles = () => new[] { Valor(stub, null, 5, 2), Valor(stub, "1.3", 3, 9) }.Select(v => float.Parse(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
                // Both values must move off 100 and 6 before the exact values are compared.
                Driver.WaitUntil(() => niveles()[0] != 100f && niveles()[1] != 6f, 20000, "the EqOL levels were not programmed again");
                Assert.Equal(new[] { 100.5f, 6.5f }, niveles());
            }
        }

        /// <summary>
        /// Picks the row whose column 1 is 2.2 and returns its state from column 2.
        /// </summary>
        private static string EstadoSct(Form f) => (string)Tabla(f, "dataGridView1").Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == "2.2").Cells[2].Value;

        [Fact]
        public void MonitoringShowsTheHeadendAgain()
        {
            using (HeadendStub.Servidor stub = IniciarStub())
            using (ProgramHost p = new ProgramHost())
            {
                Conectar(p);
                Abrir(p, "monitorizaciónToolStripMenuItem_Click");
                Esperar(p, "FormMonitorización", f => Tabla(f, "dataGridView1").Rows.Count == 4, "the modules were not listed");
                // The SCT starts with state 3, the alarm cleared below.
                Assert.Equal("3", p.Driver.OnForm("FormMonitorización", f => EstadoSct(f)));
                // The SCT's alarm clears in the headend; Refrescar presents the headend again, in
                // one installation tree, and the window shows the new state.
                Cambiar(stub, "2.2", 2, 4, "0");
                p.Driver.OnForm("FormMonitorización", f => Pulsar(f, "btRefrescar"));
                Esperar(p, "FormMonitorización", f => EstadoSct(f) == "OK", "the new presentation was not shown");
                // A single root shows that presenting again replaced the installation tree instead
                // of adding a second one.
                Assert.Equal(1, p.Driver.Run(m => ((TreeView)Driver.Field(m, "ucTreeView1")).Nodes.Count));
            }
        }

        [Fact]
        public void AlarmsAndLogsAreReadAndErased()
        {
            using (HeadendStub.Servidor stub = IniciarStub())
            using (ProgramHost p = new ProgramHost())
            {
                Conectar(p);
                p.Driver.Click("alarmasToolStripMenuItem");
                // The SCT's alarm 3 (a hardware failure) comes with its text.
                Esperar(p, "FormAlarmas", f => Tabla(f, "dataGridView1").Rows.Count == 1, "the alarms were not read");
                string[] alarma = p.Driver.OnForm("FormAlarmas", f => Tabla(f, "dataGridView1").Rows[0].Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value).ToArray());
                // Column 0 is skipped; the next three are address, module name and alarm code.
                Assert.Equal(new[] { "2.2", "SCT 8000", "3" }, alarma.Skip(1).Take(3).ToArray());
                // The alarm text must equal the program's HW_FAILURE resource in the current
                // culture.
                Assert.Equal(p.Driver.Run(m => new System.Resources.ResourceManager("VisualizadorCabecera.AlarmString", typeof(FormPrincipal).Assembly).GetString("HW_FAILURE", Application.CurrentCulture)), alarma[4]);
                p.Driver.OnForm("FormAlarmas", f => Pulsar(f, "btBorrar"));
                // Erasing is checked in the stub's own alarm list as well as in the grid below.
                Driver.WaitUntil(() => stub.Alarmas.Count == 0, 20000, "the alarms were not erased");
                Esperar(p, "FormAlarmas", f => Tabla(f, "dataGridView1").Rows.Count == 0, "the erased alarms still show");
                p.Driver.OnForm("FormAlarmas", f => Cerrar(f));

                // Adds one log entry to the stub so the logs window has exactly one row to show.
                stub.Log("1.3;TTT 8000;RESET");
                p.Driver.WaitFor(m => Libre(m), 20000, "the alarms window did not close");
                Abrir(p, "logsToolStripMenuItem_Click");
                Esperar(p, "FormLogs", f => Tabla(f, "dataGridView1").Rows.Count == 1, "the logs were not read");
                Assert.Equal(new[] { "1.3", "TTT 8000", "RESET" }, p.Driver.OnForm("FormLogs", f => Tabla(f, "dataGridView1").Rows[0].Cells.Cast<DataGridViewCell>().Skip(1).Select(c => (string)c.Value).ToArray()));
                p.Driver.OnForm("FormLogs", f => Pulsar(f, "btBorrar"));
                Driver.WaitUntil(() => stub.Logs.Count == 0, 20000, "the logs were not erased");
            }
        }

        [Fact]
        public void CompleteInstallationIsSavedCopiedAndPasted()
        {
            // A unique temporary .scm path, deleted in finally whatever the outcome.
            string fichero = Path.Combine(Path.GetTempPath(), "instalacion-" + Guid.NewGuid().ToString("N") + ".scm");
            try
            {
                using (HeadendStub.Servidor stub = IniciarStub())
                using (ProgramHost p = new ProgramHost())
                {
                    Conectar(p);
                    // Guardar instalación completa: the save dialog, then every module but the MCU is read.
                    p.Driver.Click("guardarInstalaciónCompletaToolStripMenuItem");
                    // Driver answers the save dialog with the path before the modules are read.
                    p.Driver.ChooseFile(fichero);
                    Esperar(p, "FormLecturaParametrosTodosLosEquipos", f => ((Button)Driver.Field(f, "btCerrar")).Enabled, "the modules were not read");
                    // Three readings: every module but the MCU.
                    Assert.Equal(3, p.Driver.OnForm("FormLecturaParametrosTodosLosEquipos", f => ((FormLecturaParametrosTodosLosEquipos)f).LecturasRealizadas));
                    p.Driver.OnForm("FormLecturaParametrosTodosLosEquipos", f => Pulsar(f, "btCerrar"));
                    string guardado = File.ReadAllText(fichero);
                    Assert.Contains("EDIFICIO SOL", guardado);
                    Assert.Contains("TTT 8000", guardado);

                    // Copiar instalación reads every module again; after a change in the headend,
                    // Pegar instalación programs the copied values back.
                    p.Driver.WaitFor(m => Libre(m), 20000, "the reading window did not close");
                    Abrir(p, "copiarInstalaciónToolStripMenuItem_Click");
                    Esperar(p, "FormLecturaParametrosTodosLosEquipos", f => ((Button)Driver.Field(f, "btCerrar")).Enabled, "the installation was not copied");
                    p.Driver.OnForm("FormLecturaParametrosTodosLosEquipos", f => Pulsar(f, "btCerrar"));
                    // Pasting becomes available only after a copy.
                    Assert.True(p.Driver.Run(m => ((ToolStripItem)Driver.Field(m, "pegarInstalaciónToolStripMenuItem")).Enabled));

                    // 1.3's section 11, parameter 2 and the headend name are changed after the
                    // copy, so pasting must restore them.
                    Cambiar(stub, "1.3", 11, 2, "70.000");
                    Cambiar(stub, null, 1, 3, "OTRO");
                    p.Driver.WaitFor(m => Libre(m), 20000, "the reading window did not close");
                    Abrir(p, "pegarInstalaciónToolStripMenuItem_Click");
                    // Pasting writes back the copied 80.000 and EDIFICIO SOL, replacing 70.000 and
                    // OTRO.
                    Driver.WaitUntil(() => Valor(stub, "1.3", 11, 2) == "80.000" && Valor(stub, null, 1, 3) == "EDIFICIO SOL", 30000, "the installation was not pasted");
                }
            }
            finally
            {
                // File.Delete does not throw when the file was never created.
                File.Delete(fichero);
            }
        }
    }
}
