using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace VisualizadorCabecera.Tests
{
    /// <summary>
    /// Runs VisualizadorCabecera.exe as the entry assembly of a second AppDomain (002's controls read
    /// their texts from the entry assembly) and works on its windows through a Driver made there.
    /// </summary>
    public sealed class ProgramHost : IDisposable
    {
        private readonly AppDomain domain;
        public readonly Driver Driver;

        /// <summary>
        /// The program's user settings go to a folder of the test run (Mono keeps them under
        /// XDG_DATA_HOME), emptied once per run, so no test reads or leaves the user's own.
        /// </summary>
        static ProgramHost()
        {
            string carpeta = Path.Combine(Path.GetTempPath(), "VisualizadorCabecera.Tests");
            if (Directory.Exists(carpeta))
                Directory.Delete(carpeta, true);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", carpeta);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", carpeta);
        }

        public ProgramHost(string opcionDeConexion = "LAN", string ipLanLocal = "127.0.0.1")
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            AppDomainSetup setup = new AppDomainSetup
            {
                ApplicationBase = dir,
                ConfigurationFile = Path.Combine(dir, "VisualizadorCabecera.exe.config")
            };
            domain = AppDomain.CreateDomain("VisualizadorCabecera", null, setup);
            Driver = (Driver)domain.CreateInstanceFromAndUnwrap(Path.Combine(dir, Path.GetFileName(typeof(Driver).Assembly.Location)), typeof(Driver).FullName);
            Driver.Start(Path.Combine(dir, "VisualizadorCabecera.exe"), opcionDeConexion, ipLanLocal);
        }

        public void Dispose()
        {
            Driver.Close();
        }
    }

    /// <summary>
    /// Lives in the program's AppDomain: starts Program.Main on an STA thread and runs the tests'
    /// steps on the UI thread.
    /// </summary>
    public class Driver : MarshalByRefObject
    {
        public override object InitializeLifetimeService() => null;

        public FormPrincipal Main => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is FormPrincipal) as FormPrincipal;

        /// <summary>The program's Properties.Settings.Default (internal to the program).</summary>
        public static System.Configuration.SettingsBase Settings => (System.Configuration.SettingsBase)typeof(FormPrincipal).Assembly
            .GetType("VisualizadorCabecera.Properties.Settings").GetProperty("Default").GetValue(null);

        public void Start(string exe, string opcionDeConexion, string ipLanLocal)
        {
            Settings["IdiomaSeleccionado"] = "es-ES";
            Settings["OpcionDeConexion"] = opcionDeConexion;
            Settings["IpLanLocal"] = ipLanLocal;
            Settings["IpCloud"] = "127.0.0.1";
            // A loaded test machine may take longer than the default 6 s to reach the relay.
            Settings["TimoeutConexionALaNube"] = 30000;
            string nombre = typeof(FormPrincipal).Assembly.FullName;
            Thread hilo = new Thread(() => AppDomain.CurrentDomain.ExecuteAssemblyByName(nombre)) { IsBackground = true };
            hilo.SetApartmentState(ApartmentState.STA);
            hilo.Start();
            WaitUntil(() => Main != null && Main.IsHandleCreated && Main.Visible, 60000, "the main window did not open");
        }

        /// <summary>Runs f on the UI thread and gives back its result.</summary>
        public T Run<T>(Func<FormPrincipal, T> f)
        {
            FormPrincipal main = Main;
            return (T)main.Invoke(f, main);
        }

        /// <summary>Runs f on the UI thread with a serializable argument (lambdas cannot capture locals).</summary>
        public T Run<A, T>(Func<FormPrincipal, A, T> f, A arg)
        {
            FormPrincipal main = Main;
            return (T)main.Invoke(f, main, arg);
        }

        /// <summary>Starts f on the UI thread without waiting (for steps that open a modal dialog).</summary>
        public void Post(Action<FormPrincipal> f)
        {
            FormPrincipal main = Main;
            main.BeginInvoke(f, main);
        }

        /// <summary>Clicks a menu item, toolbar button or button of the main window by field name.</summary>
        public void Click(string field)
        {
            Post(m => PerformClick(Field(m, field)));
        }

        /// <summary>Nothing sent and no answer awaited on the program's link.</summary>
        public static bool LinkFree => FormPrincipal.SerialManager.EstadoComunicaciones == QuanoLix.SerialManager.OpcionesEstadoComunicaciones.LIBRE;

        public static object Field(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null)
                    return f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static object Call(object o, string name, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .First(x => x.Name == name && x.GetParameters().Length == args.Length);
            return m.Invoke(o, args);
        }

        public static void PerformClick(object item)
        {
            if (item is ToolStripItem tsi)
                tsi.PerformClick();
            else if (item is Button b)
                b.PerformClick();
            else
                Call(item, "OnClick", EventArgs.Empty);
        }

        /// <summary>
        /// Waits for an open form of the given type name and runs f on it on the UI thread; Mono shows a form
        /// before its Load has ended (is_loaded), so f waits for that too.
        /// </summary>
        public T OnForm<T>(string typeName, Func<Form, T> f, int timeout = 20000)
        {
            Form form = null;
            WaitUntil(() => (form = OpenForm(typeName)) != null && form.IsHandleCreated && form.Visible && (bool)Field(form, "is_loaded"), timeout, typeName + " did not open");
            return (T)form.Invoke(f, form);
        }

        public bool IsOpen(string typeName) => Run(m => OpenForm(typeName) != null);

        /// <summary>Runs f in the program's AppDomain (no UI thread): for its statics once the main window is gone.</summary>
        public T InDomain<T>(Func<T> f) => f();

        /// <summary>Types a path in Mono's open file dialog (a Form, CommonDialog+DialogForm) and accepts it.</summary>
        public void ChooseFile(string path)
        {
            OnForm("DialogForm", f =>
            {
                f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                ((Button)f.AcceptButton).PerformClick();
                return true;
            });
        }

        private static Form OpenForm(string typeName)
        {
            return Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == typeName).OrderByDescending(x => x.Visible).FirstOrDefault();
        }

        public void WaitFor(Func<FormPrincipal, bool> condition, int timeout, string what)
        {
            WaitUntil(() => Run(condition), timeout, what);
        }

        public static void WaitUntil(Func<bool> condition, int timeout, string what)
        {
            DateTime fin = DateTime.Now.AddMilliseconds(timeout);
            while (!condition())
            {
                if (DateTime.Now > fin)
                    throw new TimeoutException(what);
                Thread.Sleep(100);
            }
        }

        public void Close()
        {
            try
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => !(x is FormPrincipal)).ToList())
                    f.Invoke((Action)(() => f.Close()));
                FormPrincipal main = Main;
                if (main != null)
                    main.Invoke((Action)(() => main.Close()));
            }
            catch (Exception ex)
            {
                Console.WriteLine("Driver.Close: " + ex.Message);
            }
        }
    }
}
