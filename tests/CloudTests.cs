/*
 * Drives the running program in Remote mode against HeadendStub's cloud relay. Each test clicks
 * the connect button, fills FormConectar's sign-in boxes, polls its installations grid, picks a
 * row, and then watches the main window's tree for the modules the stub serves. The first test
 * also logs out and connects again through the grid's double-click handler. The second starts the
 * stub on a temporary copy of its data whose accounts no longer match the listed installation, so
 * choosing it ends in a refusal window. Every control is reached by field name through Driver, and
 * every wait has a time limit and a failure message.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VisualizadorCabecera.Tests
{
    /// <summary>
    /// The program with the Remote option: sign-in through FormConectar (accounts of stubs/accounts.json,
    /// user demo / password demo) and the link through the stand-in's cloud relay on 127.0.0.1.
    /// </summary>
    public class CloudTests
    {
        /// <summary>Module nodes of the tree.</summary>
        private static int Modulos(FormPrincipal m)
        {
            TreeView arbol = (TreeView)Driver.Field(m, "ucTreeView1");
            // Flattens the roots' children and then their children and counts the result. A
            // connected four-module headend gives 4, and an emptied tree gives 0.
            return arbol.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).SelectMany(n => n.Nodes.Cast<TreeNode>()).Count();
        }

        /// <summary>
        /// Only the password varies; the user box is always filled with demo.
        /// </summary>
        private static bool IniciarSesion(Form f, string contraseña)
        {
            ((TextBox)Driver.Field(f, "tbUsuario")).Text = "demo";
            ((TextBox)Driver.Field(f, "tbContraseña")).Text = contraseña;
            // The click does not wait for the answer, so callers poll afterwards for the listing
            // or the refusal label.
            Driver.PerformClick(Driver.Field(f, "btAceptarLogin"));
            // Returns true only so the method fits the Func that OnForm expects.
            return true;
        }

        private static string[] Instalaciones(Form f)
        {
            // Column 1 holds the installation name that the assertions compare.
            return ((DataGridView)Driver.Field(f, "dgvInstallations")).Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToArray();
        }

        private static bool ElegirPrimera(Form f)
        {
            ((DataGridView)Driver.Field(f, "dgvInstallations")).Rows[0].Selected = true;
            // Accepting with row 0 selected starts the link to that installation; the tree is
            // polled afterwards.
            Driver.PerformClick(Driver.Field(f, "btAceptarSeleccion"));
            return true;
        }

        private static ToolStripMenuItem MenuUsuario(FormPrincipal m)
        {
            // Shared by the visibility and text checks, so both read the same menu item.
            return (ToolStripMenuItem)Driver.Field(m, "usuarioToolStripMenuItem");
        }

        [Fact]
        public void SignInListsTheInstallationsConnectsThroughTheCloudAndLogsOut()
        {
            // Inner usings are disposed first, so the program closes before the stub and its relay
            // stop.
            using (HeadendStub.Program.Iniciar(20014, 50100, AppDomain.CurrentDomain.BaseDirectory))
            using (ProgramHost programa = new ProgramHost("Remote"))
            {
                programa.Driver.Click("tsbtConectar");
                programa.Driver.OnForm("FormConectar", f => IniciarSesion(f, "demo"));
                // The installations arrive asynchronously after sign-in, so the row count is
                // polled until exactly one appears or 20 s pass.
                Driver.WaitUntil(() => programa.Driver.OnForm("FormConectar", f => Instalaciones(f).Length) == 1, 20000, "no installations listed");
                Assert.Equal(new[] { "EDIFICIO SOL" }, programa.Driver.OnForm("FormConectar", f => Instalaciones(f)));
                // The text is read only while the item is visible; a hidden item yields null and
                // fails the equality.
                Assert.Equal("Usuario de prueba", programa.Driver.Run(m => MenuUsuario(m).Visible ? MenuUsuario(m).Text : null));

                programa.Driver.OnForm("FormConectar", f => ElegirPrimera(f));
                // The wait allows 30 s because connecting also presents the headend before the
                // tree fills.
                programa.Driver.WaitFor(m => Modulos(m) == 4, 30000, "the tree did not list the four modules");

                programa.Driver.Click("cerrarSesiónToolStripMenuItem");
                // Logging out must both empty the tree and enable the connect button again; either
                // one alone keeps the wait going.
                programa.Driver.WaitFor(m => Modulos(m) == 0 && ((ToolStripButton)Driver.Field(m, "tsbtConectar")).Enabled, 20000, "log out did not disconnect");
                // A hidden user menu shows that the session ended along with the link.
                Assert.False(programa.Driver.Run(m => MenuUsuario(m).Visible));

                // An installation chosen by a double click connects as well
                programa.Driver.Click("tsbtConectar");
                programa.Driver.OnForm("FormConectar", f => IniciarSesion(f, "demo"));
                Driver.WaitUntil(() => programa.Driver.OnForm("FormConectar", f => Instalaciones(f).Length) == 1, 20000, "no installations listed again");
                programa.Driver.OnForm("FormConectar", f =>
                {
                    DataGridView instalaciones = (DataGridView)Driver.Field(f, "dgvInstallations");
                    instalaciones.Rows[0].Selected = true;
                    // Calls the double-click handler directly for column 1, row 0
                    // (DataGridViewCellEventArgs takes column first), with the row already
                    // selected as a real double click would leave it.
                    Driver.Call(f, "dgvInstallations_CellContentDoubleClick", instalaciones, new DataGridViewCellEventArgs(1, 0));
                    return true;
                });
                // Reaching four modules again shows the double-click path connects like the accept
                // button.
                programa.Driver.WaitFor(m => Modulos(m) == 4, 30000, "the installation chosen by a double click was not connected");
            }
        }

        [Fact]
        public void AWrongPasswordIsRefusedAndAnInstallationTheCloudDoesNotKnowGivesTheRefusal()
        {
            // The relay's copy of the accounts lacks the installation the sign-in lists.
            string carpeta = Path.Combine(Path.GetTempPath(), "CloudTests" + Guid.NewGuid().ToString("N"));
            // The folder name carries a fresh GUID, so runs never share or clash over these files.
            Directory.CreateDirectory(carpeta);
            string origen = AppDomain.CurrentDomain.BaseDirectory;
            File.Copy(Path.Combine(origen, "headend.txt"), Path.Combine(carpeta, "headend.txt"));
            File.Copy(Path.Combine(origen, "modem.txt"), Path.Combine(carpeta, "modem.txt"));
            // Only accounts.json differs from the shipped data. One identifier string is replaced,
            // so the relay cannot match the installation that sign-in still lists.
            File.WriteAllText(Path.Combine(carpeta, "accounts.json"), File.ReadAllText(Path.Combine(origen, "accounts.json")).Replace("356938035643809", "000000000000000"));
            try
            {
                // The stub reads its data from the temporary folder instead of the base directory.
                using (HeadendStub.Program.Iniciar(20014, 50100, carpeta))
                using (ProgramHost programa = new ProgramHost("Remote"))
                {
                    programa.Driver.Click("tsbtConectar");
                    // A wrong password, so the first attempt must fail.
                    programa.Driver.OnForm("FormConectar", f => IniciarSesion(f, "otra"));
                    // The refusal shows as the message label becoming visible; the grid is checked
                    // next to confirm nothing was listed.
                    Driver.WaitUntil(() => programa.Driver.OnForm("FormConectar", f => ((Label)Driver.Field(f, "lbMensaje")).Visible), 20000, "the wrong password was not refused");
                    Assert.Empty(programa.Driver.OnForm("FormConectar", f => Instalaciones(f)));

                    // The same dialog stays open after the refusal and accepts a second attempt
                    // with the right password.
                    programa.Driver.OnForm("FormConectar", f => IniciarSesion(f, "demo"));
                    Driver.WaitUntil(() => programa.Driver.OnForm("FormConectar", f => Instalaciones(f).Length) == 1, 20000, "no installations listed");
                    programa.Driver.OnForm("FormConectar", f => ElegirPrimera(f));

                    // The refusal may appear under either window title, so every open form is
                    // searched. The 40 s limit leaves room for the link attempt to give up.
                    Driver.WaitUntil(() => programa.Driver.Run(m => Application.OpenForms.Cast<Form>().Any(f => f.Text == "Instalación no alcanzable" || f.Text.StartsWith("No se ha establecido la conexión con la instalación"))),
                        40000, "no refusal message");
                    // No module may reach the tree once the installation is refused.
                    Assert.Equal(0, programa.Driver.Run(m => Modulos(m)));
                }
            }
            finally
            {
                // Runs even when an assertion fails, removing the folder and its copied files
                // recursively.
                Directory.Delete(carpeta, true);
            }
        }
    }
}
