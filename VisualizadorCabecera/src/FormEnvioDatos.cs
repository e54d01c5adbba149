using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VisualizadorCabecera
{
    /// <summary>
    /// Ventana de espera que muestra mostrarMensajeEspera mientras se envían o leen datos. La
    /// cierra FormPrincipal cuando termina la operación.
    /// </summary>
    public partial class FormEnvioDatos : Form
    {
        /// <summary>
        /// Muestra el texto por defecto, "Principal_EnviandoDatos".
        /// </summary>
        public FormEnvioDatos() : this("Principal_EnviandoDatos")
        {
        }

        /// <summary>
        /// El mensaje es el estado que recibe mostrarMensajeEspera: una clave de los recursos o una
        /// lista de claves (string[] o List&lt;string&gt;), una por línea.
        /// </summary>
        public FormEnvioDatos(object mensajes)
        {
            InitializeComponent();

            InicializarIdioma(mensajes);

            pbPC.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("VisualizadorCabecera.Resources.pc.png"));
            pbGalvaro.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("VisualizadorCabecera.Resources.comecocos.png"));
            pbThrobber.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("VisualizadorCabecera.Resources.throbber.gif"));
        }

        private void InicializarIdioma(object mensajes)
        {
            System.Globalization.CultureInfo culture = Application.CurrentCulture;
            System.Resources.ResourceManager res = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetExecutingAssembly());

            this.Text = res.GetString("Principal_EnviandoDatos", culture);

            // Un string es también IEnumerable, por eso se comprueba primero.
            if (mensajes is string)
            {
                lbMensaje.Text = res.GetString((string)mensajes, culture);
            }
            else if (mensajes is IEnumerable<string>)
            {
                List<string> lineas = new List<string>();
                foreach (string clave in (IEnumerable<string>)mensajes)
                    lineas.Add(res.GetString(clave, culture));
                lbMensaje.Text = String.Join(Environment.NewLine, lineas);
            }
        }
    }
}
