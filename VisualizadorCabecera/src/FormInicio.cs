using System;
using System.Drawing;
using System.Windows.Forms;

namespace VisualizadorCabecera
{
    /// <summary>
    /// Ventana de carga que se muestra al arrancar la aplicación. Se cierra sola cuando vence
    /// timerCierre.
    /// </summary>
    public partial class FormInicio : Form
    {
        public FormInicio()
        {
            InitializeComponent();

            InicializarIdioma();

            pbThrobber.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("VisualizadorCabecera.Resources.throbber.gif"));
        }

        private void InicializarIdioma()
        {
            System.Globalization.CultureInfo culture = Application.CurrentCulture;
            System.Resources.ResourceManager res = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetExecutingAssembly());

            lbBienvenido.Text = String.Format(res.GetString("General_Bienvenido", culture), Application.ProductName);
            lbVersion.Text = String.Format(res.GetString("AcercaDe_Version", culture), Application.ProductVersion);
        }

        private void FormInicio_Load(object sender, EventArgs e)
        {
            // El temporizador arranca al cargar, así el tiempo cuenta desde que la ventana se ve.
            timerCierre.Start();
        }

        private void timerCierre_Tick(object sender, EventArgs e)
        {
            timerCierre.Stop();
            Close();
        }
    }
}
