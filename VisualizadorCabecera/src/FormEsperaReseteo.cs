using System;
using System.Drawing;
using System.Windows.Forms;

namespace VisualizadorCabecera
{
    /// <summary>
    /// Espera tras el reinicio del equipo (después de un reset o de actualizar el firmware del
    /// MCU). Cuenta los segundos y se cierra sola al cumplirse el tiempo; FormPrincipal también la
    /// cierra antes si el MCU vuelve a aparecer en el USB.
    /// </summary>
    public partial class FormEsperaReseteo : Form
    {
        private int segundosEspera;
        private int segundosTranscurridos = 0;
        private string textoEspera;

        /// <summary>
        /// Tiempo de espera en milisegundos; se redondea hacia arriba a segundos enteros.
        /// </summary>
        public FormEsperaReseteo(int milisegundos)
        {
            InitializeComponent();

            segundosEspera = (milisegundos + 999) / 1000;
            progressBar1.Maximum = Math.Max(segundosEspera, 1);
            progressBar1.Value = 0;

            InicializarIdioma();
            lbEspera.Text = String.Format(textoEspera, segundosEspera);

            pbThrobber.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("VisualizadorCabecera.Resources.throbber.gif"));
        }

        /// <summary>
        /// Lo fija FormPrincipal: true cuando se ha reiniciado el MCU tras actualizar su firmware.
        /// </summary>
        public bool ResetearMCU { get; set; }

        /// <summary>
        /// Lo fija FormPrincipal: con conexión remota, al cerrarse la ventana se vuelve a conectar.
        /// </summary>
        public bool EsConexionRemota { get; set; }

        private void InicializarIdioma()
        {
            System.Globalization.CultureInfo culture = Application.CurrentCulture;
            System.Resources.ResourceManager res = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetExecutingAssembly());

            this.Text = res.GetString("ActualizacionFW_Reiniciando", culture);
            textoEspera = res.GetString("InfoSeguimientoResetReiniciandoModulo", culture);
        }

        private void FormEsperaReseteo_Load(object sender, EventArgs e)
        {
            timerEspera.Start();
        }

        private void timerEspera_Tick(object sender, EventArgs e)
        {
            segundosTranscurridos++;

            if (segundosTranscurridos >= segundosEspera)
            {
                timerEspera.Stop();
                Close();
                return;
            }

            progressBar1.Value = segundosTranscurridos;
            lbEspera.Text = String.Format(textoEspera, segundosEspera - segundosTranscurridos);
        }

        private void FormEsperaReseteo_FormClosed(object sender, FormClosedEventArgs e)
        {
            // FormPrincipal puede cerrarla antes de tiempo; el temporizador no debe seguir.
            timerEspera.Stop();
        }
    }
}
