/*
 * Lets the user review and edit the EqOL settings of the headend's modules and send only what
 * changed. On load, three grids are filled from ListaEquipos: a fixed table of level offsets per
 * signal type, the amplifier modules with their four inputs, and one row per module with an RF
 * output showing its EqOL flags and levels. Each fill also records the loaded values in parallel
 * snapshot lists whose indexes match the grid rows. Sending compares each grid with its snapshot
 * and queues one programming string and address per changed row. The queue is handed out one item
 * at a time through events, one step each time FormPrincipal raises one of its two change events,
 * and the grids are reloaded after the last item.
 */
using CabeceraClases;
using QuanoLix;
using QuanoLix.Sections;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VisualizadorCabecera
{
    public partial class FormNivelesSalidaEqOL : Form
    {
        /// <summary>
        /// Signature of ProgramacionNivelesSalidaEvent: a module programming string and the
        /// "Frame.Position" address it goes to.
        /// </summary>
        public delegate void ProgramacionNivelesSalidaDelegate(String programacion, String direccion);
        /// <summary>
        /// Raised at most once per send, with the headend-level string (EqOL check and amplifier
        /// output level), only when either of those differs from the headend configuration.
        /// </summary>
        public event Action<String> ProgramacionNivelesSalidaCabeceraEvent;
        /// <summary>
        /// Raised with one queued module string and its address each time programacionNivelesSalida
        /// finds items still pending.
        /// </summary>
        public event ProgramacionNivelesSalidaDelegate ProgramacionNivelesSalidaEvent;

        /// <summary>
        /// Queue built by btEnviar_Click; programaciones[k] goes to direcciones[k], so both lists
        /// are always appended together.
        /// </summary>
        private List<String> programaciones;
        private List<String> direcciones;
        /// <summary>
        /// Index of the next queued item to send. Nothing in this class increments it; it is reset
        /// to 0 on each send and exposed through ProgramacionesRealizadas so it can be advanced
        /// from outside before the next step is triggered.
        /// </summary>
        private int programacionesRealizadas = 0;


        /// <summary>
        /// Modules read by every grid fill; must be assigned before the form loads, since the fills
        /// iterate it with foreach and a null list throws.
        /// </summary>
        private List<ModuleBase> listaEquipos;
        public int ProgramacionesRealizadas
        {
            get { return programacionesRealizadas ; }
            set { programacionesRealizadas=value; }
        }
        public List<ModuleBase> ListaEquipos
        {
            get { return listaEquipos; }
            set { listaEquipos = value; }
        }
        private bool trabajandoSinConexion = false;
        /// <summary>
        /// Offline mode only hides Enviar and Recibir; the grids still load and can be edited.
        /// </summary>
        public bool TrabajandoSinConexion
        {
            get { return trabajandoSinConexion; }
            set
            {
                trabajandoSinConexion = value;
                btEnviar.Visible = !value;
                btRecibir.Visible = !value;
            }
        }

        /// <summary>
        /// Input values of each EqOL amplifier as last loaded or sent; entry k belongs to row k of
        /// dgvAmplificadores because both are appended in the same loop.
        /// </summary>
        private List<string> listaEntradas1 = new List<string>();
        private List<string> listaEntradas2 = new List<string>();
        private List<string> listaEntradas3 = new List<string>();
        private List<string> listaEntradas4 = new List<string>();
        /// <summary>
        /// Snapshots of the EqOL flag, the Reg flag and the EqOL level text for each row of
        /// dgvNivelesSalida, aligned by row index in the same way.
        /// </summary>
        private List<bool> listaEqOl = new List<bool>();
        private List<bool> listaReg = new List<bool>();
        private List<string> listaSalidaEqOL = new List<string>();

        private string strFrame;
        /// <summary>
        /// Language texts are applied after InitializeComponent so they overwrite the designer
        /// captions.
        /// </summary>
        public FormNivelesSalidaEqOL()
        {
            InitializeComponent();
            InicializarIdioma();

            // Both FormPrincipal events drive the next step of the send queue; they are static, so
            // the handlers are removed in FormNivelesSalidaEqOL_FormClosed to stop a closed form
            // from still being called.
            FormPrincipal.ProgramacionNivelesSalidaEqOLCabeceraChangedEvent +=
                new Action(programacionNivelesSalida);
            
            FormPrincipal.ProgramacionNivelesSalidaEqOLChangedEvent +=
                new Action(programacionNivelesSalida);

            // The log box is hidden and the window cut to 390 pixels high, which leaves the strip
            // under the buttons out of view; ActualizarInformacion still writes to the hidden box.
            this.tbInfo.Visible = false;
            this.Height = 390;
        }

        /// <summary>
        /// Each fill clears its own grid and snapshot lists first, so running them again gives the
        /// same result as a first load.
        /// </summary>
        private void FormNivelesSalidaEqOL_Load(object sender, EventArgs e)
        {

            rellenarGridNivelesEqOL();
            rellenarGridAmplificadores();
            rellenarGridNivelesDeSalida();
        }

        /// <summary>
        /// Reference table shown for information only; nothing in this class reads these values
        /// back, and the designer makes all its columns read-only.
        /// </summary>
        private void rellenarGridNivelesEqOL()
        {
            dgvNivelesEqOL.Rows.Clear();

            dgvNivelesEqOL.Rows.Add(new object[] {"PAL/SECAM", "0", "dB"});
            dgvNivelesEqOL.Rows.Add(new object[] { "DVB-C (16 QAM)", "19", "dB" });
            dgvNivelesEqOL.Rows.Add(new object[] { "DVB-C (32 QAM)", "16", "dB" });
            dgvNivelesEqOL.Rows.Add(new object[] { "DVB-C (64 QAM)", "13", "dB" });
            dgvNivelesEqOL.Rows.Add(new object[] { "DVB-C (128 QAM)", "10", "dB" });
            dgvNivelesEqOL.Rows.Add(new object[] { "DVB-C (256 QAM)", "7", "dB" });
            dgvNivelesEqOL.Rows.Add(new object[] { "DVB-T (QPSK)", "27", "dB" });
            dgvNivelesEqOL.Rows.Add(new object[] { "DVB-T (16 QAM)", "21", "dB" });
            dgvNivelesEqOL.Rows.Add(new object[] { "DVB-T (32 QAM)", "15", "dB" });

        }
        private void chequearDireccionesRepetidas()
        {
            for (int i = 0; i < dgvAmplificadores.Rows.Count - 1; i++)
            {
                string str1 = (string)dgvAmplificadores.Rows[i].Cells[1].Value;
                for (int j = i + 1; j < dgvAmplificadores.Rows.Count; j++)
                {
                    string str2 = (string)dgvAmplificadores.Rows[j].Cells[1].Value;
                    if (str1 == str2)
                    {
                        dgvAmplificadores.Rows [i].ReadOnly = true;
                        dgvAmplificadores.Rows[i].Cells[1].Style.BackColor = System.Drawing.Color.Red;
                        dgvAmplificadores.Rows [j].ReadOnly = true;
                        dgvAmplificadores.Rows[j].Cells[1].Style.BackColor = System.Drawing.Color.Red;
                    }
                }
            }
            for (int i = 0; i < dgvNivelesSalida.Rows.Count - 1; i++)
            {
                string str1 = (string)dgvNivelesSalida.Rows[i].Cells[1].Value;
                for (int j = i + 1; j < dgvNivelesSalida.Rows.Count; j++)
                {
                    string str2 = (string)dgvNivelesSalida.Rows[j].Cells[1].Value;
                    if (str1 == str2)
                    {
                        dgvNivelesSalida.Rows[i].ReadOnly = true;
                        dgvNivelesSalida.Rows[i].Cells[1].Style.BackColor = System.Drawing.Color.Red;
                        dgvNivelesSalida.Rows[j].ReadOnly = true;
                        dgvNivelesSalida.Rows[j].Cells[1].Style.BackColor = System.Drawing.Color.Red;
                    }
                }
            }

        }


        /// <summary>
        /// Fills the amplifier grid from modules of type ModEqOlWithMod and takes a fresh snapshot
        /// of their inputs.
        /// </summary>
        private void rellenarGridAmplificadores()
        {
            // Also reached from programacionNivelesSalida, which runs on FormPrincipal's events;
            // if called off the UI thread it re-runs itself there through Invoke.
            if (dgvAmplificadores.InvokeRequired)
                Invoke(new Action(rellenarGridAmplificadores));
            else
            {
                // Builds the combo options from the distinct frame numbers of all modules, sorted,
                // after a leading "No Frame". Example: modules in frames 3, 1 and 3 give "No
                // Frame", "Frame 1", "Frame 3".
                List<int> frames = new List<int>();

                foreach (ModuleBase m in listaEquipos)
                    if (!frames.Contains((int)m.Cfg.FrameNumber))
                        frames.Add((int)m.Cfg.FrameNumber);

                frames.Sort();

                List<string> opciones = new List<string>();
                opciones.Add("No Frame");
                foreach (int i in frames)
                    opciones.Add("Frame " + i);
                // The same list instance backs all four input columns, so every input offers
                // identical choices.
                dgcEntrada1.DataSource = opciones;
                dgcEntrada2.DataSource = opciones;
                dgcEntrada3.DataSource = opciones;
                dgcEntrada4.DataSource = opciones;

                // Grid and snapshots are cleared together so row k and entry k keep matching.
                dgvAmplificadores.Rows.Clear();
                listaEntradas1.Clear();
                listaEntradas2.Clear();
                listaEntradas3.Clear();
                listaEntradas4.Clear();

                foreach (ModuleBase m in listaEquipos)
                {
                    if (m.Cfg.ModuleType == ModuleTypes.ModEqOlWithMod)
                    {
                        Equipo_SAC_EqOL_8000 eqol = Equipo_SAC_EqOL_8000.ParseEquipo(m);

                        String name = eqol.cfg.Name;
                        // Frame and position joined with a dot, e.g. frame 2 position 5 gives
                        // "2.5"; btEnviar_Click sends this text as the address.
                        String frame = eqol.cfg.Frame.ToString() + "." + eqol.cfg.Position.ToString();
                        String entrada1 = eqol.modSettings.Input1;
                        String entrada2 = eqol.modSettings.Input2;
                        String entrada3 = eqol.modSettings.Input3;
                        String entrada4 = eqol.modSettings.Input4;
                        dgvAmplificadores.Rows.Add(new object[] { name, frame, entrada1, entrada2, entrada3, entrada4 });

                        listaEntradas1.Add(eqol.modSettings.Input1);
                        listaEntradas2.Add(eqol.modSettings.Input2);
                        listaEntradas3.Add(eqol.modSettings.Input3);
                        listaEntradas4.Add(eqol.modSettings.Input4);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the output-level grid and its snapshots, one row per module that exposes an RF
        /// output.
        /// </summary>
        private void rellenarGridNivelesDeSalida()
        {
            if (dgvNivelesSalida.InvokeRequired)
                Invoke(new Action(rellenarGridNivelesDeSalida));
            else
            {
                String canal = string.Empty;
                String senal = string.Empty;
                String frame = string.Empty;
                bool eqol;
                bool reg;
                String amplEntrada = string.Empty;
                String salidaEquipo = string.Empty;
                String salidaEqOL = string.Empty;
                String salidaAmpl = string.Empty;


                // Cleared together with the grid so row indexes and snapshot indexes keep
                // matching.
                dgvNivelesSalida.Rows.Clear();
                listaEqOl.Clear();
                listaReg.Clear();
                listaSalidaEqOL.Clear();

                foreach (ModuleBase m in listaEquipos)
                {
                    S11RfOutput s11rfoutput = null;
                    // Modules with no virtual equipment, not implementing IS11, or with no RF
                    // output are skipped, so row k is the k-th module that has an output, not
                    // listaEquipos[k].
                    EquipoVirtual ev = EquipoVirtual.ObtenerEquipoVirtual(m);
                    if (ev is IS11)
                        s11rfoutput = (ev as IS11).GetRfOutput();
                    if (s11rfoutput != null && ev != null)
                    {
                        canal = s11rfoutput.OutputChannel;
                        senal = ev.modSettings.SignalType;
                        frame = ev.cfg.Frame.ToString() + "." + ev.cfg.Position.ToString();
                        eqol = ev.modSettings.EqolEq;
                        reg = ev.modSettings.EqolLvlMap;
                        // These two columns are always blank here.
                        amplEntrada = "";
                        salidaEquipo = s11rfoutput.OutLevelDbuv.ToString();
                        salidaEqOL = ev.modSettings.EqolLevel.ToString();
                        salidaAmpl = "";

                        listaEqOl.Add(eqol);
                        listaReg.Add(reg);
                        listaSalidaEqOL.Add(salidaEqOL);

                        dgvNivelesSalida.Rows.Add(new object[] { 
                            canal, 
                            senal, 
                            frame, 
                            eqol, 
                            reg, 
                            amplEntrada,
                            salidaEquipo, 
                            salidaEqOL, 
                            salidaAmpl 
                        });
                        // Sets which cells may be edited from the loaded flags, the same rule
                        // dgvNivelesSalida_CellContentClick applies after a click: EqOL off locks
                        // Reg and the level; EqOL on unlocks Reg, and the level is editable only
                        // while Reg is off.
                        int posrow = dgvNivelesSalida.Rows.Count - 1;
                        if ((bool)dgvNivelesSalida.Rows[posrow].Cells[3].Value)
                        {
                            dgvNivelesSalida.Rows[posrow].Cells[4].ReadOnly = false;
                            if ((bool)dgvNivelesSalida.Rows[posrow].Cells[4].Value == false)
                                dgvNivelesSalida.Rows[posrow].Cells[7].ReadOnly = false;
                            else
                                dgvNivelesSalida.Rows[posrow].Cells[7].ReadOnly = true;
                        }
                        else
                        {
                            dgvNivelesSalida.Rows[posrow].Cells[4].ReadOnly = true;
                            dgvNivelesSalida.Rows[posrow].Cells[7].ReadOnly = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Replaces captions with texts from the VisualizadorCabecera resources for the current
        /// culture; GetString gives null for a missing key, so that caption ends up empty.
        /// </summary>
        private void InicializarIdioma()
        {
            System.Globalization.CultureInfo actualC = Application.CurrentCulture;
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetExecutingAssembly());

            this.Text = rm.GetString("NivelesSalidaEqOL_Titulo", actualC);
            btCerrar.Text = rm.GetString("General_Cerrar", actualC);
            btEnviar.Text = rm.GetString("General_Aceptar", actualC);
            btRecibir.Text = rm.GetString("General_Recibir", actualC);

            tabNivelesEqOL.Text = rm.GetString("NivelesSalidaEqOL_NivelesEqOL", actualC);
            tabAmplificadores.Text = rm.GetString("NivelesSalidaEqOL_Amplificadores", actualC);
            tabNivelesSalida.Text = rm.GetString("NivelesSalidaEqOL_NivelesDeSalida", actualC);
            tabEspectro.Text = rm.GetString("NivelesSalidaEqOL_Espectro", actualC);

            dgcTipoSeñal.HeaderText = rm.GetString("NivelesSalidaEqOL_ColumnaTipoSeñal", actualC);
            dgcValor.HeaderText = rm.GetString("NivelesSalidaEqOL_ColumnaValor", actualC);
            dgcUnidad.HeaderText = rm.GetString("NivelesSalidaEqOL_ColumnaUnidad", actualC);
            gbListaAmplificadores.Text = rm.GetString("NivelesSalidaEqOL_ListaAmplificadoresInstalacion", actualC);
            dgcAmplificador.HeaderText = rm.GetString("NivelesSalidaEqOL_ColumnaAmplificador", actualC);
            dgcNumAmplificador.HeaderText = rm.GetString("NivelesSalidaEqOL_ColumnaAddress", actualC ); 
            // The four input headers share one text with the input number appended directly after
            // it.
            dgcEntrada1.HeaderText = rm.GetString("NivelesSalidaEqOL_ColumnaEntrada", actualC) + "1";
            dgcEntrada2.HeaderText = rm.GetString("NivelesSalidaEqOL_ColumnaEntrada", actualC) + "2";
            dgcEntrada3.HeaderText = rm.GetString("NivelesSalidaEqOL_ColumnaEntrada", actualC) + "3";
            dgcEntrada4.HeaderText = rm.GetString("NivelesSalidaEqOL_ColumnaEntrada", actualC) + "4";

            dgcCanal.HeaderText = rm.GetString("NivelesSalidaEqOL_ColumnaCanal", actualC);
            dgcTipoSeñal.HeaderText = rm.GetString("NivelesSalidaEqOL_ColumnaTipoSeñal", actualC);
            dgcNum.HeaderText = rm.GetString("NivelesSalidaEqOL_ColumnaAddress", actualC);
            dgcEqOL.HeaderText = rm.GetString("NivelesSalidaEqOL_ColumnaEqOL", actualC);
            dgcReg.HeaderText = rm.GetString("NivelesSalidaEqOL_ColumnaReg", actualC);
            dgcAmplEntrada.HeaderText = rm.GetString("NivelesSalidaEqOL_ColumnaAmplEntrada", actualC);
            dgcSalidaEquipo.HeaderText = rm.GetString("NivelesSalidaEqOL_ColumnaSalidaEquipo", actualC);
            dgcSalidaEpOL.HeaderText = rm.GetString("NivelesSalidaEqOL_ColumnaSalidaEqOL", actualC);
            dgcSalidaAmpl.HeaderText = rm.GetString("NivelesSalidaEqOL_ColumnaSalidaAmpl", actualC);

            lbNivelSalida.Text = rm.GetString("NivelesSalidaEqOL_NivelSalidaAmplificadores", actualC);
            cbAplicar.Text = rm.GetString("NivelesSalidaEqOL_AplicarEqOLTodaInstalacion", actualC);

            strFrame = rm.GetString("General_Bastidor", actualC);


        }

        #region Eventos

        private void btCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Builds the send queue from every change in the amplifier and output-level grids, plus a
        /// headend string, then starts sending.
        /// </summary>
        private void btEnviar_Click(object sender, EventArgs e)
        {
            // Without communication the click does nothing, not even a log message.
            if (FormPrincipal.SerialManager.EstadoComunicaciones == SerialManager.OpcionesEstadoComunicaciones.SinComunicacion)
                return;

            System.Globalization.CultureInfo actualC = Application.CurrentCulture;
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetExecutingAssembly());

            tbInfo.Text = rm.GetString("InfoSecuenciaProgramacionesInicio", actualC) + Environment.NewLine;

            // A new send discards any queue left from an earlier one and restarts the counter.
            programaciones = new List<string>();
            direcciones = new List<string>();
            programacionesRealizadas = 0;

            // Only rows whose inputs differ from the snapshot are queued; entradasToXml also
            // updates the snapshot, so the same change is not queued twice. Amplifier rows are
            // queued before output-level rows.
            for (int i = 0; i < listaEntradas1.Count; i++)
            {
                if (listaEntradas1[i] != (string)dgvAmplificadores.Rows[i].Cells[2].Value ||
                    listaEntradas2[i] != (string)dgvAmplificadores.Rows[i].Cells[3].Value ||
                    listaEntradas3[i] != (string)dgvAmplificadores.Rows[i].Cells[4].Value ||
                    listaEntradas4[i] != (string)dgvAmplificadores.Rows[i].Cells[5].Value)
                {
                    String programacion = entradasToXml(i);
                    programaciones.Add(programacion);
                    direcciones.Add((String)dgvAmplificadores.Rows[i].Cells[1].Value);
                }
            }
            String programacionCabecera="";
            // Commas are turned into dots before parsing, so the text is read with a dot as
            // decimal mark under any culture. "110.5" and "110,5" give 110.5. Text that is not a
            // number keeps the current headend level.
            float nivelSalidaAmpl;
            if (!float.TryParse(txtNivelSalida.Text.Replace(',', '.'), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out nivelSalidaAmpl))
                nivelSalidaAmpl = (float)FormPrincipal.Headend.ConfiguracionCabecera.EqOL.AmpOutputLevel;
            // Compared against the headend configuration, not a snapshot. Example: the default
            // text "110,00" parses to 110; if the stored level is 110 and the checkbox matches
            // EqolCheck, no headend string is built.
            if (nivelSalidaAmpl != FormPrincipal.Headend.ConfiguracionCabecera.EqOL.AmpOutputLevel ||
                cbAplicar.Checked != FormPrincipal.Headend.ConfiguracionCabecera.EqOL.EqolCheck )
            {
                // Only the parameters that changed go into the section, and the stored
                // configuration is updated as each one is written, before anything is sent.
                programacionCabecera = "<c>\r<s>\r5\rEQOL\r";
                if (cbAplicar.Checked != FormPrincipal.Headend.ConfiguracionCabecera.EqOL.EqolCheck )
                {
                    programacionCabecera += Parameter.ParameterBeginToXml(1, "EQOL CHECK");
                    programacionCabecera += Parameter.BooleanToXml(cbAplicar.Checked);
                    programacionCabecera += Parameter.ParameterEndToXml();
                    FormPrincipal.Headend.ConfiguracionCabecera.EqOL.EqolCheck = cbAplicar.Checked;
                }
                if (nivelSalidaAmpl != FormPrincipal.Headend.ConfiguracionCabecera.EqOL.AmpOutputLevel )
                {
                    programacionCabecera += Parameter.ParameterBeginToXml(2, "AMP OUTPUT LEVEL");
                    programacionCabecera += Parameter.DecimalToXml(nivelSalidaAmpl);
                    programacionCabecera += Parameter.ParameterEndToXml();
                    FormPrincipal.Headend.ConfiguracionCabecera.EqOL.AmpOutputLevel = nivelSalidaAmpl;
                }
                programacionCabecera += "</s>\r</c>\r";
            }


            // Same change test for the output-level rows; the address is the "Frame.Position" text
            // in column 2.
            for (int i = 0; i < listaEqOl.Count; i++)
            {
                if (listaEqOl[i] != (bool)dgvNivelesSalida.Rows[i].Cells[3].Value ||
                    listaReg[i] != (bool)dgvNivelesSalida.Rows[i].Cells[4].Value ||
                    listaSalidaEqOL[i] != (string)dgvNivelesSalida.Rows[i].Cells[7].Value)
                {
                    String programacion = nivelesSalidaToXml(i);
                    programaciones.Add(programacion);
                    direcciones.Add((String)dgvNivelesSalida.Rows[i].Cells[2].Value);
                }
            }

            // When a headend string exists it is raised first and the module queue waits for
            // FormPrincipal's change event; otherwise the first queued item is sent right away.
            // With no headend string and an empty queue, this call goes straight to the end
            // message and reload.
            if (programacionCabecera != "")
            {
                if (ProgramacionNivelesSalidaCabeceraEvent != null)
                    ProgramacionNivelesSalidaCabeceraEvent(programacionCabecera);
            }
            else
            {
                programacionNivelesSalida();
            }

        }
        /// <summary>
        /// Sends the item at programacionesRealizadas, or, when the counter equals the queue
        /// length, logs the end and reloads the amplifier and output-level grids, which also resets
        /// all snapshots.
        /// </summary>
        private void programacionNivelesSalida()
        {
            // The counter is not changed here, so calling this again without advancing
            // ProgramacionesRealizadas raises the same item again.
            if (programaciones.Count > 0 &&
                programaciones.Count > programacionesRealizadas)
            {
                if (ProgramacionNivelesSalidaEvent != null)
                    ProgramacionNivelesSalidaEvent(programaciones[programacionesRealizadas],
                        direcciones[programacionesRealizadas]);
            }
            else if (programaciones.Count == programacionesRealizadas)
            {
                System.Globalization.CultureInfo actualC = Application.CurrentCulture;
                System.Resources.ResourceManager rm = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetExecutingAssembly());

                ActualizarInformacion(rm.GetString("InfoSecuenciaProgramacionesFin", actualC) + Environment.NewLine);
                // Reloading rereads ListaEquipos, so the grids show whatever those modules hold at
                // this point.
                rellenarGridAmplificadores();
                rellenarGridNivelesDeSalida();
            }
        }

        /// <summary>
        /// Appends text to the log box and scrolls to the end; callable from any thread, as it
        /// re-runs itself on the UI thread through Invoke.
        /// </summary>
        public void ActualizarInformacion(String str)
        {
            if (tbInfo.InvokeRequired)
                Invoke(new Action<String>(ActualizarInformacion), new object[] { str });
            else
            {
                tbInfo.Text += str;
                tbInfo.SelectionStart = tbInfo.Text.Length;
                tbInfo.ScrollToCaret();
                tbInfo.Refresh();
            }
        }

        #endregion






        /// <summary>
        /// Builds a module section holding only the inputs of amplifier row i that differ from the
        /// snapshot, each with its parameter number 11 to 14, updating the snapshot as it goes.
        /// Example: if only input 2 changed, the result carries just the INPUT 2 parameter.
        /// </summary>
        String entradasToXml(int i)
        {
            String s = "<m>\r<s>\r3\rMODSETTINGS\r";
            if (listaEntradas1[i] != (string)dgvAmplificadores.Rows[i].Cells[2].Value)
            {
                s += Parameter.ParameterBeginToXml(11, "INPUT 1");
                s += Parameter.TextToXml((string)dgvAmplificadores.Rows[i].Cells[2].Value);
                s += Parameter.ParameterEndToXml();
                // Snapshot updated at build time, so any later comparison sees no change for this
                // input.
                listaEntradas1[i] = (string)dgvAmplificadores.Rows[i].Cells[2].Value;
            }
            if (listaEntradas2[i] != (string)dgvAmplificadores.Rows[i].Cells[3].Value)
            {
                s += Parameter.ParameterBeginToXml(12, "INPUT 2");
                s += Parameter.TextToXml((string)dgvAmplificadores.Rows[i].Cells[3].Value);
                s += Parameter.ParameterEndToXml();
                listaEntradas2[i] = (string)dgvAmplificadores.Rows[i].Cells[3].Value;
            }
            if (listaEntradas3[i] != (string)dgvAmplificadores.Rows[i].Cells[4].Value)
            {
                s += Parameter.ParameterBeginToXml(13, "INPUT 3");
                s += Parameter.TextToXml((string)dgvAmplificadores.Rows[i].Cells[4].Value);
                s += Parameter.ParameterEndToXml();
                listaEntradas3[i] = (string)dgvAmplificadores.Rows[i].Cells[4].Value;
            }
            if (listaEntradas4[i] != (string)dgvAmplificadores.Rows[i].Cells[5].Value)
            {
                s += Parameter.ParameterBeginToXml(14, "INPUT 4");
                s += Parameter.TextToXml((string)dgvAmplificadores.Rows[i].Cells[5].Value);
                s += Parameter.ParameterEndToXml();
                listaEntradas4[i] = (string)dgvAmplificadores.Rows[i].Cells[5].Value;
            }
            s += "</s>\r</m>\r";
            return s;
        }
        /// <summary>
        /// Same pattern for output-level row i: EQOL EQ, EQOL LVL MAP and EQOL LEVEL go in only
        /// when they differ from the snapshot.
        /// </summary>
        String nivelesSalidaToXml(int i)
        {
            String s = "<m>\r<s>\r3\rMODSETTINGS\r";
            if (listaEqOl[i] != (bool)dgvNivelesSalida.Rows[i].Cells[3].Value)
            {
                s += Parameter.ParameterBeginToXml(4, "EQOL EQ");
                s += Parameter.BooleanToXml((bool)dgvNivelesSalida.Rows[i].Cells[3].Value);
                s += Parameter.ParameterEndToXml();
                listaEqOl[i] = (bool)dgvNivelesSalida.Rows[i].Cells[3].Value;
            }
            if (listaReg[i] != (bool)dgvNivelesSalida.Rows[i].Cells[4].Value)
            {
                s += Parameter.ParameterBeginToXml(5, "EQOL LVL MAP");
                s += Parameter.BooleanToXml((bool)dgvNivelesSalida.Rows[i].Cells[4].Value);
                s += Parameter.ParameterEndToXml();
                listaReg[i] = (bool)dgvNivelesSalida.Rows[i].Cells[4].Value;
            }
            // If the edited level text does not parse, its snapshot keeps the old text, so the row
            // still counts as changed on the next send.
            float salidaEqol;
            if (listaSalidaEqOL[i] != (string)dgvNivelesSalida.Rows[i].Cells[7].Value &&
                float.TryParse(((string)dgvNivelesSalida.Rows[i].Cells[7].Value).Replace(',', '.'), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out salidaEqol))
            {
                // Same comma-to-dot conversion as the amplifier output level before parsing the
                // edited EqOL level. Text that is not a number is not sent.
                s += Parameter.ParameterBeginToXml(9, "EQOL LEVEL");
                s += Parameter.DecimalToXml(salidaEqol);
                s += Parameter.ParameterEndToXml();
                listaSalidaEqOL[i] = (string)dgvNivelesSalida.Rows[i].Cells[7].Value;
            }
            s += "</s>\r</m>\r";
            return s;
        }



        /// <summary>
        /// Applies the edit rule by hand on clicks in the EqOL and Reg checkbox columns: the
        /// clicked value is flipped in code and the dependent cells are locked or unlocked.
        /// </summary>
        private void dgvNivelesSalida_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

            // Header clicks (row -1) and rows marked read-only are ignored.
            if (e.RowIndex < 0 || dgvNivelesSalida.Rows[e.RowIndex].ReadOnly)
                return;

            switch (e.ColumnIndex)
            {
                // EqOL toggled: turning it off locks Reg and the level; turning it on unlocks Reg
                // and unlocks the level only if Reg is off. Reg keeps its value either way.
                case 3:
                    (dgvNivelesSalida.Rows[e.RowIndex].Cells[3] as DataGridViewCheckBoxCell).Value =
                        !(bool)(dgvNivelesSalida.Rows[e.RowIndex].Cells[3] as DataGridViewCheckBoxCell).Value;
                    if ((bool)dgvNivelesSalida.Rows[e.RowIndex].Cells[3].Value)
                    {
                        dgvNivelesSalida.Rows[e.RowIndex].Cells[4].ReadOnly = false;
                        if ((bool)dgvNivelesSalida.Rows[e.RowIndex].Cells[4].Value == false)
                            dgvNivelesSalida.Rows[e.RowIndex].Cells[7].ReadOnly = false;
                        else
                            dgvNivelesSalida.Rows[e.RowIndex].Cells[7].ReadOnly = true;
                    }
                    else
                    {
                        dgvNivelesSalida.Rows[e.RowIndex].Cells[4].ReadOnly = true;
                        dgvNivelesSalida.Rows[e.RowIndex].Cells[7].ReadOnly = true;
                    }
                    break;
                // Reg toggles only when its cell is editable, that is while EqOL is on; Reg on
                // locks the level, Reg off unlocks it.
                case 4:
                    if (this.dgvNivelesSalida.Rows[e.RowIndex].Cells[4].ReadOnly == false)
                    {
                        (dgvNivelesSalida.Rows[e.RowIndex].Cells[4] as DataGridViewCheckBoxCell).Value =
                            !(bool)(dgvNivelesSalida.Rows[e.RowIndex].Cells[4] as DataGridViewCheckBoxCell).Value;
                        if ((bool)dgvNivelesSalida.Rows[e.RowIndex].Cells[4].Value == false)
                            dgvNivelesSalida.Rows[e.RowIndex].Cells[7].ReadOnly = false;
                        else
                            dgvNivelesSalida.Rows[e.RowIndex].Cells[7].ReadOnly = true;
                    }
                    break;
            }

        }

        /// <summary>
        /// Removes the handlers added in the constructor; removing with a new delegate works
        /// because delegates compare equal by target and method.
        /// </summary>
        private void FormNivelesSalidaEqOL_FormClosed(object sender, FormClosedEventArgs e)
        {
            FormPrincipal.ProgramacionNivelesSalidaEqOLCabeceraChangedEvent -= new Action(programacionNivelesSalida);
            FormPrincipal.ProgramacionNivelesSalidaEqOLChangedEvent -= new Action(programacionNivelesSalida);
        }

    }




}
