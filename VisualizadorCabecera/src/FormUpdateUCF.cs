/*
 * Shows an update's progress and lets the user cancel it. The constructor loads localized texts
 * and embedded images. ActualizarValoresProgreso may be called from any thread and moves itself
 * onto the UI thread. The cancel button only raises CancelarUpdateUCFEvent after confirmation, so
 * stopping the update and closing the form are left to the subscriber.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CabeceraUserControls.Utils;

namespace VisualizadorCabecera
{
    /// <summary>
    /// Progreso de la actualización (Update UCF) del módulo seleccionado. FormPrincipal la cierra
    /// al terminar, al cancelarse o por error.
    /// </summary>
    public partial class FormUpdateUCF : Form
    {
        public FormUpdateUCF()
        {
            InitializeComponent();

            InicializarIdioma();

            // Images come from embedded resources by manifest name; GetManifestResourceStream
            // gives null for an unknown name, and the Bitmap constructor then throws, so a renamed
            // resource breaks opening the form.
            pbPC.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("VisualizadorCabecera.Resources.pc.png"));
            pbGalvaro.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("VisualizadorCabecera.Resources.comecocos.png"));
            btCancelar.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("VisualizadorCabecera.Resources.cerrar.png"));
        }

        /// <summary>
        /// Se lanza cuando el usuario confirma la cancelación de la actualización.
        /// </summary>
        public event Action CancelarUpdateUCFEvent;

        private void InicializarIdioma()
        {
            System.Globalization.CultureInfo culture = Application.CurrentCulture;
            // Texts are looked up by key for the current culture; a key missing from the resources
            // gives null, which leaves the caption or label empty.
            System.Resources.ResourceManager res = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetExecutingAssembly());

            this.Text = res.GetString("ucStatus_UpdateUCF", culture);
            lbInfo.Text = res.GetString("ActualizacionFW_EnviandoDatos", culture);

            ToolTip tpAyuda = new ToolTip();
            tpAyuda.AutoPopDelay = 5000;
            tpAyuda.InitialDelay = 500;
            tpAyuda.ReshowDelay = 500;
            tpAyuda.ShowAlways = true;
            tpAyuda.SetToolTip(btCancelar, res.GetString("General_Cancelar", culture));
        }

        /// <summary>
        /// Valores de SerialManager.ProgressValuesUpdated: tramas enviadas (valor) de un total
        /// (máximo).
        /// </summary>
        public void ActualizarValoresProgreso(int minimo, int maximo, int valor)
        {
            // Progress reports can arrive on a non-UI thread; Invoke re-enters this method on the
            // UI thread and blocks the caller until the bar is updated.
            if (progressBar1.InvokeRequired)
            {
                this.Invoke(new Action<int, int, int>(ActualizarValoresProgreso), minimo, maximo, valor);
            }
            else
            {
                progressBar1.Minimum = minimo;
                progressBar1.Maximum = maximo;
                // ProgressBar throws when Value is outside Minimum..Maximum, hence the clamp,
                // which uses the range just set; with maximo 100 and valor 120 the bar stops at
                // 100 while the label still reads "120 / 100".
                progressBar1.Value = Math.Max(minimo, Math.Min(maximo, valor));
                lbContador.Text = valor.ToString() + " / " + maximo.ToString();
            }
        }

        private void btCancelar_Click(object sender, EventArgs e)
        {
            // Only a Yes answer raises the event; No leaves the form open and nothing else
            // happens.
            if (MessageBoxHelper.Show(this, "ActualizacionFW_PreguntaCancelar", "General_Atencion", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (CancelarUpdateUCFEvent != null)
                    CancelarUpdateUCFEvent();
            }
        }
    }
}
