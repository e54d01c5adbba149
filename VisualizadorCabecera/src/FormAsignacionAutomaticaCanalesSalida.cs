/*
 * Lets the user pick a starting output channel and gives each module that has a channel list the
 * next channels from that point, one module per grid row. The Load handler reads every module in
 * ListaEquipos with S11RfOutput.Parse and keeps those that offer channels. btEnviar builds the
 * queue of programming steps, and ProgramacionCanalesSalida sends one step per call by raising
 * ProgramacionCanalDeSalidaEvent. The caller must call ProgramacionCanalesSalida again after each
 * step ends to move the queue forward. The step lists, the step counter and the programando flag
 * are shared between these calls.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using CabeceraUserControls.Utils;
using QuanoLix;
using QuanoLix.Sections;

namespace VisualizadorCabecera
{
    /// <summary>
    /// Formulario para el ajuste automático de los canales de salida: a partir del canal inicial
    /// escogido, asigna a cada equipo con lista de canales (S:11) el siguiente canal libre de la lista,
    /// en el orden de la instalación (bastidor, posición).
    /// 
    /// btEnviar: Comprueba que hay canales libres para todos los equipos (AACS_CanalesInsuficientes) y
    /// programa los equipos uno a uno (ProgramacionCanalDeSalidaEvent). FormPrincipal llama a
    /// ProgramacionCanalesSalida tras cada respuesta o error para seguir con el siguiente.
    /// </summary>
    public partial class FormAsignacionAutomaticaCanalesSalida : Form
    {
        /// <summary>
        /// Column indexes into dataGridView1; they must match the order the designer passes to
        /// Columns.AddRange (address, name, channel).
        /// </summary>
        private const int N_COLUMNA_ADDRESS = 0;
        private const int N_COLUMNA_EQUIPO = 1;
        private const int N_COLUMNA_CANAL = 2;

        public delegate void ProgramacionCanalDeSalidaDelegate(string programacion, string direccion);

        public event ProgramacionCanalDeSalidaDelegate ProgramacionCanalDeSalidaEvent;

        /// <summary>
        /// programaciones, direcciones, canalesAsignados and filas are parallel: item k is send step k.
        /// </summary>
        private List<string> programaciones = new List<string>();
        /// <summary>
        /// Addresses have the form "frame.position", copied from the grid's address column.
        /// </summary>
        private List<string> direcciones = new List<string>();
        private List<string> canalesAsignados = new List<string>();
        private List<int> filas = new List<int>();
        /// <summary>
        /// Counts the steps already sent, so it is also the index of the next step to send.
        /// </summary>
        private int programacionesRealizadas = 0;

        /// <summary>
        /// Equipos con lista de canales de salida, en el orden de las filas del dataGrid.
        /// </summary>
        private List<ModuleBase> listaModulos = new List<ModuleBase>();
        /// <summary>
        /// The channel list of the first module that offers one; the starting-channel combo shows
        /// it and the free channels are taken from it.
        /// </summary>
        private List<string> listaCanales = new List<string>();

        /// <summary>
        /// Must be set before the form loads, because the Load handler iterates it.
        /// </summary>
        private List<ModuleBase> listaEquipos;
        public List<ModuleBase> ListaEquipos
        {
            get { return listaEquipos; }
            set { listaEquipos = value; }
        }

        private bool programando = false;
        private bool Programando
        {
            get { return programando; }
            // Turning this on disables the combo, Enviar and Cerrar, so no second sequence can
            // start and the form cannot be closed from its own button while steps are pending.
            set
            {
                programando = value;
                cbCanalInicial.Enabled = !value;
                btEnviar.Enabled = !value;
                btCerrar.Enabled = !value;

                if (value)
                    this.Cursor = Cursors.WaitCursor;
                else
                    this.Cursor = Cursors.Arrow;
            }
        }

        public FormAsignacionAutomaticaCanalesSalida()
        {
            InitializeComponent();
            InicializarIdioma();
        }

        private void InicializarIdioma()
        {
            CultureInfo ci = Application.CurrentCulture;
            ResourceManager rm = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());

            string nombreInstalacion = string.Empty;
            // The installation name stays empty unless the whole chain from Headend to Datos is
            // non-null.
            if (FormPrincipal.Headend != null && FormPrincipal.Headend.ConfiguracionCabecera != null && FormPrincipal.Headend.ConfiguracionCabecera.Datos != null)
                nombreInstalacion = FormPrincipal.Headend.ConfiguracionCabecera.Datos.InstallationName;

            this.Text = string.Format(rm.GetString("AACS_Titulo", ci), nombreInstalacion);
            lbCanalInicial.Text = rm.GetString("CanalesSalida_OutputChannel", ci) + rm.GetString("AACS_CanalInicial", ci);
            dgcAddress.HeaderText = rm.GetString("CanalesSalida_Address", ci);
            dgcEquipo.HeaderText = rm.GetString("CanalesSalida_NombreEquipo", ci);
            dgcCanal.HeaderText = rm.GetString("CanalesSalida_OutputChannel", ci);
            btEnviar.Text = rm.GetString("General_Enviar", ci);
            btCerrar.Text = rm.GetString("General_Cerrar", ci);
        }

        private void FormAsignacionAutomaticaCanalesSalida_Load(object sender, EventArgs e)
        {
            dataGridView1.Rows.Clear();
            listaModulos.Clear();
            listaCanales.Clear();

            // Rows are added in the same order as listaModulos, so grid row i always belongs to
            // listaModulos[i]; btEnviar relies on this when it reads addresses by row index.
            foreach (ModuleBase module in listaEquipos)
            {
                S11RfOutput rf = S11RfOutput.Parse(module);
                if (rf == null || rf.OutputChannelOptions == null || rf.OutputChannelOptions.Count == 0)
                    continue;

                // The first module's channel list is the one the starting channel is chosen from.
                if (listaCanales.Count == 0)
                    listaCanales.AddRange(rf.OutputChannelOptions);

                // The address cell is built as FrameNumber "." PositionNumber, for example "2.7".
                dataGridView1.Rows.Add(module.Cfg.FrameNumber.ToString() + "." + module.Cfg.PositionNumber.ToString(),
                    module.Cfg.ModuleName, rf.OutputChannel);
                listaModulos.Add(module);
            }

            cbCanalInicial.Items.Clear();
            foreach (string canal in listaCanales)
                cbCanalInicial.Items.Add(canal);
            if (cbCanalInicial.Items.Count > 0)
                cbCanalInicial.SelectedIndex = 0;
        }

        #region Botones

        private void btEnviar_Click(object sender, EventArgs e)
        {
            if (cbCanalInicial.SelectedIndex < 0 || listaModulos.Count == 0)
                return;

            // Channels from the starting one on that no module left out of the assignment uses.
            List<string> canalesLibres = new List<string>();
            // Example: channels ["21","22","23","24"] with index 1 selected gives
            // ["22","23","24"]. If a module outside the assignment is on "23", the list becomes
            // ["22","24"]. Three modules then fail the count check, while two get "22" and "24".
            for (int i = cbCanalInicial.SelectedIndex; i < listaCanales.Count; i++)
                canalesLibres.Add(listaCanales[i]);
            foreach (ModuleBase module in listaEquipos)
            {
                if (listaModulos.Contains(module))
                    continue;
                S11RfOutput rf = S11RfOutput.Parse(module);
                if (rf != null)
                    canalesLibres.Remove(rf.OutputChannel);
            }

            if (canalesLibres.Count < listaModulos.Count)
            {
                MessageBoxHelper.Show("AACS_CanalesInsuficientes", "General_Atencion", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The lists are replaced and the counter is reset, so a new run never sends steps left
            // over from an earlier one.
            programaciones = new List<string>();
            direcciones = new List<string>();
            canalesAsignados = new List<string>();
            filas = new List<int>();
            programacionesRealizadas = 0;

            for (int i = 0; i < listaModulos.Count; i++)
            {
                S11RfOutput rf = S11RfOutput.Parse(listaModulos[i]);
                // Module i gets free channel i even when no step is queued for it, so free
                // channels are used in row order without gaps.
                rf.OutputChannel = canalesLibres[i];

                // ToXml gives "" when the module already has that channel.
                string s11 = rf.ToXml(listaModulos[i].Cfg.ModuleType);
                if (s11 != string.Empty)
                {
                    // Each step is the S:11 XML wrapped in an m element, with a carriage return
                    // after each tag.
                    programaciones.Add("<m>" + "\r" + s11 + "</m>" + "\r");
                    direcciones.Add((string)dataGridView1.Rows[i].Cells[N_COLUMNA_ADDRESS].Value);
                    canalesAsignados.Add(canalesLibres[i]);
                    // Keeps the grid row of each step, because skipped modules make step indexes
                    // differ from row indexes.
                    filas.Add(i);
                }
            }

            CultureInfo ci = Application.CurrentCulture;
            ResourceManager rm = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());
            tbInfo.Text = rm.GetString("InfoSecuenciaProgramacionesInicio", ci) + Environment.NewLine;

            Programando = true;
            // Sends the first step. If every module already had its channel, the lists are empty
            // and this call only writes the end message and clears Programando.
            ProgramacionCanalesSalida();
        }

        private void btCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region Programación

        /// <summary>
        /// Envía la programación del siguiente equipo o termina la secuencia. FormPrincipal la llama
        /// tras la respuesta (o el error) de cada programación.
        /// </summary>
        public void ProgramacionCanalesSalida()
        {
            if (this.InvokeRequired)
            {
                // Runs the method again on the UI thread, because callers may answer from another
                // thread.
                Invoke(new Action(ProgramacionCanalesSalida));
                return;
            }

            CultureInfo ci = Application.CurrentCulture;
            ResourceManager rm = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());

            if (programacionesRealizadas < programaciones.Count)
            {
                int paso = programacionesRealizadas;
                // Splitting "2.7" gives frame "2" and position "7" for the AACS_NumBastidor text.
                string[] direccion = direcciones[paso].Split('.');
                ActualizarInformacion(string.Format(rm.GetString("AACS_NumBastidor", ci), direccion[0], direccion[1]) + " -> " + canalesAsignados[paso] + Environment.NewLine);
                dataGridView1.Rows[filas[paso]].Cells[N_COLUMNA_CANAL].Value = canalesAsignados[paso];

                // The counter goes up before the event is raised, so a call back into this method
                // from the handler moves on to the next step.
                programacionesRealizadas++;
                if (ProgramacionCanalDeSalidaEvent != null)
                    ProgramacionCanalDeSalidaEvent(programaciones[paso], direcciones[paso]);
            }
            else if (programando)
            {
                ActualizarInformacion(rm.GetString("InfoSecuenciaProgramacionesFin", ci) + Environment.NewLine);
                Programando = false;
            }
        }

        public void ActualizarInformacion(string str)
        {
            if (tbInfo.InvokeRequired)
                this.Invoke(new Action<string>(ActualizarInformacion), new object[] { str });
            else
            {
                tbInfo.Text += str;
                // Moving the caret to the end and scrolling keeps the newest line in view, and
                // Refresh repaints it right away.
                tbInfo.SelectionStart = tbInfo.Text.Length;
                tbInfo.ScrollToCaret();
                tbInfo.Refresh();
            }
        }

        #endregion
    }
}
