/*
 * Lists the status of each device in ListaEquipos in a grid and refreshes it on request.
 * RefrescarGrid rebuilds every row on the UI thread from the EquipoVirtual found for each module.
 * It runs at Load, so ListaEquipos must be set before the form is shown. The refresh button and
 * the continuous-refresh box raise MonitorizacionCabeceraEvent so that outside code gathers fresh
 * data. When FormPrincipal's static RefrescoMonitorizacionCabeceraChangedEvent fires, the grid is
 * rebuilt and, while the box is checked, another request is raised, forming a loop. Closing
 * unsubscribes and clears FormPrincipal.monitorizacionCabeceraActiva.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using QuanoLix;
using CabeceraClases;

namespace VisualizadorCabecera
{
    public partial class FormMonitorización : Form
    {
        /// <summary>
        /// Localized yes/no texts for the two Fuente columns, filled by InicializarIdioma before
        /// any refresh.
        /// </summary>
        private string SI, NO;

        public FormMonitorización()
        {
            InitializeComponent();
            InicializarIdioma();

            // Static event: this subscription stays until FormClosed removes it.
            FormPrincipal.RefrescoMonitorizacionCabeceraChangedEvent += new Action(FormPrincipal_RefrescoMonitorizacionCabeceraChangedEvent);
        }

        private List<ModuleBase> listaEquipos;
        public List<ModuleBase> ListaEquipos
        {
            get { return listaEquipos; }
            set { listaEquipos = value; }
        }

        private bool trabajandoSinConexion;
        public bool TrabajandoSinConexion
        {
            get { return trabajandoSinConexion; }
            set
            {
                trabajandoSinConexion = value;

                // When working offline, both refresh controls are hidden, so the grid keeps what
                // Load drew.
                if (value == true)
                {
                    btRefrescar.Visible = false;
                    cbRefrescoContinuo.Visible = false;
                }
                else
                {
                    btRefrescar.Visible = true;
                    cbRefrescoContinuo.Visible = true;
                }
            }
        }

        private void FormMonitorización_Load(object sender, EventArgs e)
        {
            RefrescarGrid(); 
        }

        private void InicializarIdioma()
        {
            System.Globalization.CultureInfo culture = Application.CurrentCulture;
            System.Resources.ResourceManager res = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetExecutingAssembly());

            this.Text = res.GetString("Monitorizacion_Titulo", culture);
            dgcEquipo.HeaderText = res.GetString("Monitorizacion_ColumnaNombreEquipo", culture);
            dgcNum.HeaderText = res.GetString("Monitorizacion_ColumnaAddress", culture);
            dgcEstado.HeaderText = res.GetString("Monitorizacion_ColumnaEstado", culture);
            dgcNivelSalida.HeaderText = res.GetString("Monitorizacion_ColumnaNivelSalida", culture);
            dgcTemperatura.HeaderText = res.GetString("Monitorizacion_ColumnaTemperatura", culture);
            dgcFuente1.HeaderText = res.GetString("Monitorizacion_ColumnaFuente1", culture);
            dgcFuente2.HeaderText = res.GetString("Monitorizacion_ColumnaFuente2", culture);
            btRefrescar.Text = res.GetString("General_Refrescar", culture);
            cbRefrescoContinuo.Text = res.GetString("Monitorizacion_ColumnaRefrescoContinuo", culture);
            btCerrar.Text = res.GetString("General_Cerrar", culture);

            SI = res.GetString("Monitorizacion_SI", culture);
            NO = res.GetString("Monitorizacion_NO", culture);
        }

        public void RefrescarGrid()
        {
            if (dataGridView1.InvokeRequired)
            {
                // Re-enters on the UI thread; Invoke blocks the caller until the grid is rebuilt.
                Invoke((Action)(delegate() { RefrescarGrid(); }));
            }
            else
            {
                float salida = -1;

                // Full rebuild: every row is dropped and re-added from current data.
                dataGridView1.Rows.Clear();

                // listaEquipos must not be null here, because a foreach over null throws.
                foreach (ModuleBase module in listaEquipos)
                {
                    EquipoVirtual equipo = EquipoVirtual.ObtenerEquipoVirtual(module);

                    string nombre, num, estado, temperatura, nivelSalida, fuente1, fuente2;

                    // A module with no EquipoVirtual gets no row at all.
                    if (equipo != null)
                    {
                        nombre = equipo.cfg.Name;
                        // Shown as frame.position; frame 2, position 5 gives "2.5".
                        num = equipo.cfg.Frame.ToString() + "." + equipo.cfg.Position.ToString();
                        // AlarmCode "0" shows OK; any other code is shown as is and colours the
                        // cell red.
                        if (equipo.modStatus.AlarmCode == "0")
                            estado = "OK";
                        else
                            estado = equipo.modStatus.AlarmCode.ToString();
                        temperatura = equipo.modStatus.Temperature.ToString();

                        if (salida == -1) nivelSalida = "";
                        else nivelSalida = salida.ToString();

                        // Only these five AX8000 types fill the Fuente columns; every other type
                        // leaves them blank.
                        if ((module.Cfg.ModuleType == ModuleTypes.AX8000drive) || (module.Cfg.ModuleType == ModuleTypes.AX8000inputOutput)
                            || (module.Cfg.ModuleType == ModuleTypes.AX8000power_ext) || (module.Cfg.ModuleType == ModuleTypes.AX8000mixDrive) 
                            || (module.Cfg.ModuleType == ModuleTypes.AX8000inergen))
                        {

                            // SpsStatus maps onto the two columns: "0" gives neither, "3" only
                            // Fuente 2, "12" only Fuente 1 and "15" both; any other value shows NO
                            // for both.
                            switch (equipo.modStatus.SpsStatus)
                            {
                                case "0":
                                    fuente1 = NO;
                                    fuente2 = NO;
                                    break;
                                case "3":
                                    fuente1 = NO;
                                    fuente2 = SI;
                                    break;
                                case "12":
                                    fuente1 = SI;
                                    fuente2 = NO;
                                    break;
                                case "15":
                                    fuente1 = SI;
                                    fuente2 = SI;
                                    break;
                                default:
                                    fuente1 = NO;
                                    fuente2 = NO;
                                    break;
                            }
                        }
                        else
                        {
                            fuente1 = "";
                            fuente2 = "";
                        }

                        dataGridView1.Rows.Add(nombre, num, estado, temperatura, nivelSalida, fuente1, fuente2);

                        // Rows.Count - 1 is the row just added, since the grid has no user
                        // new-row; cell 2 is the Estado column.
                        if (estado == "OK")
                            dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[2].Style.BackColor = Color.LightGreen;
                        else
                            dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[2].Style.BackColor = Color.Red;
                    }

                }
            }
        }

        private void btCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btRefrescar_Click(object sender, EventArgs e)
        {
            // Only asks for data; the grid changes when FormPrincipal later raises its refresh
            // event.
            if (MonitorizacionCabeceraEvent != null)
                MonitorizacionCabeceraEvent();
        }

        public event Action MonitorizacionCabeceraEvent;

        private void cbRefrescoContinuo_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box starts the loop with one request; unchecking raises nothing, and
            // the loop stops after the next completed refresh.
            if (cbRefrescoContinuo.Checked)
                if (MonitorizacionCabeceraEvent != null)
                    MonitorizacionCabeceraEvent();
        }

        private void FormPrincipal_RefrescoMonitorizacionCabeceraChangedEvent()
        {
            RefrescarGrid();

            // Keeps continuous refresh going by asking for the next round right after drawing this
            // one.
            if (cbRefrescoContinuo.Checked)
                if (MonitorizacionCabeceraEvent != null)
                    MonitorizacionCabeceraEvent();
        }

        private void FormMonitorización_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Detaching from the static event stops refreshes from reaching this closed form.
            FormPrincipal.RefrescoMonitorizacionCabeceraChangedEvent -= new Action(FormPrincipal_RefrescoMonitorizacionCabeceraChangedEvent);
            FormPrincipal.monitorizacionCabeceraActiva = false;
        }
    }
}
