/*
 * Shows the progress of a run over a set of devices in one of two modes, memorize or restore, and
 * lets the user close the window when the run ends. The constructor fixes the mode, sizes the
 * progress bar to the expected count and subscribes to FormPrincipal's static end event. Load then
 * raises MemorizarEquiposEvent or RecuperarEquiposEvent, so their handlers must be attached before
 * the form is shown. During the run, outside code reports through OperacionesRealizadas,
 * ActualizarTexto and ActualizarInformacion. The end event either enables the button or, when
 * ActualizarS11 is set, raises ActualizarCanalesDeSalidaEvent; closing unsubscribes and clears
 * FormPrincipal.memorizacionRecuperacionActiva.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using QuanoLix;
using CabeceraClases;

namespace VisualizadorCabecera
{
    public partial class FormMemorizarRecuperarInstalacion : Form
    {
        public enum MemorizarRecuperar { Memorizar, Recuperar };

        private MemorizarRecuperar tipoOperacion;
        private int operacionesRealizadas;

        public FormMemorizarRecuperarInstalacion(MemorizarRecuperar tipo, int cantidad)
        {
            InitializeComponent();

            // Goes through the property setter, which also calls InicializarIdioma, so the title
            // and tooltip match the chosen mode.
            TipoOperacion = tipo;
            // The event is static on FormPrincipal, so this subscription outlives the form unless
            // FormClosed removes it.
            FormPrincipal.MemorizacionRecuperacionInstalacionFinEvent += new Action(FormPrincipal_MemorizacionRecuperacionInstalacionFinEvent);

            lbContador.Text = "0 / " + cantidad.ToString();
            // cantidad becomes both the bar's maximum and the counter's denominator, for example
            // "0 / 38".
            progressBar1.Maximum = cantidad;
            progressBar1.Value = 0;
            operacionesRealizadas = 0;

            pbPC.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("VisualizadorCabecera.Resources.pc.png"));
            pbGalvaro.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("VisualizadorCabecera.Resources.comecocos.png"));
            pbThrobber.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("VisualizadorCabecera.Resources.throbber.gif"));
            btAceptar.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("VisualizadorCabecera.Resources.OK.png"));

            tbInfo.Visible = false;
            // Shrinks the window so the log box, placed lower in the layout, is out of sight.
            Height = 257;
        }

        private void FormPrincipal_MemorizacionRecuperacionInstalacionFinEvent()
        {
            // The end event can arrive on another thread; Invoke re-enters this method on the UI
            // thread and blocks the caller until it returns.
            if (btAceptar.InvokeRequired)
            {
                this.Invoke(new Action(FormPrincipal_MemorizacionRecuperacionInstalacionFinEvent));
            }
            else
            {
                // With ActualizarS11 set, the button is not enabled here and the work is handed on
                // through ActualizarCanalesDeSalidaEvent.
                if (ActualizarS11)
                {
                    if (ActualizarCanalesDeSalidaEvent != null)
                        ActualizarCanalesDeSalidaEvent(this, new EventArgs());
                }
                else
                    activarBotonAceptar();
            }
        }

        private void activarBotonAceptar()
        {
            // A run that ended early, such as 23 of 38, swaps the OK image for the close image;
            // reaching the maximum keeps OK.
            if (operacionesRealizadas < progressBar1.Maximum)
                btAceptar.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("VisualizadorCabecera.Resources.cerrar.png"));
            btAceptar.Enabled = true;
            btAceptar.Focus();
            pbThrobber.Visible = false;
        }

        private void FormMemorizarRecuperarInstalacion_Load(object sender, EventArgs e)
        {
            System.Globalization.CultureInfo culture = Application.CurrentCulture;
            System.Resources.ResourceManager res = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetExecutingAssembly());
            if (tipoOperacion == MemorizarRecuperar.Memorizar)
            {
                tbInfo.Text = res.GetString("InfoSecuenciaMemorizacionesInicio", culture) + Environment.NewLine;

                // The subscriber does the actual work; with no subscriber, this form starts
                // nothing.
                if (MemorizarEquiposEvent != null)
                    MemorizarEquiposEvent();
            }
            else
            {
                tbInfo.Text = res.GetString("InfoSecuenciaRestauracionesInicio", culture) + Environment.NewLine;

                if (RecuperarEquiposEvent != null)
                    RecuperarEquiposEvent();
            }
        }

        private void InicializarIdioma()
        {
            System.Globalization.CultureInfo culture = Application.CurrentCulture;
            System.Resources.ResourceManager res = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetExecutingAssembly());

            if (tipoOperacion == MemorizarRecuperar.Memorizar)
                this.Text = res.GetString("Principal_MemorizarInstalacion", culture);
            else
                this.Text = res.GetString("Principal_RecuperarDatosIniciales", culture);

            ToolTip NewToolTip = new ToolTip();
            NewToolTip.AutoPopDelay = 5000;
            NewToolTip.InitialDelay = 500;
            NewToolTip.ReshowDelay = 500;
            NewToolTip.ShowAlways = true;
            NewToolTip.SetToolTip(btAceptar, res.GetString("General_Cerrar", culture));
        }

        public void ActualizarInformacion(string str)
        {
            if (tbInfo.InvokeRequired)
            {
                this.Invoke(new Action<string>(ActualizarInformacion), str);
            }
            else
            {
                // Appends one line, then moves the caret to the end so the newest line is in view;
                // Refresh repaints at once even while the UI thread is busy.
                tbInfo.Text = tbInfo.Text + str + Environment.NewLine;
                tbInfo.SelectionStart = tbInfo.Text.Length;
                tbInfo.ScrollToCaret();
                tbInfo.Refresh();
            }
        }

        public void ActualizarTexto(string str)
        {
            if (tbInfo.InvokeRequired)
            {
                this.Invoke(new Action<string>(ActualizarTexto), str);
            }
            else
            {
                lbLeyendo.Text = str;
            }
        }

        public MemorizarRecuperar TipoOperacion
        {
            get { return tipoOperacion; }
            set
            {
                tipoOperacion = value;
                InicializarIdioma();
            }
        }

        public int OperacionesRealizadas
        {
            get { return operacionesRealizadas; }
            // There is no Invoke check, so callers must already be on the UI thread; a value above
            // progressBar1.Maximum or below zero makes the progress bar throw.
            set
            {
                operacionesRealizadas = value;
                progressBar1.Value = value;
                lbContador.Text = value.ToString() + " / " + progressBar1.Maximum.ToString();
                progressBar1.Refresh();
                lbContador.Refresh();
            }
        }


        private bool actualizarS11 = false;
        public bool ActualizarS11
        {
            get { return actualizarS11; }
            set { actualizarS11 = value; }
        }

        public event Action MemorizarEquiposEvent;
        public event Action RecuperarEquiposEvent;
        public event EventHandler ActualizarCanalesDeSalidaEvent;

        private void btAceptar_Click(object sender, EventArgs e)
        {
            // The form has no control box, so this button is how the user closes it.
            Close();
        }

        private void FormMemorizarRecuperarInstalacion_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removing a new delegate for the same method and target detaches the earlier
            // subscription; without this, the static event would keep calling into the closed
            // form.
            FormPrincipal.MemorizacionRecuperacionInstalacionFinEvent -= new Action(FormPrincipal_MemorizacionRecuperacionInstalacionFinEvent);
            FormPrincipal.memorizacionRecuperacionActiva = false;
        }
    }
}
