using QuanoLix;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using CabeceraUserControls.Utils;
using static QuanoLix.Constants;
using Application = System.Windows.Forms.Application;

namespace VisualizadorCabecera
{

    public partial class FormTablasNIT : Form
    {
        /// <summary>
        /// Window that edits, per DVB-T and DVB-C module, the programme name and the global NIT
        /// flag, plus each network's id, name and version. Changes go to the headend one string at
        /// a time. Column positions 0 to 3 follow the designer's column order. The code indexes
        /// cells with these literal numbers, so reordering columns in the designer shifts every
        /// Cells[n] access.
        /// </summary>
        private const int N_COLUMNA_EQUIPO = 0;
        private const int N_COLUMNA_NUM = 1;
        private const int N_COLUMNA_PROGRAMA = 2;
        private const int N_COLUMNA_AÑADIR_NIT = 3;

        /// <summary>
        /// programaciones and direcciones are parallel: item k holds the string and the module
        /// address for send step k. Both are rebuilt on each btEnviar_Click and are null before the
        /// first one.
        /// </summary>
        private List<string> programaciones;

        private List<string> direcciones;

        public delegate void ProgramacionGlobalNITDelegate(string programacion, string direccion);

        /// <summary>
        /// This class only resets the counter to 0 and reads it; progress is set from outside
        /// through ProgramacionesRealizadas.
        /// </summary>
        private int programacionesRealizadas;

        public event Action<string> ProgramacionTablasNITCabeceraEvent;

        public event ProgramacionGlobalNITDelegate ProgramacionGlobalNITEvent;

        public event Action<TablasNIT> GenerarTablaGlobalNITEvent;

        public int ProgramacionesRealizadas
        {
            get { return programacionesRealizadas; }
            set { programacionesRealizadas = value; }
        }

        /// <summary>
        /// Must be set before the form loads, because RellenarDataGrids iterates it without a null
        /// check.
        /// </summary>
        private List<ModuleBase> listaEquipos;

        /// <summary>
        /// These four lists hold one baseline entry per grid row, in row order. dvbtprogram[i] and
        /// dvbtcheck[i] hold what row i of dataGridViewDVBT held when it was last filled or sent.
        /// Every loop indexes them by row index, so rows must keep the order RellenarDataGrids gave
        /// them, and each list count must equal its grid's row count.
        /// </summary>
        private List<string> dvbtprogram = new List<string>();

        private List<string> dvbcprogram = new List<string>();

        private List<bool> dvbtcheck = new List<bool>();

        private List<bool> dvbccheck = new List<bool>();

        public List<ModuleBase> ListaEquipos
        {
            get { return listaEquipos; }
            set { listaEquipos = value; }
        }

        private bool programando = false;

        private bool trabajandoSinConexion;

        /// <summary>
        /// These hold the current id and version of each network. They are loaded from the headend
        /// configuration at load and by ActualizarVrNIT, and the validators revert a rejected entry
        /// to them.
        /// </summary>
        private int idDVBT;
        private int idDVBT_MIN;
        private int idDVBT_MAX;
        private int idDVBT_INC;
        private int idDVBC;
        private int idDVBC_MIN;
        private int idDVBC_MAX;
        private int idDVBC_INC;
        private int vrNitDVBT;
        private int vrNitDVBT_MIN;
        private int vrNitDVBT_MAX;
        private int vrNitDVBT_INC;
        private int vrNitDVBC;
        private int vrNitDVBC_MIN;
        private int vrNitDVBC_MAX;
        private int vrNitDVBC_INC;

        /// <summary>
        /// One repeat thread per spin button, started on MouseDown and aborted on MouseUp.
        /// </summary>
        private Thread tSumarIdDVBT;
        private Thread tRestarIdDVBT;
        private Thread tSumarIdDVBC;
        private Thread tRestarIdDVBC;
        private Thread tSumarVrNitDVBT;
        private Thread tRestarVrNitDVBT;
        private Thread tSumarVrNitDVBC;
        private Thread tRestarVrNitDVBC;

        public bool TrabajandoSinConexion
        {
            get { return trabajandoSinConexion; }
            set
            {
                // Offline mode hides btEnviar and disables every control on both pages. It then
                // re-enables the two grids, whose grey, read-only columns keep them from being
                // edited.
                trabajandoSinConexion = value;

                this.btEnviar.Visible = !value;

                // Pages are addressed by index 0 and 1, so both must still be in tabControl1 when
                // this setter runs.
                foreach (Control control in this.tabControl1.TabPages[0].Controls)
                    control.Enabled = !value;
                foreach (Control control in this.tabControl1.TabPages[1].Controls)
                    control.Enabled = !value;
                this.dataGridViewDVBT.Enabled = true;
                this.dataGridViewDVBC.Enabled = true;
                if (value)
                {
                    foreach (DataGridViewColumn column in this.dataGridViewDVBT.Columns)
                    {
                        column.DefaultCellStyle.BackColor = Color.FromArgb(244, 244, 244);
                        column.DefaultCellStyle.ForeColor = Color.Gray;
                        column.DefaultCellStyle.SelectionBackColor = Color.FromArgb(244, 244, 244);
                        column.DefaultCellStyle.SelectionForeColor = Color.Gray;
                        column.ReadOnly = true;
                    }

                    foreach (DataGridViewColumn column in this.dataGridViewDVBC.Columns)
                    {
                        column.DefaultCellStyle.BackColor = Color.FromArgb(244, 244, 244);
                        column.DefaultCellStyle.ForeColor = Color.Gray;
                        column.DefaultCellStyle.SelectionBackColor = Color.FromArgb(244, 244, 244);
                        column.DefaultCellStyle.SelectionForeColor = Color.Gray;
                        column.ReadOnly = true;
                    }
                }
                else
                {
                    foreach (DataGridViewColumn column in this.dataGridViewDVBT.Columns)
                    {
                        column.DefaultCellStyle.BackColor = Color.White;
                        column.DefaultCellStyle.ForeColor = Color.Black;
                        column.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
                        column.DefaultCellStyle.SelectionForeColor = Color.White;
                    }

                    foreach (DataGridViewColumn column in this.dataGridViewDVBC.Columns)
                    {
                        column.DefaultCellStyle.BackColor = Color.White;
                        column.DefaultCellStyle.ForeColor = Color.Black;
                        column.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
                        column.DefaultCellStyle.SelectionForeColor = Color.White;
                    }
                }
            }
        }

        public bool Programando
        {
            get { return programando; }
            set
            {
                // While true, every editing control and btCerrar are disabled and the wait cursor
                // is shown. Nothing can then change the grids or baselines during a send sequence.
                programando = value;

                dataGridViewDVBC.Enabled = !value;
                dataGridViewDVBT.Enabled = !value;
                lbIdRedDVBC.Enabled = !value;
                lbIdRedDVBT.Enabled = !value;
                lbNombreRedDVBC.Enabled = !value;
                lbNombreRedDVBT.Enabled = !value;
                txtIdRedDVBC.Enabled = !value;
                txtIdRedDVBT.Enabled = !value;
                txtNombreRedDVBC.Enabled = !value;
                txtNombreRedDVBT.Enabled = !value;
                tbVrNITDVBC.Enabled = !value;
                tbVrNITDVBT.Enabled = !value;
                btIdDVBCMas.Enabled = !value;
                btIdDVBCMenos.Enabled = !value;
                btIdDVBTMas.Enabled = !value;
                btIdDVBTMenos.Enabled = !value;
                btVrNITDVBCMas.Enabled = !value;
                btVrNITDVBCMenos.Enabled = !value;
                btVrNITDVBTMas.Enabled = !value;
                btVrNITDVBTMenos.Enabled = !value;
                btCerrar.Enabled = !value;

                if (value)
                    this.Cursor = Cursors.WaitCursor;
                else
                    this.Cursor = Cursors.Arrow;
            }
        }

        public FormTablasNIT()
        {
            InitializeComponent();

            InicializarIdioma();

            // Both static events drive ProgramacionGlobalNIT. FormTablasNIT_FormClosed removes
            // them; otherwise the static events would keep the closed form reachable and keep
            // calling it.
            FormPrincipal.ProgramacionTablasNITCabeceraChangedEvent += new Action(ProgramacionGlobalNIT);
            FormPrincipal.ProgramacionGlobalNITChangedEvent += new Action(ProgramacionGlobalNIT);

            tbInfo.Visible = false;

            // At this height the client area ends above tbInfo, which sits at y=406, so the
            // progress box is out of view.
            Height = 430;
        }

        
        #region Controles 
        
        
        /// <summary>
        /// Ordena las columnas de los DataGrid por orden numérico.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // Addresses of the form "frame.position" are compared as numbers parsed with the en-GB
            // culture. That culture uses '.' as the decimal point whatever the user's culture, so
            // "3.4" gives 3.4 and sorts after "2.15". Null or unparsable cells count as -1 and
            // sort first. Other columns keep the grid's own comparison because e.Handled stays
            // false.
            if (e.Column == dgcTNum || e.Column == dgcCNum)
            {
                float valor1;
                if (e.CellValue1 == null)
                    valor1 = -1;
                else
                {
                    if (!Single.TryParse(e.CellValue1.ToString(), NumberStyles.AllowDecimalPoint, CultureInfo.GetCultureInfo("en-GB"), out valor1))
                        valor1 = -1;
                }

                float valor2;
                if (e.CellValue2 == null)
                    valor2 = -1;
                else
                {
                    if (!Single.TryParse(e.CellValue2.ToString(), NumberStyles.AllowDecimalPoint, CultureInfo.GetCultureInfo("en-GB"), out valor2))
                        valor2 = -1;
                }

                if (valor1 < valor2)
                    e.SortResult = -1;
                else if (valor1 > valor2)
                    e.SortResult = 1;
                else
                    e.SortResult = 0;

                e.Handled = true;
            }
        }
        
        
        /// <summary>
        /// Evento que genera la ventana de programación de las Tablas NIT.
        /// Se obtienen los equipos de la cabecera y se muestran en sus respectivos dataGrids.
        /// También se obtiene la información de las Tablas NIT que se muestra en los recuadros de ID y NIT.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormTablasNIT_Load(object sender, EventArgs e)
        {
            // Setting the text boxes below fires TextChanged and so cambioRealizado, which
            // compares against idDVBT and idDVBC. These fields are therefore loaded first. The
            // _MIN, _MAX and _INC values bound the validators and spin buttons.
            idDVBT = FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBT.NitDvbtId;
            idDVBT_MIN = FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBT.NitDvbtIdMin;
            idDVBT_MAX = FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBT.NitDvbtIdMax;
            idDVBT_INC = FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBT.NitDvbtIdInc;

            idDVBC = FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBC.NitDvbcId;
            idDVBC_MIN = FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBC.NitDvbcIdMin;
            idDVBC_MAX = FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBC.NitDvbcIdMax;
            idDVBC_INC = FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBC.NitDvbcIdInc;
            vrNitDVBT = FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBT.NitDvbtVersion;
            vrNitDVBT_MIN = FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBT.NitDvbtVersionMin;
            vrNitDVBT_MAX = FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBT.NitDvbtVersionMax;
            vrNitDVBT_INC = FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBT.NitDvbtVersionInc;

            vrNitDVBC = FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBC.NitDvbcVersion;
            vrNitDVBC_MIN = FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBC.NitDvbcVersionMin;
            vrNitDVBC_MAX = FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBC.NitDvbcVersionMax;
            vrNitDVBC_INC = FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBC.NitDvbcVersionInc;

            txtIdRedDVBT.Text = idDVBT.ToString();
            txtNombreRedDVBT.Text = FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBT.NitDvbtName;
            tbVrNITDVBT.Text = vrNitDVBT.ToString();
            txtIdRedDVBC.Text = idDVBC.ToString();
            txtNombreRedDVBC.Text = FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBC.NitDvbcName;
            tbVrNITDVBC.Text = vrNitDVBC.ToString();

            // Filling the grids last leaves btEnviar disabled, since RellenarDataGrids clears it
            // at the end.
            RellenarDataGrids();

            // A page whose grid has no rows is removed. This also keeps the grid's Enter handler
            // from reading Rows[0] of an empty grid.
            if (dataGridViewDVBT.Rows.Count == 0)
            {
                tabControl1.TabPages.Remove(tabControl1.TabPages[0]);
            }

            if (dataGridViewDVBC.Rows.Count == 0)
            {
                tabControl1.TabPages.Remove(tabDVBC);
            }
        }
        #endregion

