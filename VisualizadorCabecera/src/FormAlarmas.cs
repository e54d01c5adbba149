using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using CabeceraUserControls.Utils;

namespace VisualizadorCabecera
{
    /// <summary>
    /// Formulario que muestra las alarmas guardadas en la MCU.
    /// 
    /// btRecibir: Pide las alarmas a la MCU (RecibirAlarmasEvent).
    /// btBorrar: Borra las alarmas de la MCU (BorrarAlarmasEvent).
    /// dataGridView1: Una fila por alarma: fecha, dirección, nombre del equipo, código y mensaje.
    /// El texto recibido tiene una alarma por línea, con los campos separados por ';':
    /// "fecha;bastidor.posición;nombre equipo;código". El mensaje sale del código (AlarmString).
    /// Una línea con menos campos se muestra entera en la columna del mensaje.
    /// </summary>
    public partial class FormAlarmas : Form
    {
        public event Action RecibirAlarmasEvent;
        public event Action BorrarAlarmasEvent;

        private bool trabajandoSinConexion;

        /// <summary>
        /// Offline there is no MCU to ask, so reading and erasing are hidden.
        /// </summary>
        public bool TrabajandoSinConexion
        {
            get { return trabajandoSinConexion; }
            set
            {
                trabajandoSinConexion = value;
                btRecibir.Visible = !value;
                btBorrar.Visible = !value;
            }
        }

        public FormAlarmas()
        {
            InitializeComponent();
            InicializarIdioma();

            // Static events: FormClosed removes the handlers.
            FormPrincipal.RecibirAlarmasChangedEvent += FormPrincipal_RecibirAlarmasChangedEvent;
            FormPrincipal.BorrarAlarmasChangedEvent += FormPrincipal_BorrarAlarmasChangedEvent;
        }

        private void InicializarIdioma()
        {
            CultureInfo ci = Application.CurrentCulture;
            ResourceManager rm = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());

            this.Text = rm.GetString("Alarmas_Titulo", ci);
            dgcFecha.HeaderText = rm.GetString("LogsAlarmas_Fecha", ci);
            dgcAddress.HeaderText = rm.GetString("LogsAlarmas_Address", ci);
            dgcEquipo.HeaderText = rm.GetString("LogsAlarmas_NombreEquipo", ci);
            dgcCodigo.HeaderText = rm.GetString("LogsAlarmas_Codigo", ci);
            dgcMensaje.HeaderText = rm.GetString("LogsAlarmas_Mensaje", ci);
            btRecibir.Text = rm.GetString("General_Recibir", ci);
            btBorrar.Text = rm.GetString("Alarmas_BorrarAlarmas", ci);
            btCerrar.Text = rm.GetString("General_Cerrar", ci);
        }

        private void FormAlarmas_Load(object sender, EventArgs e)
        {
            // Connected, the window opens showing what the MCU holds.
            if (!trabajandoSinConexion)
                btRecibir_Click(sender, e);
        }

        #region Botones

        private void btRecibir_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (RecibirAlarmasEvent != null)
                RecibirAlarmasEvent();
        }

        private void btBorrar_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (BorrarAlarmasEvent != null)
                BorrarAlarmasEvent();
        }

        private void btCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormAlarmas_FormClosed(object sender, FormClosedEventArgs e)
        {
            FormPrincipal.RecibirAlarmasChangedEvent -= FormPrincipal_RecibirAlarmasChangedEvent;
            FormPrincipal.BorrarAlarmasChangedEvent -= FormPrincipal_BorrarAlarmasChangedEvent;
            // Text from the serial manager goes back to the main window.
            FormPrincipal.alarmasActivo = false;
        }

        #endregion

        #region Feedback

        private void FormPrincipal_RecibirAlarmasChangedEvent(string alarmas)
        {
            this.Cursor = Cursors.Arrow;
            dataGridView1.Rows.Clear();

            foreach (string linea in alarmas.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] campos = linea.Split(';');
                if (campos.Length >= 4)
                    dataGridView1.Rows.Add(campos[0], campos[1], campos[2], campos[3], AlarmStrings.GetAlarmStringMessage(campos[3].Trim()));
                else
                    dataGridView1.Rows.Add("", "", "", "", linea);
            }
        }

        private void FormPrincipal_BorrarAlarmasChangedEvent()
        {
            this.Cursor = Cursors.Arrow;
            dataGridView1.Rows.Clear();
        }

        public void ActualizarInformacion(string str)
        {
            if (tbInfo.InvokeRequired)
                this.Invoke(new Action<string>(ActualizarInformacion), new object[] { str });
            else
            {
                tbInfo.Text += str;
                tbInfo.SelectionStart = tbInfo.Text.Length;
                tbInfo.ScrollToCaret();
                tbInfo.Refresh();
            }
        }

        #endregion
    }
}
