using System;
using System.Globalization;
using System.Windows.Forms;

namespace VisualizadorCabecera
{
    /// <summary>
    /// Selección del idioma de la aplicación. Al aceptar, el idioma se aplica y se guarda a través
    /// de FormPrincipal.SetCulture, por eso se debe mostrar con ShowDialog(formPrincipal).
    /// </summary>
    public partial class FormIdiomas : Form
    {
        /// <summary>
        /// Culturas para las que la aplicación tiene textos: los textos neutros están en español y
        /// los de alarmas y el manual por defecto en inglés.
        /// </summary>
        private static readonly string[] idiomas = new string[] { "es-ES", "en-GB" };

        /// <summary>
        /// Primer arranque: no hay idioma guardado y se propone el del sistema.
        /// </summary>
        public FormIdiomas() : this(CultureInfo.CurrentUICulture.Name)
        {
        }

        /// <summary>
        /// Abre la ventana con el idioma indicado seleccionado. Se compara sólo la parte del
        /// idioma ("en-US" selecciona "en-GB"); un idioma que no está en la lista deja el primero.
        /// </summary>
        public FormIdiomas(string culture)
        {
            InitializeComponent();

            InicializarIdioma();

            foreach (string idioma in idiomas)
                cmbIdiomas.Items.Add(new CultureInfo(idioma).NativeName);

            int indice = Array.FindIndex(idiomas, idioma => idioma.Split('-')[0] == culture.Split('-')[0]);
            cmbIdiomas.SelectedIndex = indice >= 0 ? indice : 0;

            btAceptar.Image = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("VisualizadorCabecera.Resources.OK.png"));
        }

        private void InicializarIdioma()
        {
            CultureInfo culture = Application.CurrentCulture;
            System.Resources.ResourceManager res = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetExecutingAssembly());

            this.Text = res.GetString("MenuConfiguracion_Idiomas", culture);

            ToolTip tpAyuda = new ToolTip();
            tpAyuda.AutoPopDelay = 5000;
            tpAyuda.InitialDelay = 500;
            tpAyuda.ReshowDelay = 500;
            tpAyuda.ShowAlways = true;
            tpAyuda.SetToolTip(btAceptar, res.GetString("General_Aceptar", culture));
        }

        private void btAceptar_Click(object sender, EventArgs e)
        {
            // SetCulture cambia la cultura de la aplicación y de las dos clases de recursos y la
            // guarda en Settings.IdiomaSeleccionado. FormPrincipal vuelve a leer sus textos al
            // cerrarse esta ventana.
            FormPrincipal principal = Owner as FormPrincipal;
            if (principal != null && cmbIdiomas.SelectedIndex > -1)
                principal.SetCulture(new CultureInfo(idiomas[cmbIdiomas.SelectedIndex]));

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