        private void InicializarIdioma()
        {
            // Captions come from the VisualizadorCabecera.VisualizadorCabecera resources for
            // Application.CurrentCulture. The DVB-T tab caption set here is compared with the
            // literal "DVB-T" in btEnviar_Click, mostrarMensajeGenerarTabla and
            // tabControl1_Deselecting.
            CultureInfo currentCulture = Application.CurrentCulture;
            ResourceManager rm = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());

            this.Text = rm.GetString("TablasNIT_Titulo", currentCulture);
            this.tabDVBT.Text = rm.GetString("TablasNIT_PestañaDVBT", currentCulture);
            this.tabDVBC.Text = rm.GetString("TablasNIT_PestañaDVBC", currentCulture);
            this.dgcTEquipo.HeaderText = rm.GetString("TablasNIT_NombreEquipo", currentCulture);
            this.dgcTNum.HeaderText = rm.GetString("TablasNIT_Address", currentCulture);
            this.dgcTPrograma.HeaderText = rm.GetString("TablasNIT_Program", currentCulture);
            this.dgcTAñadirNIT.HeaderText = rm.GetString("TablasNIT_GlobalNIT", currentCulture);
            this.lbIdRedDVBT.Text = rm.GetString("TablasNIT_NITDVBTID", currentCulture);
            this.lbNombreRedDVBT.Text = rm.GetString("TablasNIT_NITDVBTName", currentCulture);
            this.lbVrNITDVBT.Text = rm.GetString("TablasNIT_NITDVBTVrNIT", currentCulture);
            this.dgcCEquipo.HeaderText = rm.GetString("TablasNIT_NombreEquipo", currentCulture);
            this.dgcCNum.HeaderText = rm.GetString("TablasNIT_Address", currentCulture);
            this.dgcCPrograma.HeaderText = rm.GetString("TablasNIT_Program", currentCulture);
            this.dgcCAñadirNIT.HeaderText = rm.GetString("TablasNIT_GlobalNIT", currentCulture);
            this.lbIdRedDVBC.Text = rm.GetString("TablasNIT_NITDVBCID", currentCulture);
            this.lbNombreRedDVBC.Text = rm.GetString("TablasNIT_NITDVBCName", currentCulture);
            this.lbVrNITDVBC.Text = rm.GetString("TablasNIT_NITDVBCVrNIT", currentCulture);

            // btEnviar and btCerrar show only images, so their labels are given as tooltips.
            ToolTip toolTip = new ToolTip();
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 500;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;

