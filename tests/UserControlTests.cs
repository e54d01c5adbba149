using System;
using System.Linq;
using System.Windows.Forms;
using CabeceraUserControls;
using Xunit;

namespace VisualizadorCabecera.Tests
{
    /// <summary>
    /// 002's controls as the program shows them (issues 4 and 5): the rack, a module's tabs and the
    /// section tabs' read and programming paths, against the headend stand-in on 127.0.0.1.
    /// </summary>
    public class UserControlTests
    {
        private static IDisposable IniciarStub()
        {
            return HeadendStub.Program.Iniciar(20014, 50100, AppDomain.CurrentDomain.BaseDirectory);
        }

        private static TreeNode[] NodosEquipo(FormPrincipal m)
        {
            TreeView arbol = (TreeView)Driver.Field(m, "ucTreeView1");
            return arbol.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).SelectMany(n => n.Nodes.Cast<TreeNode>()).ToArray();
        }

        private static ucEquipo Equipo(FormPrincipal m)
        {
            return (ucEquipo)Driver.Field(m, "ucEquipo1");
        }

        private static string Pestañas(FormPrincipal m)
        {
            TabControl tabs = (TabControl)Driver.Field(Equipo(m), "tabControl");
            return string.Join(",", tabs.TabPages.Cast<TabPage>().Select(t => t.Controls.Count > 0 ? t.Controls[0].GetType().Name : "-"));
        }

        private static string Cabecera(FormPrincipal m)
        {
            return ((Label)Driver.Field(Equipo(m), "moduleNameLabel")).Text;
        }

        private static void Conectar(ProgramHost p)
        {
            p.Driver.Click("tsbtConectar");
            p.Driver.WaitFor(m => NodosEquipo(m).Length == 4, 30000, "the tree did not list the four modules");
        }

        [Fact]
        public void Probe()
        {
            using (IniciarStub())
            using (ProgramHost p = new ProgramHost())
            {
                Conectar(p);
                System.IO.File.AppendAllText("/tmp/uct/probe.txt", "\n" + string.Join("|", p.Driver.Run(m => NodosEquipo(m).Select(n => n.Text).ToArray())));
                foreach (string d in new[] { "1.1", "1.3", "1.5", "2.2" })
                {
                    p.Driver.Run((m, a) => Seleccionar(m, a), d);
                    System.Threading.Thread.Sleep(5000);
                    System.IO.File.AppendAllText("/tmp/uct/probe.txt", "\n" + p.Driver.Run(m => Diag(m)));
                    System.IO.File.AppendAllText("/tmp/uct/probe.txt", "\n" + d + ": " + p.Driver.Run(m => Pestañas(m)));
                }
            }
        }

        private static string Diag(FormPrincipal m)
        {
            return string.Join(",", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + ":" + f.Text + ":" + string.Join("#", f.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f))))) + " vis=" + Equipo(m).Visible + " cab=" + Cabecera(m)
                + " info=" + ((Control)Driver.Field(m, "tbInfo")).Text + " tabs=" + Pestañas(m);
        }

        /// <summary>Selects the module "F.P" in the tree, as a click on it does.</summary>
        private static bool Seleccionar(FormPrincipal m, string direccion)
        {
            TreeView arbol = (TreeView)Driver.Field(m, "ucTreeView1");
            arbol.SelectedNode = NodosEquipo(m).First(n => n.Text.StartsWith(direccion + " "));
            return true;
        }
    }
}
