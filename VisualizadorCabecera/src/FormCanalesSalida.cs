/*
 * Lets the user edit the RF output switch, channel and output frequency of each module that has an
 * S:11 section, and sends only what changed. RellenarDataGrid builds one grid row per such module
 * and stores the parsed S11RfOutput and the module at the same index, so row i, listaRFs[i] and
 * listaModulos[i] always describe one module. btProgramar_Click checks every frequency, builds the
 * pending messages and starts the sequence. programacionCanalesSalida then sends one message per
 * call, driven by FormPrincipal's static events, and rebuilds the grid once all are sent.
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
    /// Formulario para el ajuste manual de los canales de salida: una fila por equipo con sección
    /// S:11 (RF OUTPUT): dirección, nombre, standard, salida RF, canal y frecuencia de salida.
    /// 
    /// btProgramar: Envía primero el chequeo de canales de la cabecera si ha cambiado
    /// (ProgramacionChannelCheckEvent) y después, equipo a equipo, la S:11 con los valores cambiados
    /// (ProgramacionCanalDeSalidaEvent). FormPrincipal avanza ProgramacionesRealizadas y llama de
    /// nuevo con ProgramacionChannelCheckChangedEvent / ProgramacionCanalSalidaChangedEvent.
    /// btDesactivarRFs: Desmarca la salida RF de todos los equipos.
    /// </summary>
    public partial class FormCanalesSalida : Form
    {
        /// <summary>
        /// Column indices must match the column order in the designer's AddRange and the argument
        /// order of Rows.Add in RellenarDataGrid.
        /// </summary>
        private const int N_COLUMNA_ADDRESS = 0;
        private const int N_COLUMNA_EQUIPO = 1;
        private const int N_COLUMNA_STANDARD = 2;
        private const int N_COLUMNA_OUTPUT_RF = 3;
        private const int N_COLUMNA_CANAL = 4;
        private const int N_COLUMNA_FRECUENCIA = 5;

        /// <summary>
        /// The second argument is the grid address text "frame.position" of the module that
        /// receives the message.
        /// </summary>
        public delegate void ProgramacionCanalDeSalidaDelegate(string programacion, string direccion);

        public event Action<string> ProgramacionChannelCheckEvent;
        public event ProgramacionCanalDeSalidaDelegate ProgramacionCanalDeSalidaEvent;

        /// <summary>
        /// Static because FormPrincipal advances it through the class.
        /// </summary>
        public static int ProgramacionesRealizadas { get; set; }

        /// <summary>
        /// programaciones and direcciones are parallel: item k is send step k.
        /// </summary>
        private List<string> programaciones = new List<string>();
        private List<string> direcciones = new List<string>();

        /// <summary>
        /// One S:11 per grid row, in row order; its copies are the baseline of the row.
        /// </summary>
        private List<S11RfOutput> listaRFs = new List<S11RfOutput>();
        /// <summary>
        /// Parallel to listaRFs: it supplies the module type that ToXml needs for row i.
        /// </summary>
        private List<ModuleBase> listaModulos = new List<ModuleBase>();

        /// <summary>
        /// Last channel-check value known to be on the headend; the checkbox is compared with it to
        /// decide whether to send.
        /// </summary>
        private bool channelCheck;

        /// <summary>
        /// Must be set before the form loads, because RellenarDataGrid enumerates it without a null
        /// check.
        /// </summary>
        private List<ModuleBase> listaEquipos;
        public List<ModuleBase> ListaEquipos
        {
            get { return listaEquipos; }
            set { listaEquipos = value; }
        }

        private bool trabajandoSinConexion;
        /// <summary>
        /// Offline mode hides both sending buttons and makes the grid read-only, so only viewing is
        /// possible.
        /// </summary>
        public bool TrabajandoSinConexion
        {
            get { return trabajandoSinConexion; }
            set
            {
                trabajandoSinConexion = value;
                btProgramar.Visible = !value;
                btDesactivarRFs.Visible = !value;
                cbChannelCheck.Enabled = !value;
                dataGridView1.ReadOnly = value;
            }
        }

        private bool programando = false;
        /// <summary>
        /// While a sequence runs, every input is disabled, including Close, so the form cannot
        /// close with handlers still pending. The checkbox stays disabled afterwards when working
        /// offline.
        /// </summary>
        public bool Programando
        {
            get { return programando; }
            set
            {
                programando = value;
                dataGridView1.Enabled = !value;
                cbChannelCheck.Enabled = !value && !trabajandoSinConexion;
                btProgramar.Enabled = !value;
                btDesactivarRFs.Enabled = !value;
                btCerrar.Enabled = !value;

                if (value)
                    this.Cursor = Cursors.WaitCursor;
                else
                    this.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// The handlers go on static events, so without the removal in FormClosed a closed form
        /// would keep being called.
        /// </summary>
        public FormCanalesSalida()
        {
            InitializeComponent();
            InicializarIdioma();

            // Static events: FormClosed removes the handlers.
            FormPrincipal.ProgramacionChannelCheckChangedEvent += programacionCanalesSalida;
            FormPrincipal.ProgramacionCanalSalidaChangedEvent += programacionCanalesSalida;
        }

        private void InicializarIdioma()
        {
            CultureInfo ci = Application.CurrentCulture;
            ResourceManager rm = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());

            string nombreInstalacion = string.Empty;
            // The title tolerates a missing configuration and then shows an empty installation
            // name.
            if (FormPrincipal.Headend != null && FormPrincipal.Headend.ConfiguracionCabecera != null && FormPrincipal.Headend.ConfiguracionCabecera.Datos != null)
                nombreInstalacion = FormPrincipal.Headend.ConfiguracionCabecera.Datos.InstallationName;

            this.Text = string.Format(rm.GetString("CanalesSalida_Titulo", ci), nombreInstalacion);
            dgcAddress.HeaderText = rm.GetString("CanalesSalida_Address", ci);
            dgcEquipo.HeaderText = rm.GetString("CanalesSalida_NombreEquipo", ci);
            dgcStandard.HeaderText = rm.GetString("CanalesSalida_Standard", ci);
            dgcOutputRF.HeaderText = rm.GetString("CanalesSalida_OutputRF", ci);
            dgcOutputRF.ToolTipText = rm.GetString("CanalesSalida_DesactivarSalidaRF", ci);
            dgcCanal.HeaderText = rm.GetString("CanalesSalida_OutputChannel", ci);
            dgcFrecuencia.HeaderText = rm.GetString("CanalesSalida_OutputFreq", ci);
            cbChannelCheck.Text = rm.GetString("DatosInstalacion_ChannelCheck", ci);
            btDesactivarRFs.Text = rm.GetString("CanalesSalida_DesactivarRFs", ci);
            btProgramar.Text = rm.GetString("CanalesSalida_Program", ci);
            btCerrar.Text = rm.GetString("General_Cerrar", ci);
        }

        /// <summary>
        /// Headend and ConfiguracionCabecera are read here without null checks, so both must exist
        /// before the form is shown. When Datos is null, channelCheck stays false.
        /// </summary>
        private void FormCanalesSalida_Load(object sender, EventArgs e)
        {
            if (FormPrincipal.Headend.ConfiguracionCabecera.Datos != null)
                channelCheck = FormPrincipal.Headend.ConfiguracionCabecera.Datos.ChannelCheck;
            cbChannelCheck.Checked = channelCheck;

            RellenarDataGrid();
        }

        #region DataGrid

        /// <summary>
        /// Rellena el dataGrid con los equipos que tienen sección S:11.
        /// </summary>
        private void RellenarDataGrid()
        {
            // The grid and both lists are cleared together to keep row indices aligned with list
            // indices.
            dataGridView1.Rows.Clear();
            listaRFs.Clear();
            listaModulos.Clear();

            foreach (ModuleBase module in listaEquipos)
            {
                // Modules without an S:11 section get no row.
                S11RfOutput rf = S11RfOutput.Parse(module);
                if (rf == null)
                    continue;

                string standard = string.Empty;
                S03ModSettings modSettings = S03ModSettings.Parse(module);
                S10Standard standardSection = S10Standard.Parse(module);
                // The standard comes from S:03 when it has one, otherwise from S:10, otherwise it
                // is left empty.
                if (modSettings != null && modSettings.Standard != null)
                    standard = modSettings.Standard;
                else if (standardSection != null && standardSection.Standard != null)
                    standard = standardSection.Standard;

                // The address is "frame.position", so frame 1, position 3 gives "1.3". The
                // frequency uses three decimals in invariant culture, so 474 gives "474.000".
                int fila = dataGridView1.Rows.Add(
                    module.Cfg.FrameNumber.ToString() + "." + module.Cfg.PositionNumber.ToString(),
                    module.Cfg.ModuleName,
                    standard,
                    rf.OutputRf,
                    null,
                    rf.OutFreqMhz.ToString("F3", CultureInfo.InvariantCulture));

                // Each module has its own channel list, so the options go per cell.
                DataGridViewComboBoxCell celdaCanal = (DataGridViewComboBoxCell)dataGridView1.Rows[fila].Cells[N_COLUMNA_CANAL];
                if (rf.OutputChannelOptions != null)
                    foreach (string canal in rf.OutputChannelOptions)
                        celdaCanal.Items.Add(canal);
                // The current channel is added when missing from the options, so the cell never
                // holds a value outside its Items.
                if (rf.OutputChannel != string.Empty && !celdaCanal.Items.Contains(rf.OutputChannel))
                    celdaCanal.Items.Add(rf.OutputChannel);
                // With no current channel the cell stays null and read-only, and btProgramar_Click
                // then leaves OutputChannel unchanged.
                if (rf.OutputChannel != string.Empty)
                    celdaCanal.Value = rf.OutputChannel;
                else
                    celdaCanal.ReadOnly = true;

                // Rows are only added here (users cannot add or delete rows), so list index equals
                // row index.
                listaRFs.Add(rf);
                listaModulos.Add(module);
            }
        }

        #endregion

        #region Botones

        /// <summary>
        /// Only the grid changes; nothing is sent until btProgramar is pressed.
        /// </summary>
        private void btDesactivarRFs_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridView1.Rows)
                row.Cells[N_COLUMNA_OUTPUT_RF].Value = false;
        }

        private void btProgramar_Click(object sender, EventArgs e)
        {
            CultureInfo ci = Application.CurrentCulture;
            ResourceManager rm = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());

            // Commits the cell being edited so its typed value is read below.
            dataGridView1.EndEdit();

            // Frequencies are checked first, so nothing is sent if one is wrong.
            List<float> frecuencias = new List<float>();
            // All rows are validated before any S11RfOutput is modified, so one bad frequency
            // leaves every object untouched.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                S11RfOutput rf = listaRFs[i];
                float frecuencia;
                // Parsing is invariant, so "474.5" passes while "474,5" fails, and an empty cell
                // fails too. The range is enforced only when Max > Min: with 47–862, 900 is
                // rejected.
                if (!float.TryParse(Convert.ToString(dataGridView1.Rows[i].Cells[N_COLUMNA_FRECUENCIA].Value), NumberStyles.Float, CultureInfo.InvariantCulture, out frecuencia) ||
                    (rf.OutFreqMhzMax > rf.OutFreqMhzMin && (frecuencia < rf.OutFreqMhzMin || frecuencia > rf.OutFreqMhzMax)))
                {
                    MessageBoxHelper.ShowLimits(rf.OutFreqMhzMin, rf.OutFreqMhzMax, rf.OutFreqMhzInc, "F3");
                    // The rejected cell is reset to the module's current frequency before
                    // returning.
                    dataGridView1.Rows[i].Cells[N_COLUMNA_FRECUENCIA].Value = rf.OutFreqMhz.ToString("F3", CultureInfo.InvariantCulture);
                    return;
                }
                frecuencias.Add(frecuencia);
            }

            // New lists and a zero counter on every press, so a sequence never continues an
            // earlier one.
            programaciones = new List<string>();
            direcciones = new List<string>();
            ProgramacionesRealizadas = 0;

            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                S11RfOutput rf = listaRFs[i];
                DataGridViewRow row = dataGridView1.Rows[i];

                // The edited values are written into the S11RfOutput; ToXml compares them with the
                // copies kept as the row's baseline.
                rf.OutputRf = (bool)row.Cells[N_COLUMNA_OUTPUT_RF].Value;
                if (row.Cells[N_COLUMNA_CANAL].Value != null)
                    rf.OutputChannel = (string)row.Cells[N_COLUMNA_CANAL].Value;
                rf.OutFreqMhz = frecuencias[i];

                // ToXml gives only the changed parameters, and "" when nothing changed.
                string s11 = rf.ToXml(listaModulos[i].Cfg.ModuleType);
                if (s11 != string.Empty)
                {
                    // Each module message is framed as <m>, the S:11 XML, and </m>, with \r
                    // separators. The matching address is added at the same index.
                    programaciones.Add("<m>" + "\r" + s11 + "</m>" + "\r");
                    direcciones.Add((string)row.Cells[N_COLUMNA_ADDRESS].Value);
                }
            }

            string configuracionChannelCheck = string.Empty;
            // The channel check is sent only when the checkbox differs from the last known value.
            if (cbChannelCheck.Checked != channelCheck)
            {
                configuracionChannelCheck = "<c>" + "\r" + "<s>" + "\r" + "1" + "\r" + "DATOS" + "\r";
                configuracionChannelCheck += Parameter.ParameterBeginToXml(6, "CHANNEL CHECK");
                configuracionChannelCheck += Parameter.BooleanToXml(cbChannelCheck.Checked);
                configuracionChannelCheck += Parameter.ParameterEndToXml();
                configuracionChannelCheck += "</s>" + "\r" + "</c>" + "\r";

                // The stored value is updated when the message is built, so pressing again without
                // changes does not resend it.
                channelCheck = cbChannelCheck.Checked;
                FormPrincipal.Headend.ConfiguracionCabecera.Datos.ChannelCheck = channelCheck;
            }

            // With nothing changed, the method returns without entering programming mode or
            // raising any event.
            if (configuracionChannelCheck == string.Empty && programaciones.Count == 0)
                return;

            tbInfo.Text = rm.GetString("InfoSecuenciaProgramacionesInicio", ci) + Environment.NewLine;
            Programando = true;

            // When the channel check is sent first, the module messages start only when
            // FormPrincipal raises ProgramacionChannelCheckChangedEvent.
            if (configuracionChannelCheck != string.Empty)
            {
                if (ProgramacionChannelCheckEvent != null)
                    ProgramacionChannelCheckEvent(configuracionChannelCheck);
            }
            else
                programacionCanalesSalida();
        }

        private void btCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Unsubscribes from the static events that the constructor subscribed to.
        /// </summary>
        private void FormCanalesSalida_FormClosed(object sender, FormClosedEventArgs e)
        {
            FormPrincipal.ProgramacionChannelCheckChangedEvent -= programacionCanalesSalida;
            FormPrincipal.ProgramacionCanalSalidaChangedEvent -= programacionCanalesSalida;
        }

        #endregion

        #region Programación

        /// <summary>
        /// Envía la programación del siguiente equipo o termina la secuencia.
        /// </summary>
        private void programacionCanalesSalida()
        {
            // FormPrincipal may raise the events on another thread; Invoke re-runs the method on
            // the UI thread and waits.
            if (this.InvokeRequired)
            {
                Invoke(new Action(programacionCanalesSalida));
                return;
            }

            // Sends the message at index ProgramacionesRealizadas, which FormPrincipal advances.
            // For example, with two messages, the calls at counts 0 and 1 send them and the call
            // at count 2 ends the sequence.
            if (ProgramacionesRealizadas < programaciones.Count)
            {
                if (ProgramacionCanalDeSalidaEvent != null)
                    ProgramacionCanalDeSalidaEvent(programaciones[ProgramacionesRealizadas], direcciones[ProgramacionesRealizadas]);
            }
            else if (programando)
            {
                // The programando check makes a late event after the end do nothing. With only the
                // channel check changed, the first call finds 0 of 0 pending and finishes at once.
                CultureInfo ci = Application.CurrentCulture;
                ResourceManager rm = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());
                ActualizarInformacion(rm.GetString("InfoSecuenciaProgramacionesFin", ci) + Environment.NewLine);

                // Leaving programming mode first re-enables the grid before it is rebuilt.
                Programando = false;

                // ListaEquipos holds the modules as read back after each programming.
                RellenarDataGrid();
            }
        }

        /// <summary>
        /// Public and thread-aware: callers on any thread append text, and it is marshalled to the
        /// UI thread.
        /// </summary>
        public void ActualizarInformacion(string str)
        {
            if (tbInfo.InvokeRequired)
                this.Invoke(new Action<string>(ActualizarInformacion), new object[] { str });
            else
            {
                // After appending, the caret moves to the end and the box scrolls and repaints at
                // once, so progress shows during long sequences.
                tbInfo.Text += str;
                tbInfo.SelectionStart = tbInfo.Text.Length;
                tbInfo.ScrollToCaret();
                tbInfo.Refresh();
            }
        }

        #endregion
    }
}
