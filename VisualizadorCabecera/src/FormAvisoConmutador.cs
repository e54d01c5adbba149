/*
 * Shows a fixed warning that two modules answer at the same address and that the switch on one of
 * them must be changed. The constructor creates the designer controls first, then fills their
 * texts for the current culture, then loads the button image. The only action closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VisualizadorCabecera
{
    /// <summary>
    /// Aviso que se muestra al pulsar un módulo en rojo: dos módulos contestan en la misma
    /// dirección y hay que cambiar el conmutador de uno de ellos.
    /// </summary>
    public partial class FormAvisoConmutador : Form
    {
        public FormAvisoConmutador()
        {
            InitializeComponent();

            InicializarIdioma();

            // GetManifestResourceStream returns null when the resource name does not match, and
            // the Bitmap constructor then throws, so the form cannot be created.
            btAceptar.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("VisualizadorCabecera.Resources.OK.png"));
        }

        private void InicializarIdioma()
        {
            System.Globalization.CultureInfo culture = Application.CurrentCulture;
            System.Resources.ResourceManager res = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetExecutingAssembly());

            this.Text = res.GetString("General_Atencion", culture);
            // The message is two resource strings joined by a blank line.
            lbMensaje.Text = res.GetString("Principal_DirecciónRepetida", culture) + Environment.NewLine + Environment.NewLine +
                             res.GetString("Principal_CambiarConmutador", culture);

            // The tooltip appears after half a second and stays five seconds. ShowAlways lets it
            // show even while the form is not active.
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
