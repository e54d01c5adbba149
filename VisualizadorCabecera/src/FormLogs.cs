using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace VisualizadorCabecera
{
    /// <summary>
    /// Formulario que muestra los logs guardados en la MCU.
    /// 
    /// btRecibir: Pide los logs a la MCU (RecibirLogsEvent).
    /// btBorrar: Borra los logs de la MCU (BorrarLogsEvent).
    /// dataGridView1: Una fila por log: fecha, dirección, nombre del equipo y mensaje.
    /// El texto recibido tiene un log por línea, con los campos separados por ';':
    /// "fecha;bastidor.posición;nombre equipo;mensaje" (el mensaje puede llevar ';').
    /// Una línea con menos campos se muestra entera en la columna del mensaje.
    /// </summary>
    public partial class FormLogs : Form
    {
        public event Action RecibirLogsEvent;
        public event Action BorrarLogsEvent;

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

        public FormLogs()
        {
            InitializeComponent();
            InicializarIdioma();

            // Static events: FormClosed removes the handlers.
            FormPrincipal.RecibirLogsChangedEvent += FormPrincipal_RecibirLogsChangedEvent;
            FormPrincipal.BorrarLogsChangedEvent += FormPrincipal_BorrarLogsChangedEvent;
        }

        private void InicializarIdioma()
        {
            CultureInfo ci = Application.CurrentCulture;
            ResourceManager rm = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());

            this.Text = rm.GetString("Logs_Titulo", ci);
            dgcFecha.HeaderText = rm.GetString("LogsAlarmas_Fecha", ci);
            dgcAddress.HeaderText = rm.GetString("LogsAlarmas_Address", ci);
            dgcEquipo.HeaderText = rm.GetString("LogsAlarmas_NombreEquipo", ci);
            dgcMensaje.HeaderText = rm.GetString("LogsAlarmas_Mensaje", ci);
            btRecibir.Text = rm.GetString("General_Recibir", ci);
            btBorrar.Text = rm.GetString("Logs_BorrarLogs", ci);
            btCerrar.Text = rm.GetString("General_Cerrar", ci);
        }

        private void FormLogs_Load(object sender, EventArgs e)
        {
            // Connected, the window opens showing what the MCU holds.
            if (!trabajandoSinConexion)
                btRecibir_Click(sender, e);
        }

        #region Botones

        private void btRecibir_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (RecibirLogsEvent != null)
                RecibirLogsEvent();
        }

        private void btBorrar_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (BorrarLogsEvent != null)
                BorrarLogsEvent();
        }

        private void btCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormLogs_FormClosed(object sender, FormClosedEventArgs e)
        {
            FormPrincipal.RecibirLogsChangedEvent -= FormPrincipal_RecibirLogsChangedEvent;
            FormPrincipal.BorrarLogsChangedEvent -= FormPrincipal_BorrarLogsChangedEvent;
            // Text from the serial manager goes back to the main window.
            FormPrincipal.logsActivo = false;
        }

        #endregion

        #region Feedback

        private void FormPrincipal_RecibirLogsChangedEvent(string logs)
        {
            this.Cursor = Cursors.Arrow;
            dataGridView1.Rows.Clear();

            foreach (string linea in logs.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] campos = linea.Split(';');
                if (campos.Length >= 4)
                    dataGridView1.Rows.Add(campos[0], campos[1], campos[2], String.Join(";", campos, 3, campos.Length - 3));
                else
                    dataGridView1.Rows.Add("", "", "", linea);
            }
        }

        private void FormPrincipal_BorrarLogsChangedEvent()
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
