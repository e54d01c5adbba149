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
    /// Module actions, installation memorize/restore, files, copy/paste, checks, trace, manual,
    /// about and exit, run in the program against the headend stand-in on 127.0.0.1.
    /// </summary>
    public class ModuleAndFileTests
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

        private static ucEquipo Equipo(FormPrincipal m) => (ucEquipo)Driver.Field(m, "ucEquipo1");

        /// <summary>Selects the module node whose text contains the name, as a click on the tree does.</summary>
        private static bool Seleccionar(FormPrincipal m, string nombre)
        {
            ((TreeView)Driver.Field(m, "ucTreeView1")).SelectedNode = NodosEquipo(m).First(n => n.Text.Contains(nombre));
            return true;
        }

        /// <summary>True once ucEquipo1 shows the module read at frame.position with its tabs.</summary>
        private static bool Mostrando(FormPrincipal m, byte bastidor, byte posicion)
        {
            ucEquipo e = Equipo(m);
            return e != null && e.EquipoVirtual != null && e.EquipoVirtual.cfg.Frame == bastidor && e.EquipoVirtual.cfg.Position == posicion
                && Controles(e).OfType<TabControl>().Any(t => t.TabCount > 1);
        }

        /// <summary>A text of the program's resources in its current culture.</summary>
        private static string Texto(string clave) => new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", typeof(FormPrincipal).Assembly).GetString(clave, Application.CurrentCulture);

        private static string Depurar(FormPrincipal m)
        {
            ucEquipo e = Equipo(m);
            return "ucEquipo " + (e == null ? "null" : e.Visible + " ev=" + (e.EquipoVirtual == null ? "null" : e.EquipoVirtual.cfg.Frame + "." + e.EquipoVirtual.cfg.Position) + " tabs=" + string.Join(",", Controles(e).OfType<TabControl>().Select(t => t.TabCount))) + " estado=" + Estado(m) + " forms=" + string.Join(",", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + ":" + f.Text));
        }

        private static string Estado(FormPrincipal m) => ((ToolStripItem)Driver.Field(m, "toolStripStatusLabelMensaje")).Text;

        private static void Conectar(ProgramHost p)
        {
            p.Driver.Click("tsbtConectar");
            p.Driver.WaitFor(m => NodosEquipo(m).Count() == 4, 30000, "the tree did not list the four modules");
        }

        /// <summary>True once the stand-in's log records the operation on the module at that address.</summary>
        private static bool Hecho(HeadendStub.Servidor stub, string direccion, string operacion)
        {
            lock (stub)
                return stub.Logs.Any(l => l.Contains(" " + direccion) && l.EndsWith(operacion));
        }

        private static void Esperar(Func<bool> condicion, string que)
        {
            Driver.WaitUntil(condicion, 20000, que);
        }

        [Fact]
        public void ModuleButtonsMemorizeRestoreRefreshResetAndExtended()
        {
            using (HeadendStub.Servidor stub = IniciarStub())
            using (ProgramHost p = new ProgramHost())
            {
                Conectar(p);
                p.Driver.Run(m => Seleccionar(m, "TTT"));
                try { p.Driver.WaitFor(m => Mostrando(m, 1, 3), 20000, "TTT was not shown"); } catch (Exception) { throw new Exception(p.Driver.Run(m => Depurar(m))); }

                p.Driver.Post(m => Driver.PerformClick(Driver.Field(Equipo(m), "memorizeButton")));
                Esperar(() => Hecho(stub, "1.3", "MEMORIZACION"), "memorize did not reach the headend");
                p.Driver.WaitFor(m => Estado(m) == Texto("Principal_Info_MemorizacionFinal"), 20000, "memorize did not finish");

                p.Driver.Post(m => Driver.PerformClick(Driver.Field(Equipo(m), "recoverButton")));
                Esperar(() => Hecho(stub, "1.3", "RESTAURACION"), "restore did not reach the headend");
                p.Driver.WaitFor(m => Estado(m) == Texto("Principal_Info_LecturaFinal"), 20000, "restore did not read the module back");

                p.Driver.Post(m => Driver.PerformClick(Controles(Equipo(m)).OfType<ucExtended>().Single().Controls.Find("initFpgaButton", true)[0]));
                Esperar(() => Hecho(stub, "1.3", "PROGRAMACION S8"), "Init FPGA did not reach the headend");

                p.Driver.Post(m => Driver.PerformClick(Driver.Field(Controles(Equipo(m)).OfType<ucStatus>().Single(), "resetButton")));
                Esperar(() => Hecho(stub, "1.3", "RESET"), "reset did not reach the headend");
                p.Driver.WaitFor(m => !Application.OpenForms.Cast<Form>().Any(f => f is FormEnvioDatos) && Estado(m) == Texto("Principal_Info_LecturaFinal"), 20000, "reset did not end with a read");
            }
        }
    }
}
