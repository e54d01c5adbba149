using System;
using System.Drawing;
using System.Windows.Forms;

namespace VisualizadorCabecera
{
    /// <summary>
    /// Ventana de aviso con un texto ya compuesto por quien la abre (firmware, LCNs o SIDs
    /// repetidos, instalaciones diferentes). El texto puede tener muchas líneas, por eso va en una
    /// caja de texto con barra de desplazamiento.
    /// </summary>
    public partial class FormAvisoFirmware : Form
    {
        public FormAvisoFirmware(string mensaje)
        {
            InitializeComponent();

            InicializarIdioma();

            tbMensaje.Text = mensaje;
            tbMensaje.SelectionStart = 0;
            tbMensaje.SelectionLength = 0;

            btAceptar.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("VisualizadorCabecera.Resources.OK.png"));
        }

        private void InicializarIdioma()
        {
            System.Globalization.CultureInfo culture = Application.CurrentCulture;
            System.Resources.ResourceManager res = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetExecutingAssembly());

            this.Text = res.GetString("General_Atencion", culture);

            ToolTip tpAyuda = new ToolTip();
            tpAyuda.AutoPopDelay = 5000;
            tpAyuda.InitialDelay = 500;
            tpAyuda.ReshowDelay = 500;
            tpAyuda.ShowAlways = true;
            tpAyuda.SetToolTip(btAceptar, res.GetString("General_Aceptar", culture));
        }

        private void btAceptar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
