using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VisualizadorCabecera.Tests
{
    /// <summary>
    /// The program itself, started as its users start it, against the headend stand-in on 127.0.0.1.
    /// </summary>
    public class ProgramLanTests
    {
        private static IDisposable IniciarStub()
        {
            return HeadendStub.Program.Iniciar(20014, 50100, AppDomain.CurrentDomain.BaseDirectory);
        }

        /// <summary>Module nodes of the tree as "F.P name".</summary>
        private static string[] Nodos(FormPrincipal m)
        {
            TreeView arbol = (TreeView)Driver.Field(m, "ucTreeView1");
            return arbol.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).SelectMany(n => n.Nodes.Cast<TreeNode>()).Select(n => n.Text).ToArray();
        }

        [Fact]
        public void ConnectOverTheLanListsTheModules()
        {
            using (IniciarStub())
            using (ProgramHost programa = new ProgramHost())
            {
                programa.Driver.Click("tsbtConectar");
                programa.Driver.WaitFor(m => Nodos(m).Length == 4, 30000, "the tree did not list the four modules");
                string[] nodos = programa.Driver.Run(m => Nodos(m));
                Assert.Contains(nodos, n => n.Contains("TTT"));
            }
        }
    }
}