            toolTip.SetToolTip(btEnviar, rm.GetString("General_Enviar", currentCulture));
            toolTip.SetToolTip(btCerrar, rm.GetString("General_Cerrar", currentCulture));
        }

        #region Métodos DataGrids
        /// <summary>
        /// Método que rellena los dataGrids con la información de los equipos de la cabecera.
        /// </summary>
        public void RellenarDataGrids()
        {
            // Rebuilds both grids and their baselines from listaEquipos, in list order. Each
            // module gets one row, or two for a twin module. A module without modSettings, or
            // whose Standard is neither "DVB-T" nor "DVB-C", gets no row.
            CabeceraClases.EquipoVirtual equipoVirtual;

            String nombreEquipo;
            String modulo;
            String programa1;
            String programa2;
            bool nitGlobal;

            // Grids and baselines are cleared together so row i and list item i keep naming the
            // same module.
            dataGridViewDVBT.Rows.Clear();
            dataGridViewDVBC.Rows.Clear();
            dvbtcheck.Clear();
            dvbccheck.Clear();
            dvbtprogram.Clear();
            dvbcprogram.Clear();

            foreach (ModuleBase module in listaEquipos)
            {

                nombreEquipo = null;
                modulo = null;
                programa1 = null;
                programa2 = null;
                nitGlobal = false;
                int n = -1;

                equipoVirtual = CabeceraClases.EquipoVirtual.ObtenerEquipoVirtual(module);

                nombreEquipo = equipoVirtual.cfg.Name;
                if (nombreEquipo == null)
                    nombreEquipo = "";

                // The address is "Frame.Position": frame 2, position 7 gives "2.7". This text is
                // what the sort parses and what chequearDireccionesRepetidas compares.
                modulo = equipoVirtual.cfg.Frame.ToString() + "." + equipoVirtual.cfg.Position.ToString();
                if (modulo == null)
                    modulo = "";

                if (equipoVirtual.modSettings != null)
                    programa1 = equipoVirtual.modSettings.Program;
                if (programa1 == null)
                    programa1 = "";

                if (equipoVirtual.modSettings != null)
                    programa2 = equipoVirtual.modSettings.Program2;
                if (programa2 == null)
                    programa2 = "";

                if (equipoVirtual.modSettings != null)
                    nitGlobal = equipoVirtual.modSettings.GlobalNit;

                if (equipoVirtual.modSettings != null)
                {
                    switch (equipoVirtual.modSettings.Standard)
                    {
                        //DVB-T
                        case "DVB-T":
                            // Cells go in the order name, address, programme, flag, and the
                            // baselines take the same programme and flag.
                            n = dataGridViewDVBT.Rows.Add(nombreEquipo, modulo, programa1, nitGlobal);
                            dvbtprogram.Add(programa1);
                            dvbtcheck.Add(nitGlobal);
                            if (ModuleBase.IsTwinModule(equipoVirtual.cfg.Type))
                            {
                                // This is a twin module. Both rows are light blue so the pair
                                // reads as one module. The second row carries PROGRAM 2 in column
                                // 2, a null name and address, and a read-only false flag, because
                                // the global NIT flag belongs to the first row. CellPainting and
                                // CellContentClick use its null column 0 to hide and ignore the
                                // checkbox.
                                dataGridViewDVBT.Rows[n].DefaultCellStyle.BackColor = Color.LightBlue;
                                dataGridViewDVBT.Rows[n].DefaultCellStyle.SelectionBackColor = Color.LightBlue;
                                n = dataGridViewDVBT.Rows.Add(null, null, programa2, false);
                                dataGridViewDVBT.Rows[n].DefaultCellStyle.BackColor = Color.LightBlue;
                                dataGridViewDVBT.Rows[n].DefaultCellStyle.SelectionBackColor = Color.LightBlue;
                                dataGridViewDVBT.Rows[n].Cells[N_COLUMNA_AÑADIR_NIT].ReadOnly = true;
                                dvbtprogram.Add(programa2);
                                dvbtcheck.Add(false);
                            }
                            break;

                        //DVB-C
                        case "DVB-C":
                            n = dataGridViewDVBC.Rows.Add(nombreEquipo, modulo, programa1, nitGlobal);
                            dvbcprogram.Add(programa1);
                            dvbccheck.Add(nitGlobal);
                            if (ModuleBase.IsTwinModule(equipoVirtual.cfg.Type))
                            {
                                dataGridViewDVBC.Rows[n].DefaultCellStyle.BackColor = Color.LightBlue;
                                dataGridViewDVBC.Rows[n].DefaultCellStyle.SelectionBackColor = Color.LightBlue;
                                n = dataGridViewDVBC.Rows.Add(null, null, programa2, false);
                                dataGridViewDVBC.Rows[n].DefaultCellStyle.BackColor = Color.LightBlue;
                                dataGridViewDVBC.Rows[n].DefaultCellStyle.SelectionBackColor = Color.LightBlue;
                                dataGridViewDVBC.Rows[n].Cells[N_COLUMNA_AÑADIR_NIT].ReadOnly = true;
                                dvbcprogram.Add(programa2);
                                dvbccheck.Add(false);

                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            chequearDireccionesRepetidas();
            this.btEnviar.Enabled = false;
        }


        /// <summary>
        /// Chequea si hay algún equipo con la misma address, para ponerlo en rojo.
        /// </summary>
        private void chequearDireccionesRepetidas()
        {
            #region DVB-T
            // Every pair of rows with the same non-null address is locked read-only, and both
            // address cells are painted red. For example, two modules at "1.3" both become
            // uneditable. A twin's second row has a null address, so it never matches itself; it
            // is locked through its first row.
            for (int i = 0; i < dataGridViewDVBT.Rows.Count - 1; i++)
            {
                string modAddressI = (string)dataGridViewDVBT.Rows[i].Cells[N_COLUMNA_NUM].Value;

                for (int j = i + 1; j < dataGridViewDVBT.Rows.Count; j++)
                {
                    string modAddressJ = (string)dataGridViewDVBT.Rows[j].Cells[N_COLUMNA_NUM].Value;

                    if (modAddressI == modAddressJ && modAddressI != null && modAddressJ != null)
                    {
                        dataGridViewDVBT.Rows[i].ReadOnly = true;
                        dataGridViewDVBT.Rows[i].Cells[N_COLUMNA_NUM].Style.BackColor = Color.Red;
                        dataGridViewDVBT.Rows[j].ReadOnly = true;
                        dataGridViewDVBT.Rows[j].Cells[N_COLUMNA_NUM].Style.BackColor = Color.Red;

                        //twin programa1
                        bool esTwin = ModuleBase.IsTwinModule((string)dataGridViewDVBT.Rows[i].Cells[N_COLUMNA_EQUIPO].Value);
                        
                        if (esTwin)
                        {
                            dataGridViewDVBT.Rows[i + 1].ReadOnly = true;                            
                            i ++;
                        }

                        //twin programa2
                        esTwin = ModuleBase.IsTwinModule((string)dataGridViewDVBT.Rows[j].Cells[N_COLUMNA_EQUIPO].Value);

                        if (esTwin)
                        {
                            dataGridViewDVBT.Rows[j + 1].ReadOnly = true;
                            j ++;
                        }
                    }
                }
            }
            #endregion


            #region DVB-C
            for (int i = 0; i < dataGridViewDVBC.Rows.Count - 1; i++)
            {
                string modAddressI = (string)dataGridViewDVBC.Rows[i].Cells[N_COLUMNA_NUM].Value;

                for (int j = i + 1; j < dataGridViewDVBC.Rows.Count; j++)
                {
                    string modAddressJ = (string)dataGridViewDVBC.Rows[j].Cells[N_COLUMNA_NUM].Value;

                    if (modAddressI == modAddressJ && modAddressI != null && modAddressJ != null)
                    {
                        dataGridViewDVBC.Rows[i].ReadOnly = true;
                        dataGridViewDVBC.Rows[i].Cells[N_COLUMNA_NUM].Style.BackColor = Color.Red;
                        dataGridViewDVBC.Rows[j].ReadOnly = true;
                        dataGridViewDVBC.Rows[j].Cells[N_COLUMNA_NUM].Style.BackColor = Color.Red;

                        //twin programa1
                        bool esTwin = ModuleBase.IsTwinModule((string)dataGridViewDVBC.Rows[i].Cells[N_COLUMNA_EQUIPO].Value);

                        if (esTwin)
                        {
                            dataGridViewDVBC.Rows[i + 1].ReadOnly = true;
                            i++;
                        }

                        //twin programa2
                        esTwin = ModuleBase.IsTwinModule((string)dataGridViewDVBC.Rows[j].Cells[N_COLUMNA_EQUIPO].Value);

                        if (esTwin)
                        {
                            dataGridViewDVBC.Rows[j + 1].ReadOnly = true;
                            j++;
                        }
                    }
                }
            }
            #endregion
        }
        #endregion

        #region Botones
        /// <summary>
        /// Botón Cerrar. Evento que cierra la ventana de las Tablas NIT.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Botón Enviar. Evento que programa los módulos y las Tablas NIT.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btEnviar_Click(object sender, EventArgs e)
        {
            // In the Error state the click does nothing: no lists are rebuilt and btEnviar stays
            // enabled.
            if (FormPrincipal.SerialManager.EstadoComunicaciones == SerialManager.OpcionesEstadoComunicaciones.Error)
                return;

            // examinarCambiosCabecera writes each edited id, name and version into
            // FormPrincipal.Headend's configuration while it builds the string, before anything is
            // sent. It must run once per send; a second call would find no differences and return
            // "".
            string configurationCabeceraChanges = examinarCambiosCabecera();
            programaciones = new List<string>();
            direcciones = new List<string>();
            programacionesRealizadas = 0;

            string programacion;

            //Recorremos todas las filas programando si han habido cambios
            bool esTwin;

            // Only the selected tab's grid is scanned. Leaving a tab with unsent edits goes
            // through tabControl1_Deselecting, which sends or restores first. The test relies on
            // the caption InicializarIdioma loads from resources being exactly "DVB-T"; any other
            // caption takes the DVB-C path.
            if (tabControl1.SelectedTab.Text == "DVB-T")
            {
                for (int i = 0; i < dataGridViewDVBT.Rows.Count; i++)
                {
                    esTwin = ModuleBase.IsTwinModule((string)dataGridViewDVBT.Rows[i].Cells[N_COLUMNA_EQUIPO].Value);

                    if (esTwin)
                    {
                        // A twin's two rows become one module string. Row i+1 carries PROGRAM 2,
                        // and the address is read from row i because the second row's address cell
                        // is null.
                        if ((((bool)dataGridViewDVBT.Rows[i].Cells[N_COLUMNA_AÑADIR_NIT].Value != dvbtcheck[i])) ||
                            (((string)dataGridViewDVBT.Rows[i].Cells[N_COLUMNA_PROGRAMA].Value != dvbtprogram[i])) ||
                            ((string)dataGridViewDVBT.Rows[i + 1].Cells[N_COLUMNA_PROGRAMA].Value != dvbtprogram[i + 1]))
                        {
                            programacion = programacionEquipoTwinDVBTToXml(i);
                            programaciones.Add(programacion);
                            direcciones.Add((string)dataGridViewDVBT.Rows[i].Cells[N_COLUMNA_NUM].Value);

                        }
                        // Skips the twin's second row, which the string above already covers.
                        i += 1;
                    }

                    else
                    {                                            
                        if ((bool)dataGridViewDVBT.Rows[i].Cells[N_COLUMNA_AÑADIR_NIT].Value != dvbtcheck[i] || (string)dataGridViewDVBT.Rows[i].Cells[N_COLUMNA_PROGRAMA].Value != dvbtprogram[i])
                        {
                            programacion = programacionEquipoDVBTToXml(i);
                            programaciones.Add(programacion);
                            direcciones.Add((string)dataGridViewDVBT.Rows[i].Cells[N_COLUMNA_NUM].Value);
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < dataGridViewDVBC.Rows.Count; i++)
                {
                    esTwin = ModuleBase.IsTwinModule((string)dataGridViewDVBC.Rows[i].Cells[N_COLUMNA_EQUIPO].Value);

                    if (esTwin)
                    {
                        if ((((bool)dataGridViewDVBC.Rows[i].Cells[N_COLUMNA_AÑADIR_NIT].Value != dvbccheck[i])) ||
                            (((string)dataGridViewDVBC.Rows[i].Cells[N_COLUMNA_PROGRAMA].Value != dvbcprogram[i])) ||
                            ((string)dataGridViewDVBC.Rows[i + 1].Cells[N_COLUMNA_PROGRAMA].Value != dvbcprogram[i + 1]))
                        {
                            programacion = programacionEquipoTwinDVBCToXml(i);
                            programaciones.Add(programacion);
                            direcciones.Add((string)dataGridViewDVBC.Rows[i].Cells[N_COLUMNA_NUM].Value);

                        }
                        i += 1;
                    }

                    else
                    {
                        if ((bool)dataGridViewDVBC.Rows[i].Cells[N_COLUMNA_AÑADIR_NIT].Value != dvbccheck[i] || (string)dataGridViewDVBC.Rows[i].Cells[N_COLUMNA_PROGRAMA].Value != dvbcprogram[i])
                        {
                            programacion = programacionEquipoDVBCToXml(i);
                            programaciones.Add(programacion);
                            direcciones.Add((string)dataGridViewDVBC.Rows[i].Cells[N_COLUMNA_NUM].Value);
                        }
                    }
                }
            }

            this.Cursor = Cursors.WaitCursor;
            // A non-empty header string is sent first. Module strings start only on the next call
            // to ProgramacionGlobalNIT, which the subscribed FormPrincipal events make. With no
            // header changes the module sequence starts at once.
            if (configurationCabeceraChanges != "")
            {
                this.Programando = true;
                if (ProgramacionTablasNITCabeceraEvent != null)
                    ProgramacionTablasNITCabeceraEvent(configurationCabeceraChanges);
            }
            else
            {
                this.Programando = true;
                ProgramacionGlobalNIT();
            }

            //se bloquea el botón de Guardar y evita varios click seguidos
            btEnviar.Enabled = false;
        }

        /// <summary>
        /// Evento que recorre y envía la programación de todos los módulos y las tablas NIT.
        /// </summary>
        private void ProgramacionGlobalNIT()
        {
            // A call from another thread re-enters itself on the UI thread before any control or
            // list is touched. Invoke blocks that thread until this step has run.
            if (this.InvokeRequired)
            {
                Invoke(new System.Action(ProgramacionGlobalNIT));
            }
            else
            {
                CultureInfo currentCulture = Application.CurrentCulture;
                ResourceManager rm = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());

                // Each call sends one module string, so the sequence advances one step at a time.
                // Something outside this class must advance ProgramacionesRealizadas and raise one
                // of the FormPrincipal events subscribed in the constructor, which calls back
                // here. With 3 strings, calls at counter 0, 1 and 2 send items 0, 1 and 2, and the
                // call at 3 finishes the sequence. A counter above the count matches neither
                // branch and does nothing.
                if (programaciones.Count > 0 && programaciones.Count > programacionesRealizadas)
                {
                    Programando = true;

                    //Mensaje in
                    if (programacionesRealizadas == 0)
                    {
                        // The opening line replaces tbInfo's text, which drops the previous run's
                        // log.
                        tbInfo.Text = rm.GetString("InfoSecuenciaProgramacionesInicio", currentCulture) + Environment.NewLine;
                    }

                    if (ProgramacionGlobalNITEvent != null)
                        ProgramacionGlobalNITEvent(programaciones[programacionesRealizadas], direcciones[programacionesRealizadas]);
                }

                else if (programaciones.Count == programacionesRealizadas)
                {
                    //Mensaje final
                    if (programaciones.Count > 0)
                    {
                        // The closing line is written only if something was sent.
                        ActualizarInformacion(rm.GetString("InfoSecuenciaProgramacionesFin", currentCulture) + Environment.NewLine);
                    }
                    Programando = false;

                    // Refilling resets the baselines to the grid, locks duplicate addresses again
                    // and leaves btEnviar disabled.
                    RellenarDataGrids();

                    this.Cursor = Cursors.Arrow;

                    // The prompt goes through the thread pool and comes back through Invoke. The
                    // modal dialog therefore opens from a later UI message, not inside the event
                    // chain that reported the last completion.
                    ThreadPool.QueueUserWorkItem(mostrarMensajeGenerarTabla);
                }
            }
        }
        /// <summary>
        /// mostrar popup para regenerar tabla NIT/NIT ACTUAL en funcion de qe haya módulos en modo DVB-T/DVB-C.
        /// </summary>
        private void mostrarMensajeGenerarTabla(Object stateInfo)
        {
            //Si a sido llamado desde otro thread
            if (this.InvokeRequired)
            {
                this.Invoke(new WaitCallback(mostrarMensajeGenerarTabla), new Object[] {stateInfo});
            }
            else
            {
                bool mostrarMensajeGenerarTabla = false;
                TablasNIT tablaAGenerar;
                // The prompt concerns the tab selected now. Regeneration is offered only if some
                // row in that grid has the global NIT flag set; otherwise a warning is shown
                // instead.
                if (tabControl1.SelectedTab.Text == "DVB-T")
                {
                    mostrarMensajeGenerarTabla = chequearNITsDVBT();
                    tablaAGenerar = TablasNIT.DVB_T;
                }
                else
                {
                    mostrarMensajeGenerarTabla = chequearNITsDVBC();
                    tablaAGenerar = TablasNIT.DVB_C;
                }
                //Si tiene que salir el popup
                if (mostrarMensajeGenerarTabla)
                {
                    DialogResult resutado = MessageBoxHelper.Show("TablasNIT_PreguntaGenerarTabla", "General_Atencion", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning);

                    //Si tiene que generarse
                    if (resutado == DialogResult.Yes)
                    {
                        // Yes raises GenerarTablaGlobalNITEvent with NITOtherMuxDVBT or
                        // NITOtherMuxDVBC; nothing else happens here.
                        if (GenerarTablaGlobalNITEvent != null)
                            GenerarTablaGlobalNITEvent(tablaAGenerar);
                    }
                }
                else
                {
                    MessageBoxHelper.Show("TablasNIT_AvisoGenerarTabla", "General_Atencion", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private bool chequearNITs()
        {
            foreach (DataGridViewRow row in dataGridViewDVBT.Rows)
            if ((bool)row.Cells[N_COLUMNA_AÑADIR_NIT].Value) return true;

            foreach (DataGridViewRow row in dataGridViewDVBC.Rows)
                if ((bool)row.Cells[N_COLUMNA_AÑADIR_NIT].Value) return true;
            return false;
            
        }
        
        private bool chequearNITsDVBT()
        {
            // The cast needs a bool in every row's column 3, which RellenarDataGrids always
            // writes, false for twin second rows.
            foreach (DataGridViewRow row in dataGridViewDVBT.Rows)
                if ((bool)row.Cells[N_COLUMNA_AÑADIR_NIT].Value) return true;
            return false;
        }

        private bool chequearNITsDVBC()
        {
            foreach (DataGridViewRow row in dataGridViewDVBC.Rows)
                if ((bool)row.Cells[N_COLUMNA_AÑADIR_NIT].Value) return true;
            return false;
        }

        #endregion

        #region Eventos Para realizar cambios en ventana de Configuración
        public void ActualizarInformacion(string str)
        {
            // Progress text from any thread is marshalled to the UI thread. Refresh repaints the
            // box now rather than at the next idle paint.
            if (tbInfo.InvokeRequired)
            {
                this.Invoke(new Action<string>(ActualizarInformacion), new object[] { str });
                return;
            }

            tbInfo.Text += str;
            tbInfo.SelectionStart = tbInfo.Text.Length;
            tbInfo.ScrollToCaret();
            tbInfo.Refresh();
        }

        /// <summary>
        /// Reloads the cached ids and versions and all six header boxes from the headend
        /// configuration, so later reverts and comparisons use the values held there. The limits
        /// are not reloaded.
        /// </summary>
        public void ActualizarVrNIT()
        {
            idDVBT = FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBT.NitDvbtId;
            idDVBC = FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBC.NitDvbcId;
            vrNitDVBT = FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBT.NitDvbtVersion;
            vrNitDVBC = FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBC.NitDvbcVersion;

            txtNombreRedDVBT.Text = FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBT.NitDvbtName;
            txtNombreRedDVBC.Text = FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBC.NitDvbcName;
            txtIdRedDVBT.Text = idDVBT.ToString();
            txtIdRedDVBC.Text = idDVBC.ToString();
            tbVrNITDVBT.Text = vrNitDVBT.ToString();
            tbVrNITDVBC.Text = vrNitDVBC.ToString();
        }

#endregion


        #region Métodos Programación
        /// <summary>
        /// Recorre los parámetros de las Tablas NIT para comprobar si se han realizado cambios
        /// y si es así, genera la cadena de configuración de la cabecera.
        /// </summary>
        private string examinarCambiosCabecera()
        {
            // Returns "" when no header field differs from the headend configuration. Otherwise it
            // builds one "<c>" block with an "<s>" section for each changed network: section 3 for
            // DVB-T, 4 for DVB-C. A section holds only the changed parameters: 2 id, 3 name, 4
            // version. Changing only the DVB-T name gives "<c>\r<s>\r3\rTABLAS NIT DVB-T\r", then
            // the NAME parameter, then "</s>\r</c>\r". Each value is written into the
            // configuration as soon as its parameter is added.
            string configurationCabeceraChanges = "";

            if (txtIdRedDVBT.Text != FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBT.NitDvbtId.ToString() ||
                txtNombreRedDVBT.Text != FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBT.NitDvbtName ||
                tbVrNITDVBT.Text != FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBT.NitDvbtVersion.ToString() ||
                txtIdRedDVBC.Text != FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBC.NitDvbcId.ToString() ||
                txtNombreRedDVBC.Text != FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBC.NitDvbcName ||
                tbVrNITDVBC.Text != FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBC.NitDvbcVersion.ToString())
            {
                //Parámetros de Cabecera
                configurationCabeceraChanges = "<c>" + "\r";

                //Params nit T
                if (txtIdRedDVBT.Text != FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBT.NitDvbtId.ToString() ||
                    txtNombreRedDVBT.Text != FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBT.NitDvbtName ||
                    tbVrNITDVBT.Text != FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBT.NitDvbtVersion.ToString())
                {
                    //Params
                    configurationCabeceraChanges += "<s>" + "\r" + "3" + "\r" + "TABLAS NIT DVB-T" + "\r";

                    if (txtIdRedDVBT.Text != FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBT.NitDvbtId.ToString())
                    {
                        configurationCabeceraChanges += Parameter.ParameterBeginToXml(2, "NIT DVB-T ID");
                        configurationCabeceraChanges += Parameter.IntegerToXml(int.Parse(txtIdRedDVBT.Text));
                        configurationCabeceraChanges += Parameter.ParameterEndToXml();

                        FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBT.NitDvbtId = int.Parse(txtIdRedDVBT.Text);
                    }

                    if (txtNombreRedDVBT.Text != FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBT.NitDvbtName)
                    {
                        configurationCabeceraChanges += Parameter.ParameterBeginToXml(3, "NIT DVB-T NAME");
                        configurationCabeceraChanges += Parameter.TextToXml(txtNombreRedDVBT.Text);
                        configurationCabeceraChanges += Parameter.ParameterEndToXml();

                        FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBT.NitDvbtName = txtNombreRedDVBT.Text;
                    }

                    if (tbVrNITDVBT.Text != FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBT.NitDvbtVersion.ToString())
                    {
                        configurationCabeceraChanges += Parameter.ParameterBeginToXml(4, "NIT DVB-T VERSION");
                        configurationCabeceraChanges += Parameter.IntegerToXml(int.Parse(tbVrNITDVBT.Text));
                        configurationCabeceraChanges += Parameter.ParameterEndToXml();
                        FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBT.NitDvbtVersion = int.Parse(tbVrNITDVBT.Text);
                    }

                    configurationCabeceraChanges += "</s>" + "\r";
                }


                //Params nit C
                if (txtIdRedDVBC.Text != FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBC.NitDvbcId.ToString() ||
                    txtNombreRedDVBC.Text != FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBC.NitDvbcName ||
                    tbVrNITDVBC.Text != FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBC.NitDvbcVersion.ToString())
                {
                    //Params
                    configurationCabeceraChanges += "<s>" + "\r" + "4" + "\r" + "TABLAS NIT DVB-C" + "\r";

                    if (txtIdRedDVBC.Text != FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBC.NitDvbcId.ToString())
                    {
                        configurationCabeceraChanges += Parameter.ParameterBeginToXml(2, "NIT DVB-C ID");
                        configurationCabeceraChanges += Parameter.IntegerToXml(int.Parse(txtIdRedDVBC.Text));
                        configurationCabeceraChanges += Parameter.ParameterEndToXml();

                        FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBC.NitDvbcId = int.Parse(txtIdRedDVBC.Text);
                    }

                    if (txtNombreRedDVBC.Text != FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBC.NitDvbcName)
                    {
                        configurationCabeceraChanges += Parameter.ParameterBeginToXml(3, "NIT DVB-C NAME");
                        configurationCabeceraChanges += Parameter.TextToXml(txtNombreRedDVBC.Text);
                        configurationCabeceraChanges += Parameter.ParameterEndToXml();

                        FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBC.NitDvbcName = txtNombreRedDVBC.Text;
                    }

                    if (tbVrNITDVBC.Text != FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBC.NitDvbcVersion.ToString())
                    {
                        configurationCabeceraChanges += Parameter.ParameterBeginToXml(4, "NIT DVB-C VERSION");
                        configurationCabeceraChanges += Parameter.IntegerToXml(int.Parse(tbVrNITDVBC.Text));
                        configurationCabeceraChanges += Parameter.ParameterEndToXml();
                        FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBC.NitDvbcVersion = int.Parse(tbVrNITDVBC.Text);
                    }

                    configurationCabeceraChanges += "</s>" + "\r";
                }

                configurationCabeceraChanges += "</c>" + "\r";
            }

            return configurationCabeceraChanges;
        }

        /// <summary>
        /// Builds one "&lt;m&gt;" string with a MODSETTINGS section 3 that holds only what differs
        /// from the baseline: parameter 6 GLOBAL NIT and 7 PROGRAM. With only the flag set to true,
        /// the result is "&lt;m&gt;\r&lt;s&gt;\r3\rMODSETTINGS\r", then the GLOBAL NIT parameter,
        /// then "&lt;/s&gt;\r&lt;/m&gt;\r". The module is not named inside the string; its address
        /// travels separately in direcciones.
        /// </summary>
        private string programacionEquipoDVBTToXml(int i)
        {
            #region String de Configuración
            //Cabecera estática programación de Módulos
            string modulesConfiguration = "<m>" + "\r";

            //Params
            modulesConfiguration += "<s>" + "\r" + "3" + "\r" + "MODSETTINGS" + "\r";

            // The baseline is overwritten when the string is built, not when the headend answers.
            // After this call cambioRealizado and chequearCambiosDVBT treat the row as unchanged.
            if ((bool)dataGridViewDVBT.Rows[i].Cells[N_COLUMNA_AÑADIR_NIT].Value != dvbtcheck[i])
            {
                modulesConfiguration += Parameter.ParameterBeginToXml(6, "GLOBAL NIT");
                modulesConfiguration += Parameter.BooleanToXml((bool)dataGridViewDVBT.Rows[i].Cells[N_COLUMNA_AÑADIR_NIT].Value);
                modulesConfiguration += Parameter.ParameterEndToXml();
                dvbtcheck[i] = (bool)dataGridViewDVBT.Rows[i].Cells[N_COLUMNA_AÑADIR_NIT].Value;

            }
            if ((string)dataGridViewDVBT.Rows[i].Cells[N_COLUMNA_PROGRAMA].Value != dvbtprogram[i])
            {
                modulesConfiguration += Parameter.ParameterBeginToXml(7, "PROGRAM");
                modulesConfiguration += Parameter.TextToXml((string)dataGridViewDVBT.Rows[i].Cells[N_COLUMNA_PROGRAMA].Value);
                modulesConfiguration += Parameter.ParameterEndToXml();
                dvbtprogram[i] = (string)dataGridViewDVBT.Rows[i].Cells[N_COLUMNA_PROGRAMA].Value;

            }

            modulesConfiguration += "</s>" + "\r";

            modulesConfiguration += "</m>" + "\r";

            return modulesConfiguration;

            #endregion
        }

        private string programacionEquipoDVBCToXml(int i)
        {
            #region String de Configuración
            //Cabecera estática programación de Módulos
            string modulesConfiguration = "<m>" + "\r";

            //Params
            modulesConfiguration += "<s>" + "\r" + "3" + "\r" + "MODSETTINGS" + "\r";

            if ((bool)dataGridViewDVBC.Rows[i].Cells[N_COLUMNA_AÑADIR_NIT].Value != dvbccheck[i])
            {
                modulesConfiguration += Parameter.ParameterBeginToXml(6, "GLOBAL NIT");
                modulesConfiguration += Parameter.BooleanToXml((bool)dataGridViewDVBC.Rows[i].Cells[N_COLUMNA_AÑADIR_NIT].Value);
                modulesConfiguration += Parameter.ParameterEndToXml();
                dvbccheck[i] = (bool)dataGridViewDVBC.Rows[i].Cells[N_COLUMNA_AÑADIR_NIT].Value;

            }
            if ((string)dataGridViewDVBC.Rows[i].Cells[N_COLUMNA_PROGRAMA].Value != dvbcprogram[i])
            {
                modulesConfiguration += Parameter.ParameterBeginToXml(7, "PROGRAM");
                modulesConfiguration += Parameter.TextToXml((string)dataGridViewDVBC.Rows[i].Cells[N_COLUMNA_PROGRAMA].Value);
                modulesConfiguration += Parameter.ParameterEndToXml();
                dvbcprogram[i] = (string)dataGridViewDVBC.Rows[i].Cells[N_COLUMNA_PROGRAMA].Value;

            }

            modulesConfiguration += "</s>" + "\r";

            modulesConfiguration += "</m>" + "\r";

            return modulesConfiguration;

            #endregion
        }

        /// <summary>
        /// Same as the single-module string plus parameter 8 PROGRAM 2 from row i+1. The flag comes
        /// from row i only, since the second row's flag is always false. Baselines for both rows
        /// are updated.
        /// </summary>
        private string programacionEquipoTwinDVBTToXml(int i)
        {
            string modulesConfiguration ="";

            //Cabecera estática programación de Módulos
            modulesConfiguration = "<m>" + "\r";

            //Params
            modulesConfiguration += "<s>" + "\r" + "3" + "\r" + "MODSETTINGS" + "\r";


            if ((bool)dataGridViewDVBT.Rows[i].Cells[N_COLUMNA_AÑADIR_NIT].Value != dvbtcheck[i])
            {
                modulesConfiguration += Parameter.ParameterBeginToXml(6, "GLOBAL NIT");
                modulesConfiguration += Parameter.BooleanToXml((bool)dataGridViewDVBT.Rows[i].Cells[N_COLUMNA_AÑADIR_NIT].Value);
                modulesConfiguration += Parameter.ParameterEndToXml();
                dvbtcheck[i] = (bool)dataGridViewDVBT.Rows[i].Cells[N_COLUMNA_AÑADIR_NIT].Value;

            }

            //programa 1
            if ((string)dataGridViewDVBT.Rows[i].Cells[N_COLUMNA_PROGRAMA].Value != dvbtprogram[i])
            {
                modulesConfiguration += Parameter.ParameterBeginToXml(7, "PROGRAM");
                modulesConfiguration += Parameter.TextToXml((string)dataGridViewDVBT.Rows[i].Cells[N_COLUMNA_PROGRAMA].Value);
                modulesConfiguration += Parameter.ParameterEndToXml();
                dvbtprogram[i] = (string)dataGridViewDVBT.Rows[i].Cells[N_COLUMNA_PROGRAMA].Value;
            }

            //Programa 2
            if ((string)dataGridViewDVBT.Rows[i + 1].Cells[N_COLUMNA_PROGRAMA].Value != dvbtprogram[i + 1])
            {
                modulesConfiguration += Parameter.ParameterBeginToXml(8, "PROGRAM 2");
                modulesConfiguration += Parameter.TextToXml((string)dataGridViewDVBT.Rows[i + 1].Cells[N_COLUMNA_PROGRAMA].Value);
                modulesConfiguration += Parameter.ParameterEndToXml();
                dvbtprogram[i + 1] = (string)dataGridViewDVBT.Rows[i + 1].Cells[N_COLUMNA_PROGRAMA].Value;
            }

            modulesConfiguration += "</s>" + "\r";

            modulesConfiguration += "</m>" + "\r";

            return modulesConfiguration;
        }

        private string programacionEquipoTwinDVBCToXml(int i)
        {
            string modulesConfiguration ="";

            //Cabecera estática programación de Módulos
            modulesConfiguration = "<m>" + "\r";

            //Params
            modulesConfiguration += "<s>" + "\r" + "3" + "\r" + "MODSETTINGS" + "\r";

            if ((bool)dataGridViewDVBC.Rows[i].Cells[N_COLUMNA_AÑADIR_NIT].Value != dvbccheck[i])
            {
                modulesConfiguration += Parameter.ParameterBeginToXml(6, "GLOBAL NIT");
                modulesConfiguration += Parameter.BooleanToXml((bool)dataGridViewDVBC.Rows[i].Cells[N_COLUMNA_AÑADIR_NIT].Value);
                modulesConfiguration += Parameter.ParameterEndToXml();
                dvbccheck[i] = (bool)dataGridViewDVBC.Rows[i].Cells[N_COLUMNA_AÑADIR_NIT].Value;
            }

            //programa 1
            if ((string)dataGridViewDVBC.Rows[i].Cells[N_COLUMNA_PROGRAMA].Value != dvbcprogram[i])
            {
                modulesConfiguration += Parameter.ParameterBeginToXml(7, "PROGRAM");
                modulesConfiguration += Parameter.TextToXml((string)dataGridViewDVBC.Rows[i].Cells[N_COLUMNA_PROGRAMA].Value);
                modulesConfiguration += Parameter.ParameterEndToXml();
                dvbcprogram[i] = (string)dataGridViewDVBC.Rows[i].Cells[N_COLUMNA_PROGRAMA].Value;
            }

            //Programa 2
            if ((string)dataGridViewDVBC.Rows[i + 1].Cells[N_COLUMNA_PROGRAMA].Value != dvbcprogram[i + 1])
            {
                modulesConfiguration += Parameter.ParameterBeginToXml(8, "PROGRAM 2");
                modulesConfiguration += Parameter.TextToXml((string)dataGridViewDVBC.Rows[i + 1].Cells[N_COLUMNA_PROGRAMA].Value);
                modulesConfiguration += Parameter.ParameterEndToXml();
                dvbcprogram[i + 1] = (string)dataGridViewDVBC.Rows[i + 1].Cells[N_COLUMNA_PROGRAMA].Value;
            }

            modulesConfiguration += "</s>" + "\r";

            modulesConfiguration += "</m>" + "\r";

            return modulesConfiguration;
        }
        #endregion

        #region Métodos eventos
        #region Eventos que activan evento Changed

        private void valorControlesCambiado_Changed(object sender, EventArgs e)
        {
            // This fires for every text change, including those made by the validators and spin
            // buttons, so btEnviar tracks all of them.
            this.btEnviar.Enabled = cambioRealizado();
        }

        /// <summary>
        /// Este evento es utilizado cuando el user hace click en el checkbox que se encuentra en la tabla de módulos.
        /// el checkbox tiene que tener el formato visual apropiado y se comprueba el estado de btEnviar.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewDVBTC_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;

            // Rows locked as duplicate addresses ignore clicks.
            if (e.RowIndex > -1 && grid.Rows[e.RowIndex].ReadOnly)
                return;
            // Only column 3 of a row with a name toggles, so a twin's second row is excluded, and
            // only when online. The value is flipped in code here, and btEnviar is recomputed at
            // once.
            if (e.RowIndex > -1 &&
                grid.Rows[e.RowIndex].Cells[N_COLUMNA_EQUIPO].Value != null&&
                e.ColumnIndex == N_COLUMNA_AÑADIR_NIT && !trabajandoSinConexion)
            {
                grid.Rows[e.RowIndex].Cells[N_COLUMNA_AÑADIR_NIT].Value = !(bool)grid.Rows[e.RowIndex].Cells[N_COLUMNA_AÑADIR_NIT].Value;
                btEnviar.Enabled = cambioRealizado();
            }
        }
        #endregion

        #region Métodos

        /// <summary>
        /// comparar el estado actual de la ventana con los valores iniciales y dice si las configuraciones iniciales han sido 
        /// modificadas o no
        /// </summary>
        /// <returns></returns>
        private bool cambioRealizado()
        {
            //Vemos si ha habido algún cambio en los módulos
            for (int i = 0; i < dataGridViewDVBT.Rows.Count; i++)
            {
                // Rows are compared with their baselines, and header fields with idDVBT, idDVBC
                // and the headend configuration. The first difference returns true. The loops rely
                // on the baseline counts matching the row counts.
                if ((dvbtprogram[i] != (string)dataGridViewDVBT.Rows[i].Cells[N_COLUMNA_PROGRAMA].Value)
                    || (!dvbtcheck[i].Equals((bool)dataGridViewDVBT.Rows[i].Cells[N_COLUMNA_AÑADIR_NIT].Value)))
                    return true;
            }

            //Vemos si ha habido algún cambio en las Tablas NIT
            if (txtIdRedDVBT.Text != idDVBT.ToString())
            {
                return true;
            }
            else if (txtNombreRedDVBT.Text != FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBT.NitDvbtName)
            {
                return true;
            }
            else if (tbVrNITDVBT.Text != FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBT.NitDvbtVersion.ToString())
            {
                return true;
            }

            //Vemos si ha habido algún cambio en los módulos
            for (int i = 0; i < dataGridViewDVBC.Rows.Count; i++)
            {
                if ((dvbcprogram[i] != (string)dataGridViewDVBC.Rows[i].Cells[N_COLUMNA_PROGRAMA].Value)
                    || (!dvbccheck[i].Equals((bool)dataGridViewDVBC.Rows[i].Cells[N_COLUMNA_AÑADIR_NIT].Value)))
                    return true;
            }

            //Vemos si ha habido algún cambio en las Tablas NIT
            if (txtIdRedDVBC.Text != idDVBC.ToString())
            {
                return true;
            }
            else if (txtNombreRedDVBC.Text != FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBC.NitDvbcName)
            {
                return true;
            }
            else if (tbVrNITDVBC.Text != FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBC.NitDvbcVersion.ToString())
            {
                return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// cerrar la ventana correctamente
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormTablasNIT_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removing with a new delegate works because delegates compare equal by target and
            // method.
            FormPrincipal.ProgramacionTablasNITCabeceraChangedEvent -= new Action(ProgramacionGlobalNIT);
            FormPrincipal.ProgramacionGlobalNITChangedEvent -= new Action(ProgramacionGlobalNIT);
        }

        #region Cuadro de ID de Nit de Cabecera
        //DVBC:

        /// <summary>
        /// Evento que programa el cuadro de ID de DVB-C.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtIdRedDVBC_Leave(object sender, EventArgs e)
        {
            // Validating on focus loss as well as on Enter checks a typed value before focus moves
            // to btEnviar, a tab or another box.
            chequeartxtIdRedDVBC();
        }

        /// <summary>
        /// Evento que programa el cuadro de ID de DVB-C.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtIdRedDVBC_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and Backspace reach the box. Enter validates at once and is swallowed,
            // and every other key is discarded through e.Handled.
            switch (e.KeyChar)
            {
                case (char)('\r'):      //Intro
                    chequeartxtIdRedDVBC();
                    txtIdRedDVBC.SelectionStart = txtIdRedDVBC.Text.Length;
                    e.Handled = true;
                    break;
                case (char)('\b'):      //Backspace
                case (char)('0'):
                case (char)('1'):
                case (char)('2'):
                case (char)('3'):
                case (char)('4'):
                case (char)('5'):
                case (char)('6'):
                case (char)('7'):
                case (char)('8'):
                case (char)('9'):
                    break;
                default:
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Accepts only an integer within [MIN, MAX] that is a multiple of INC counted from zero.
        /// Anything else shows the limits and reverts to idDVBC. With INC 5, "15" passes and "17"
        /// is reverted even when in range. A valid entry is rewritten in canonical form, so "0042"
        /// becomes "42", which fires TextChanged.
        /// </summary>
        private void chequeartxtIdRedDVBC()
        {
            int num;
            bool okCast = true;

            if (int.TryParse(txtIdRedDVBC.Text, out num))
            {
                if (num > idDVBC_MAX || num < idDVBC_MIN)
                    okCast = false;
            }
            else
                okCast = false;

            if (!okCast)
            {
                mostrarMensajeValorIncorrecto(idDVBC_MIN, idDVBC_MAX, idDVBC_INC);
                txtIdRedDVBC.Text = idDVBC.ToString();
            }
            else
            {
                txtIdRedDVBC.Text = num.ToString();
                double res = num % idDVBC_INC;
                if (res == 0)
                    return;

                mostrarMensajeValorIncorrecto(idDVBC_MIN, idDVBC_MAX, idDVBC_INC);
                txtIdRedDVBC.Text = idDVBC.ToString();
            }
        }


        /// <summary>
        /// Evento click del boton para incrementar una unidad al cuadro de ID de DVB-C.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btIdDVBCMas_Click(object sender, EventArgs e)
        {
            // Called both by the button and by the repeat thread. From the thread, it re-enters on
            // the UI thread through Invoke.
            if (txtIdRedDVBC.InvokeRequired) this.Invoke(new EventHandler(btIdDVBCMas_Click), new object[] { sender, e });
            else
            {
                int n;
                try
                {
                    // An empty or non-numeric box starts from INC. A sum above MAX is clamped to
                    // MAX, so with INC 1 and MAX 100, "100" stays 100.
                    n = int.Parse(txtIdRedDVBC.Text) + idDVBC_INC;
                }
                catch (FormatException)
                {
                    n = idDVBC_INC;
                }
                if (n <= idDVBC_MAX)
                    txtIdRedDVBC.Text = n.ToString();
                else
                    txtIdRedDVBC.Text = idDVBC_MAX.ToString();
            }
        }

        /// <summary>
        /// Evento click del boton para decrementar una unidad al cuadro de ID de DVB-C.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btIdDVBCMenos_Click(object sender, EventArgs e)
        {
            if (txtIdRedDVBC.InvokeRequired) this.Invoke(new EventHandler(btIdDVBCMenos_Click), new object[] { sender, e });
            else
            {
                int n;
                try
                {
                    // An empty or non-numeric box goes to MIN, and a result below MIN is clamped
                    // to MIN.
                    n = int.Parse(txtIdRedDVBC.Text) - idDVBC_INC;
                }
                catch (FormatException)
                {
                    n = idDVBC_MIN;
                }
                if (n >= idDVBC_MIN)
                    txtIdRedDVBC.Text = n.ToString();
                else
                    txtIdRedDVBC.Text = idDVBC_MIN.ToString();
            }
        }

        /// <summary>
        /// Evento click del botón Mas del cuadro de ID de DVB-C. Crea un Thread para sumar unidades.
        /// Conforme el usuario vaya manteniendo la pulsación del ratón, irá aumentando la velocidad de cambio.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btIdDVBCMas_MouseDown(object sender, MouseEventArgs e)
        {
            // A press whose release was taken by the message of the text box's Leave check has
            // ended already: a thread started now would never get its MouseUp.
            if (Control.MouseButtons == MouseButtons.None) return;
            // A press shorter than 300 ms ends before the thread's first step, leaving only the
            // normal Click's single step.
            tSumarIdDVBC = new Thread(sumarIdDVBCThread);
            tSumarIdDVBC.Priority = ThreadPriority.Lowest;
            tSumarIdDVBC.Start();
        }

        /// <summary>
        /// Si el usuario suelta el botón del ratón, matamos el Thread de sumarIdDVBC.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btIdDVBCMas_MouseUp(object sender, MouseEventArgs e)
        {
            // The null check covers a MouseUp that arrives without an earlier MouseDown on this
            // button.
            if (tSumarIdDVBC != null)
                tSumarIdDVBC.Abort();
        }

        /// <summary>
        /// Método del thread que envía cada 300 milisegundos el evento de sumar, y últimamente lo envía cada 50 milisegundos.
        /// </summary>
        private void sumarIdDVBCThread()
        {
            // The delay starts at 300 ms and drops by 50 ms per step down to 50 ms. Steps fire at
            // about 300, 550, 750, 900, 1000, 1050 and 1100 ms after the press, then every 50 ms.
            // The thread has no exit of its own; only Abort from MouseUp ends it.
            int intervalo = 300;
            while (true)
            {
                Thread.Sleep(intervalo);

                if (intervalo > 50)
                    intervalo -= 50;

                btIdDVBCMas_Click(new object(), new EventArgs());
            }
        }

        /// <summary>
        /// Evento click del botón Menos del cuadro de ID de DVB-C. Crea un Thread para restar unidades.
        /// Conforme el usuario vaya manteniendo la pulsación del ratón, irá aumentando la velocidad de cambio.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btIdDVBCMenos_MouseDown(object sender, MouseEventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.None) return;
            tRestarIdDVBC = new Thread(restarIdDVBCThread);
            tRestarIdDVBC.Priority = ThreadPriority.Lowest;
            tRestarIdDVBC.Start();
        }

        /// <summary>
        /// Si el usuario suelta el botón del ratón, matamos el Thread de restarIdDVBC.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btIdDVBCMenos_MouseUp(object sender, MouseEventArgs e)
        {
            if (tRestarIdDVBC != null)
                tRestarIdDVBC.Abort();
        }

        /// <summary>
        /// Método del thread que envía cada 300 milisegundos el evento de restar, y últimamente lo envía cada 50 milisegundos.
        /// </summary>
        private void restarIdDVBCThread()
        {
            // Same ramp as sumarIdDVBCThread, stepping down instead of up.
            int intervalo = 300;
            while (true)
            {
                Thread.Sleep(intervalo);

                if (intervalo > 50)
                    intervalo -= 50;

                btIdDVBCMenos_Click(new object(), new EventArgs());
            }
        }

        //DVBT:
        /// <summary>
        /// Evento que programa el cuadro de ID de DVB-T.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtIdRedDVBT_Leave(object sender, EventArgs e)
        {
            chequeartxtIdRedDVBT();
        }

        /// <summary>
        /// Evento que programa el cuadro de ID de DVB-T.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtIdRedDVBT_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)('\r'):      //Intro
                    chequeartxtIdRedDVBT();
                    txtIdRedDVBT.SelectionStart = txtIdRedDVBT.Text.Length;
                    e.Handled = true;
                    break;
                case (char)('\b'):      //Backspace
                case (char)('0'):
                case (char)('1'):
                case (char)('2'):
                case (char)('3'):
                case (char)('4'):
                case (char)('5'):
                case (char)('6'):
                case (char)('7'):
                case (char)('8'):
                case (char)('9'):
                    break;
                default:
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Chequea que el campo sea correcto. Es llamado en el Evento Leave o en el evento KeyPress Enter.
        /// </summary>
        private void chequeartxtIdRedDVBT()
        {
            int num;
            bool okCast = true;

            if (int.TryParse(txtIdRedDVBT.Text, out num))
            {
                if (num > idDVBT_MAX || num < idDVBT_MIN)
                    okCast = false;
            }
            else
                okCast = false;

            if (!okCast)
            {
                mostrarMensajeValorIncorrecto(idDVBT_MIN, idDVBT_MAX, idDVBT_INC);
                txtIdRedDVBT.Text = idDVBT.ToString();
            }
            else
            {
                txtIdRedDVBT.Text = num.ToString();
                double res = num % idDVBT_INC;
                if (res == 0)
                    return;

                mostrarMensajeValorIncorrecto(idDVBT_MIN, idDVBT_MAX, idDVBT_INC);
                txtIdRedDVBT.Text = idDVBT.ToString();
            }
        }

        /// <summary>
        /// Evento click del boton para incrementar una unidad al cuadro de ID de DVB-T.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btIdDVBTMas_Click(object sender, EventArgs e)
        {
            if (txtIdRedDVBT.InvokeRequired) this.Invoke(new EventHandler(btIdDVBTMas_Click), new object[] { sender, e });
            else
            {
                int n;
                try
                {
                    n = int.Parse(txtIdRedDVBT.Text) + idDVBT_INC;
                }
                catch (FormatException)
                {
                    n = idDVBT_INC;
                }
                if (n <= idDVBT_MAX)
                    txtIdRedDVBT.Text = n.ToString();
                else
                    txtIdRedDVBT.Text = idDVBT_MAX.ToString();
            }
        }

        /// <summary>
        /// Evento click del boton para decrementar una unidad al cuadro de ID de DVB-T.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btIdDVBTMenos_Click(object sender, EventArgs e)
        {
            if (txtIdRedDVBT.InvokeRequired) this.Invoke(new EventHandler(btIdDVBTMenos_Click), new object[] { sender, e });
            else
            {
                int n;
                try
                {
                    n = int.Parse(txtIdRedDVBT.Text) - idDVBT_INC;
                }
                catch (FormatException)
                {
                    n = idDVBT_MIN;
                }
                if (n >= idDVBT_MIN)
                    txtIdRedDVBT.Text = n.ToString();
                else
                    txtIdRedDVBT.Text = idDVBT_MIN.ToString();
            }
        }

        /// <summary>
        /// Evento click del botón Mas del cuadro de ID de DVB-T. Crea un Thread para sumar unidades.
        /// Conforme el usuario vaya manteniendo la pulsación del ratón, irá aumentando la velocidad de cambio.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btIdDVBTMas_MouseDown(object sender, MouseEventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.None) return;
            tSumarIdDVBT = new Thread(sumarIdDVBTThread);
            tSumarIdDVBT.Priority = ThreadPriority.Lowest;
            tSumarIdDVBT.Start();
        }

        /// <summary>
        /// Si el usuario suelta el botón del ratón, matamos el Thread de sumarIdDVBT.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btIdDVBTMas_MouseUp(object sender, MouseEventArgs e)
        {
            if (tSumarIdDVBT != null)
                tSumarIdDVBT.Abort();
        }

        /// <summary>
        /// Método del thread que envía cada 300 milisegundos el evento de sumar, y últimamente lo envía cada 50 milisegundos.
        /// </summary>
        private void sumarIdDVBTThread()
        {
            // Same ramp as sumarIdDVBCThread, for the DVB-T id.
            int intervalo = 300;
            while (true)
            {
                Thread.Sleep(intervalo);

                if (intervalo > 50)
                    intervalo -= 50;

                btIdDVBTMas_Click(new object(), new EventArgs());
            }
        }

        /// <summary>
        /// Evento click del botón Menos del cuadro de ID de DVB-T. Crea un Thread para restar unidades.
        /// Conforme el usuario vaya manteniendo la pulsación del ratón, irá aumentando la velocidad de cambio.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btIdDVBTMenos_MouseDown(object sender, MouseEventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.None) return;
            tRestarIdDVBT = new Thread(restarIdDVBTThread);
            tRestarIdDVBT.Priority = ThreadPriority.Lowest;
            tRestarIdDVBT.Start();
        }

        /// <summary>
        /// Si el usuario suelta el botón del ratón, matamos el Thread de restarIdDVBT.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btIdDVBTMenos_MouseUp(object sender, MouseEventArgs e)
        {
            if (tRestarIdDVBT != null)
                tRestarIdDVBT.Abort();
        }

        /// <summary>
        /// Método del thread que envía cada 300 milisegundos el evento de restar, y últimamente lo envía cada 50 milisegundos.
        /// </summary>
        private void restarIdDVBTThread()
        {
            // Same ramp as sumarIdDVBCThread, stepping the DVB-T id down.
            int intervalo = 300;
            while (true)
            {
                Thread.Sleep(intervalo);

                if (intervalo > 50)
                    intervalo -= 50;

                btIdDVBTMenos_Click(new object(), new EventArgs());
            }
        }

        #endregion

        #region Cuadro de Versión de Nit de Cabecera
        //DVBT:

        /// <summary>
        /// Evento que programa el cuadro de Versión de DVB-T.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbVrNITDVBT_Leave(object sender, EventArgs e)
        {
            chequearTbVrNITDVBT();
        }

        /// <summary>
        /// Evento que programa el cuadro de Versión de DVB-T.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbVrNITDVBT_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)('\r'):      //Intro
                    chequearTbVrNITDVBT();
                    tbVrNITDVBT.SelectionStart = tbVrNITDVBT.Text.Length;
                    e.Handled = true;
                    break;
                case (char)('\b'):      //Backspace
                case (char)('0'):
                case (char)('1'):
                case (char)('2'):
                case (char)('3'):
                case (char)('4'):
                case (char)('5'):
                case (char)('6'):
                case (char)('7'):
                case (char)('8'):
                case (char)('9'):
                    break;
                default:
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Chequea que el campo sea correcto. Es llamado en el Evento Leave o en el evento KeyPress Enter.
        /// </summary>
        private void chequearTbVrNITDVBT()
        {
            int num;
            bool okCast = true;

            if (int.TryParse(tbVrNITDVBT.Text, out num))
            {
                if (num > vrNitDVBT_MAX || num < vrNitDVBT_MIN)
                    okCast = false;
            }
            else
                okCast = false;

            if (!okCast)
            {
                mostrarMensajeValorIncorrecto(vrNitDVBT_MIN, vrNitDVBT_MAX, vrNitDVBT_INC);
                tbVrNITDVBT.Text = vrNitDVBT.ToString();
            }
            else
            {
                tbVrNITDVBT.Text = num.ToString();
                double res = num % vrNitDVBT_INC;
                if (res == 0)
                    return;

                mostrarMensajeValorIncorrecto(vrNitDVBT_MIN, vrNitDVBT_MAX, vrNitDVBT_INC);
                tbVrNITDVBT.Text = vrNitDVBT.ToString();
            }
        }

        /// <summary>
        /// Evento click del boton para incrementar una unidad al cuadro de Versión de DVB-T.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btVrNITDVBTMas_Click(object sender, EventArgs e)
        {
            if (tbVrNITDVBT.InvokeRequired) this.Invoke(new EventHandler(btVrNITDVBTMas_Click), new object[] { sender, e });
            else
            {
                int n;
                try
                {
                    n = int.Parse(tbVrNITDVBT.Text) + vrNitDVBT_INC;
                }
                catch (FormatException)
                {
                    n = vrNitDVBT_INC;
                }
                if (n <= vrNitDVBT_MAX)
                    tbVrNITDVBT.Text = n.ToString();
                else
                    tbVrNITDVBT.Text = vrNitDVBT_MAX.ToString();
            }
        }

        /// <summary>
        /// Evento click del boton para decrementar una unidad al cuadro de Versión de DVB-T.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btVrNITDVBTMenos_Click(object sender, EventArgs e)
        {
            if (tbVrNITDVBT.InvokeRequired) this.Invoke(new EventHandler(btVrNITDVBTMenos_Click), new object[] { sender, e });
            else
            {
                int n;
                try
                {
                    n = int.Parse(tbVrNITDVBT.Text) - vrNitDVBT_INC;
                }
                catch (FormatException)
                {
                    n = vrNitDVBT_MIN;
                }
                if (n >= vrNitDVBT_MIN)
                    tbVrNITDVBT.Text = n.ToString();
                else
                    tbVrNITDVBT.Text = vrNitDVBT_MIN.ToString();
            }
        }

        /// <summary>
        /// Evento click del botón Mas del cuadro de  Versión de DVB-T. Crea un Thread para sumar unidades.
        /// Conforme el usuario vaya manteniendo la pulsación del ratón, irá aumentando la velocidad de cambio.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btVrNITDVBTMas_MouseDown(object sender, MouseEventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.None) return;
            tSumarVrNitDVBT = new Thread(sumarVrNITDVBTThread);
            tSumarVrNitDVBT.Priority = ThreadPriority.Lowest;
            tSumarVrNitDVBT.Start();
        }

        /// <summary>
        /// Si el usuario suelta el botón del ratón, matamos el Thread de sumarVrNitDVBT.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btVrNITDVBTMas_MouseUp(object sender, MouseEventArgs e)
        {
            if (tSumarVrNitDVBT != null)
                tSumarVrNitDVBT.Abort();
        }

        /// <summary>
        /// Método del thread que envía cada 300 milisegundos el evento de sumar, y últimamente lo envía cada 50 milisegundos.
        /// </summary>
        private void sumarVrNITDVBTThread()
        {
            // Same ramp as sumarIdDVBCThread, for the DVB-T version.
            int intervalo = 300;
            while (true)
            {
                Thread.Sleep(intervalo);

                if (intervalo > 50)
                    intervalo -= 50;

                btVrNITDVBTMas_Click(new object(), new EventArgs());
            }
        }

        /// <summary>
        /// Evento click del botón Menos del cuadro de Versión de DVB-T. Crea un Thread para restar unidades.
        /// Conforme el usuario vaya manteniendo la pulsación del ratón, irá aumentando la velocidad de cambio.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btVrNITDVBTMenos_MouseDown(object sender, MouseEventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.None) return;
            tRestarVrNitDVBT = new Thread(restarVrNITDVBTThread);
            tRestarVrNitDVBT.Priority = ThreadPriority.Lowest;
            tRestarVrNitDVBT.Start();
        }

        /// <summary>
        /// Si el usuario suelta el botón del ratón, matamos el Thread de restarVrNitDVBT.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btVrNITDVBTMenos_MouseUp(object sender, MouseEventArgs e)
        {
            if (tRestarVrNitDVBT != null)
                tRestarVrNitDVBT.Abort();
        }

        /// <summary>
        /// Método del thread que envía cada 300 milisegundos el evento de restar, y últimamente lo envía cada 50 milisegundos.
        /// </summary>
        private void restarVrNITDVBTThread()
        {
            // Same ramp as sumarIdDVBCThread, stepping the DVB-T version down.
            int intervalo = 300;
            while (true)
            {
                Thread.Sleep(intervalo);

                if (intervalo > 50)
                    intervalo -= 50;

                btVrNITDVBTMenos_Click(new object(), new EventArgs());
            }
        }


        //DVBC:
        /// <summary>
        /// Evento que programa el cuadro de Versión de DVB-C.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbVrNITDVBC_Leave(object sender, EventArgs e)
        {
            chequearTbVrNITDVBC();
        }

        /// <summary>
        /// Evento que programa el cuadro de Versión de DVB-C.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbVrNITDVBC_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)('\r'):      //Intro
                    chequearTbVrNITDVBC();
                    tbVrNITDVBC.SelectionStart = tbVrNITDVBC.Text.Length;
                    e.Handled = true;
                    break;
                case (char)('\b'):      //Backspace
                case (char)('0'):
                case (char)('1'):
                case (char)('2'):
                case (char)('3'):
                case (char)('4'):
                case (char)('5'):
                case (char)('6'):
                case (char)('7'):
                case (char)('8'):
                case (char)('9'):
                    break;
                default:
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Chequea que el campo sea correcto. Es llamado en el Evento Leave o en el evento KeyPress Enter.
        /// </summary>
        private void chequearTbVrNITDVBC()
        {
            int num;
            bool okCast = true;

            if (int.TryParse(tbVrNITDVBC.Text, out num))
            {
                if (num > vrNitDVBC_MAX || num < vrNitDVBC_MIN)
                    okCast = false;
            }
            else
                okCast = false;

            if (!okCast)
            {
                mostrarMensajeValorIncorrecto(vrNitDVBC_MIN, vrNitDVBC_MAX, vrNitDVBC_INC);
                tbVrNITDVBC.Text = vrNitDVBC.ToString();
            }
            else
            {
                tbVrNITDVBC.Text = num.ToString();
                double res = num % vrNitDVBC_INC;
                if (res == 0)
                    return;

                mostrarMensajeValorIncorrecto(vrNitDVBC_MIN, vrNitDVBC_MAX, vrNitDVBC_INC);
                tbVrNITDVBC.Text = vrNitDVBC.ToString();
            }
        }

        /// <summary>
        /// Evento click del boton para incrementar una unidad al cuadro de Versión de DVB-C.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btVrNITDVBCMas_Click(object sender, EventArgs e)
        {
            if (tbVrNITDVBC.InvokeRequired) this.Invoke(new EventHandler(btVrNITDVBCMas_Click), new object[] { sender, e });
            else
            {
                int n;
                try
                {
                    n = int.Parse(tbVrNITDVBC.Text) + vrNitDVBC_INC;
                }
                catch (FormatException)
                {
                    n = vrNitDVBC_INC;
                }
                if (n <= vrNitDVBC_MAX)
                    tbVrNITDVBC.Text = n.ToString();
                else
                    tbVrNITDVBC.Text = vrNitDVBC_MAX.ToString();
            }
        }

        /// <summary>
        /// Evento click del boton para decrementar una unidad al cuadro de Versión de DVB-C.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btVrNITDVBCMenos_Click(object sender, EventArgs e)
        {
            if (tbVrNITDVBC.InvokeRequired) this.Invoke(new EventHandler(btVrNITDVBCMenos_Click), new object[] { sender, e });
            else
            {
                int n;
                try
                {
                    n = int.Parse(tbVrNITDVBC.Text) - vrNitDVBC_INC;
                }
                catch (FormatException)
                {
                    n = vrNitDVBC_MIN;
                }
                if (n >= vrNitDVBC_MIN)
                    tbVrNITDVBC.Text = n.ToString();
                else
                    tbVrNITDVBC.Text = vrNitDVBC_MIN.ToString();
            }
        }

        /// <summary>
        /// Evento click del botón Mas del cuadro de  Versión de DVB-C. Crea un Thread para sumar unidades.
        /// Conforme el usuario vaya manteniendo la pulsación del ratón, irá aumentando la velocidad de cambio.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btVrNITDVBCMas_MouseDown(object sender, MouseEventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.None) return;
            tSumarVrNitDVBC = new Thread(sumarVrNITDVBCThread);
            tSumarVrNitDVBC.Priority = ThreadPriority.Lowest;
            tSumarVrNitDVBC.Start();
        }

        /// <summary>
        /// Si el usuario suelta el botón del ratón, matamos el Thread de sumarVrNitDVBC.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btVrNITDVBCMas_MouseUp(object sender, MouseEventArgs e)
        {
            if (tSumarVrNitDVBC != null)
                tSumarVrNitDVBC.Abort();
        }

        /// <summary>
        /// Método del thread que envía cada 300 milisegundos el evento de sumar, y últimamente lo envía cada 50 milisegundos.
        /// </summary>
        private void sumarVrNITDVBCThread()
        {
            // Same ramp as sumarIdDVBCThread, for the DVB-C version.
            int intervalo = 300;
            while (true)
            {
                Thread.Sleep(intervalo);

                if (intervalo > 50)
                    intervalo -= 50;

                btVrNITDVBCMas_Click(new object(), new EventArgs());
            }
        }

        /// <summary>
        /// Evento click del botón Menos del cuadro de Versión de DVB-C. Crea un Thread para restar unidades.
        /// Conforme el usuario vaya manteniendo la pulsación del ratón, irá aumentando la velocidad de cambio.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btVrNITDVBCMenos_MouseDown(object sender, MouseEventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.None) return;
            tRestarVrNitDVBC = new Thread(restarVrNITDVBCThread);
            tRestarVrNitDVBC.Priority = ThreadPriority.Lowest;
            tRestarVrNitDVBC.Start();
        }

        /// <summary>
        /// Si el usuario suelta el botón del ratón, matamos el Thread de restarVrNitDVBC.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btVrNITDVBCMenos_MouseUp(object sender, MouseEventArgs e)
        {
            if (tRestarVrNitDVBC != null)
                tRestarVrNitDVBC.Abort();
        }

        /// <summary>
        /// Método del thread que envía cada 300 milisegundos el evento de restar, y últimamente lo envía cada 50 milisegundos.
        /// </summary>
        private void restarVrNITDVBCThread()
        {
            // Same ramp as sumarIdDVBCThread, stepping the DVB-C version down.
            int intervalo = 300;
            while (true)
            {
                Thread.Sleep(intervalo);

                if (intervalo > 50)
                    intervalo -= 50;

                btVrNITDVBCMenos_Click(new object(), new EventArgs());
            }
        }
        #endregion

        /// <summary>
        /// Método que mostrará un cuadro de error cuando el valor que intenta el usuario programa no es correcto.
        /// </summary>
        /// <param name="min">Valor mínimo.</param>
        /// <param name="max">Valor máximo.</param>
        /// <param name="inc">Valor de incremento.</param>
        private void mostrarMensajeValorIncorrecto(int min, int max, int inc)
        {
            MessageBoxHelper.ShowLimits(min, max, inc);
        }

        /// <summary>
        /// Evento que programa los cuadros de texto que hay en el dataGrid de DVB-T.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewDVBT_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses one editing TextBox across cells. Removing the handler before adding
            // it keeps one subscription instead of one more per edit.
            TextBox textBox = e.Control as TextBox;

            if (textBox != null)
            {
                textBox.TextChanged -= textboxdvbt_TextChanged;
                textBox.TextChanged += textboxdvbt_TextChanged;
            }
        }

        /// <summary>
        /// Evento TextChanged de los cuadros de texto que hay en el dataGrid de DVB-T.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textboxdvbt_TextChanged(object sender, EventArgs e)
        {
            // Each keystroke is copied into column 2 of the selected row at once, so
            // cambioRealizado sees the edit before the cell is committed. Column 2 is the only
            // editable text column; columns 0 and 1 are read-only.
            int index = dataGridViewDVBT.SelectedCells[0].RowIndex;
            dataGridViewDVBT.Rows[index].Cells[N_COLUMNA_PROGRAMA].Value = ((TextBox)sender).Text;
            btEnviar.Enabled = cambioRealizado();
        }

        /// <summary>
        /// Evento que programa el cambio de la primera celda del Enter para que no aparezca (no se puede eliminar).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewDVBT_Enter(object sender, EventArgs e)
        {
            // Reads Rows[0], so it needs at least one row; FormTablasNIT_Load removes the page of
            // an empty grid.
            dataGridViewDVBT.CurrentCell = dataGridViewDVBT.Rows[0].Cells[N_COLUMNA_EQUIPO];
        }

        /// <summary>
        /// Evento que programa el cambio de la primera celda del Leave para que no aparezca (no se puede eliminar).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewDVBT_Leave(object sender, EventArgs e)
        {
            // Leaves no row highlighted while focus is elsewhere.
            dataGridViewDVBT.ClearSelection();
        }


        /// <summary>
        /// Evento que programa los cuadros de texto que hay en el dataGrid de DVB-C.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewDVBC_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox textBox = e.Control as TextBox;

            if (textBox != null)
            {
                textBox.TextChanged -= textboxdvbc_TextChanged;
                textBox.TextChanged += textboxdvbc_TextChanged;
            }
        }

        /// <summary>
        /// Evento TextChanged de los cuadros de texto que hay en el dataGrid de DVB-C.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textboxdvbc_TextChanged(object sender, EventArgs e)
        {
            int index = dataGridViewDVBC.SelectedCells[0].RowIndex;
            dataGridViewDVBC.Rows[index].Cells[N_COLUMNA_PROGRAMA].Value = ((TextBox)sender).Text;
            btEnviar.Enabled = cambioRealizado();
        }

        /// <summary>
        /// Evento que programa el cambio de la primera celda del Enter para que no aparezca (no se puede eliminar).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewDVBC_Enter(object sender, EventArgs e)
        {
            dataGridViewDVBC.CurrentCell = dataGridViewDVBC.Rows[0].Cells[N_COLUMNA_EQUIPO];
        }

        /// <summary>
        /// Evento que programa el cambio de la primera celda del Leave para que no aparezca (no se puede eliminar).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewDVBC_Leave(object sender, EventArgs e)
        {
            dataGridViewDVBC.ClearSelection();
        }


        /// <summary>
        /// Evento que chequea si se debe restaurar la TabPage correspondiente
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl1_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            try
            {
                // During Deselecting, SelectedTab is still the page being left, so the check, the
                // send and the restore all act on that page.
                if (tabControl1.SelectedIndex != -1)
                {
                    bool restaurar = false;

                    if (tabControl1.SelectedTab.Text == "DVB-T")
                    {
                        if (chequearCambiosDVBT())
                        {
                            restaurar = true;
                        }
                    }
                    else
                    {
                        if (chequearCambiosDVBC())
                        {
                            restaurar = true;
                        }
                    }

                    if (restaurar)
                    {
                        // OK sends the pending edits through btEnviar_Click and lets the switch
                        // proceed. Cancel puts the page back to its baselines and keeps it
                        // selected.
                        if (MessageBoxHelper.Show("ucEquipo_ParametroModificadoMsg", "ucEquipo_ParametroModificado", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            btEnviar_Click(this, new EventArgs());
                        }
                        else
                        {
                            if (tabControl1.SelectedTab.Text == "DVB-T")
                                restaurarPestañaDVBT();
                            else
                                restaurarPestañaDVBC();
                            e.Cancel = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception is only written to debug output; since e.Cancel is not set on that
                // path, the switch goes ahead.
                Debug.WriteLine("\t\t" + ex.Message);
            }
        }

        /// <summary>
        /// Chequea si se debe restaurar los valores de los controles de DVB-T.
        /// </summary>
        /// <returns>
        /// Si se debe restaurar los valores de los controles.
        /// </returns>
        private bool chequearCambiosDVBT()
        {
            // True means the page has unsent edits: a header field differs from the headend
            // configuration, or some row differs from its baseline.
            bool restaurar = txtIdRedDVBT.Text != FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBT.NitDvbtId.ToString() ||
                txtNombreRedDVBT.Text != FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBT.NitDvbtName ||
                tbVrNITDVBT.Text != FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBT.NitDvbtVersion.ToString();
            if (!restaurar)
            {
                //Vemos si ha habido algún cambio en los módulos
                for (int i = 0; i < dataGridViewDVBT.Rows.Count; i++)
                {
                    if (dvbtcheck[i] != (bool)dataGridViewDVBT.Rows[i].Cells[N_COLUMNA_AÑADIR_NIT].Value || dvbtprogram[i] != (string)dataGridViewDVBT.Rows[i].Cells[N_COLUMNA_PROGRAMA].Value)
                    {
                        restaurar = true;
                        break;
                    }
                }
            }
            return restaurar;
        }

        /// <summary>
        /// Chequea si se debe restaurar los valores de los controles de DVB-C.
        /// </summary>
        /// <returns>
        /// Si se debe restaurar los valores de los controles.
        /// </returns>
        private bool chequearCambiosDVBC()
        {
            bool restaurar = txtIdRedDVBC.Text != FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBC.NitDvbcId.ToString() ||
               txtNombreRedDVBC.Text != FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBC.NitDvbcName ||
               tbVrNITDVBC.Text != FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBC.NitDvbcVersion.ToString();
            if (!restaurar)
            {
                //Vemos si ha habido algún cambio en los módulos
                for (int i = 0; i < dataGridViewDVBC.Rows.Count; i++)
                {
                    if (dvbccheck[i] != (bool)dataGridViewDVBC.Rows[i].Cells[N_COLUMNA_AÑADIR_NIT].Value || dvbcprogram[i] != (string)dataGridViewDVBC.Rows[i].Cells[N_COLUMNA_PROGRAMA].Value)
                    {
                        restaurar = true;
                        break;
                    }
                }
            }
            return restaurar;
        }

        /// <summary>
        /// Restaura a los valores iniciales los controles del TabPage de DVB-T.
        /// </summary>
        private void restaurarPestañaDVBT()
        {
            // The id and version revert to the cached fields, and the name to the headend
            // configuration. Setting them fires TextChanged, which recomputes btEnviar.
            txtIdRedDVBT.Text = idDVBT.ToString();
            txtNombreRedDVBT.Text = FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBT.NitDvbtName;
            tbVrNITDVBT.Text = vrNitDVBT.ToString();
            for (int i = 0; i < dataGridViewDVBT.Rows.Count; i++)
            {
                dataGridViewDVBT.Rows[i].Cells[N_COLUMNA_AÑADIR_NIT].Value = dvbtcheck[i];
                dataGridViewDVBT.Rows[i].Cells[N_COLUMNA_PROGRAMA].Value = dvbtprogram[i];
            }
        }

        /// <summary>
        /// Restaura a los valores iniciales los controles del TabPage de DVB-C.
        /// </summary>
        private void restaurarPestañaDVBC()
        {
            txtIdRedDVBC.Text = idDVBC.ToString();
            txtNombreRedDVBC.Text = FormPrincipal.Headend.ConfiguracionCabecera.TablasNITDVBC.NitDvbcName;
            tbVrNITDVBC.Text = vrNitDVBC.ToString();

            for (int i = 0; i < dataGridViewDVBC.Rows.Count; i++)
            {
                dataGridViewDVBC.Rows[i].Cells[N_COLUMNA_AÑADIR_NIT].Value = dvbccheck[i];
                dataGridViewDVBC.Rows[i].Cells[N_COLUMNA_PROGRAMA].Value = dvbcprogram[i];
            }
        }

        private void dataGridViewDVBT_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // A twin's second row, with null in column 0, gets only its background in column 3, so
            // no checkbox is drawn. e.Handled stops the default painting.
            if (e.RowIndex == -1) return;
            if (e.ColumnIndex == N_COLUMNA_AÑADIR_NIT)
            {
                if (dataGridViewDVBT.Rows[e.RowIndex].Cells[N_COLUMNA_EQUIPO].Value == null)
                {
                    e.PaintBackground(e.CellBounds, true);
                    e.Handled = true;
                }
            }
        }

        private void dataGridViewDVBC_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1) return;
            if (e.ColumnIndex == N_COLUMNA_AÑADIR_NIT)
            {
                if (dataGridViewDVBC.Rows[e.RowIndex].Cells[N_COLUMNA_EQUIPO].Value == null)
                {
                    e.PaintBackground(e.CellBounds, true);
                    e.Handled = true;
                }
            }
        }
        #endregion
    }
}
