/*
 * Holds the main window's setup: its fields, its control declarations, its static notification
 * events and the constructor that builds the window in a fixed order. The constructor creates the
 * designer controls first. It then applies the saved culture, falling back to a language dialog,
 * and checks the saved connection-type menu item. After a modal splash window it loads the status
 * icons, prepares the tooltip and status bar, creates a new `Cabecera`, and wires every
 * `SerialManager` event to a handler. Two computed properties build module lists on demand from
 * `Headend.ListaEquipos` and the module nodes in the tree view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Globalization;
using System.Windows.Forms;
using CabeceraClases;
using CabeceraUserControls;
using QuanoLix;
using System.Media;
using System.Timers;
using System.Management;
using System.Net.NetworkInformation;

namespace VisualizadorCabecera
{
    public partial class FormPrincipal : Form
    {
        #region "Campos y parámetros"

        /// <summary>
        /// Values that the `OpcionDeConexion` setting is compared against in
        /// `InitializeConnectionOption`; each one selects which of the three connection menu items
        /// ends up checked.
        /// </summary>
        private const string LocalUsbConnectionOption = "USB";
        private const string LocalLanConnectionOption = "LAN";
        private const string RemoteConnectionOption = "Remote";
        /// <summary>
        /// These match the Win32 `WM_DEVICECHANGE` message and its `DBT_DEVNODES_CHANGED`
        /// parameter, which Windows sends when the set of attached devices changes.
        /// </summary>
        private const int WM_DEVICECHANGE = 0x219;
        private const int DBT_DEVNODES_CHANGED = 7;

        /// <summary>
        /// Builds a new list on every read, so callers get a snapshot and changing it does not
        /// affect the tree. The first entry is the first MCU found in `Headend.ListaEquipos`, if
        /// there is one. After it come the module nodes in tree order: rack by rack under the root,
        /// then module by module within each rack.
        /// </summary>
        private List<ModuleBase> ModuleList
        {
            get
            {
                List<ModuleBase> list = new List<ModuleBase>();
                // Only the first MCU is taken; the `break` stops the scan, so a second MCU in the
                // list is never added.
                foreach (ModuleBase module in Headend.ListaEquipos)
                {
                    if (module.Cfg.ModuleType == ModuleTypes.MCU)
                    {
                        list.Add(module);
                        break;
                    }
                }
                // Reads the first root node without checking it exists, so the tree must already
                // contain a root. Every child at both levels must be a `ucTreeNode`, because the
                // `foreach` casts each one.
                foreach (CabeceraUserControls.ucTreeNode rackNode in ucTreeView1.Nodes[0].Nodes)
                {
                    foreach (CabeceraUserControls.ucTreeNode moduleNode in rackNode.Nodes)
                    {
                        // Rack children that are not of type `Module` are skipped, so only real
                        // modules reach the list.
                        if (moduleNode.NodeType == TreeNodeTypes.Module)
                        {
                            list.Add(moduleNode.RealModuleBase);
                        }
                    }
                }
                return list;
            }
        }
        /// <summary>
        /// Same walk as `ModuleList`, with the MCU first and then the tree's module nodes in order.
        /// Module nodes whose text colour is exactly `Color.Red` are left out.
        /// </summary>
        private List<ModuleBase> ListaDeEquiposAlcanzables
        {
            get
            {
                List<ModuleBase> list = new List<ModuleBase>();
                foreach (ModuleBase module in Headend.ListaEquipos)
                {
                    if (module.Cfg.ModuleType == ModuleTypes.MCU)
                    {
                        list.Add(module);
                        break;
                    }
                }
                foreach (CabeceraUserControls.ucTreeNode rackNode in ucTreeView1.Nodes[0].Nodes)
                {
                    foreach (CabeceraUserControls.ucTreeNode moduleNode in rackNode.Nodes)
                    {
                        // The colour test compares with `Color.Red` by equality. A node painted
                        // with a different red, such as one built from ARGB values, would still be
                        // included.
                        if ((moduleNode.NodeType == TreeNodeTypes.Module) && (moduleNode.ForeColor != Color.Red))
                        {
                            list.Add(moduleNode.RealModuleBase);
                        }
                    }
                }
                return list;
            }
        }
        /// <summary>
        /// Collections created here start empty and are never null. By contrast, the byte arrays
        /// and the `listaLecturasS21`/`S11` lists below are declared without a value and stay null
        /// until something assigns them.
        /// </summary>
        private List<int> numerosBastidor = new List<int>();
        private List<int> numerosEquipo = new List<int>();
        private Address lastReadAddress = null;
        private bool modStatusIsPendingToReceive = false;
        private string pathFicheroParaGuardar = string.Empty;
        private bool guardandoInstalacionCompleta = false;
        /// <summary>
        /// Starts holding a concrete module type rather than an empty marker. Code reading it
        /// before any copy has happened gets this type.
        /// </summary>
        private ModuleTypes copiedModuleType = ModuleTypes.ECC_16C1_990_020_00G;
        /// <summary>
        /// Remain null until assigned. Code that reads them has to handle the case where nothing
        /// has been copied or received yet.
        /// </summary>
        byte[] equipoCopiadoBytes;
        byte[] instalacionCopiadaBytes;
        byte[] configuracionCabeceraBytes;
        private string hardwareEquipoCopiado = "";
        private bool copiandoInstalacion = false;
        private List<string> pegarInstalacionListaProgramaciones = new List<string>();
        private List<byte[]> pegarInstalacionListaProgramacionesBytes = new List<byte[]>();
        private List<int> pegarInstalacionListaBastidores = new List<int>();
        private List<int> pegarInstalacionListaEquipos = new List<int>();
        private string pathFicheroParaGenerarInforme = string.Empty;
        private bool generandoInforme = false;
        private Address lastAddressToBeProgrammed = null;
        private Address lastProgrammedAddress;
        private ModuleTypes tipoEquipoUltimaProgramacion;
        private string programacion;
        private List<Address> programmedModules = new List<Address>();
        private List<string> listaEquiposParaProgramar = new List<string>();
        private Address lastMemorization = null;
        private bool cambioEnListaDeCanales = false;
        private Address lastRecoveredModule = null;
        private bool workingWithoutConnection = false;
        private bool hayLecturas21 = false;
        private bool hayLecturas11 = false;
        private int numeroLecturasS21Realizadas = 0;
        /// <summary>
        /// These four lists are not initialized, unlike the other lists in this class. They must be
        /// created before any `Add`, or a `NullReferenceException` follows.
        /// </summary>
        private List<byte> listaLecturasS21Bastidores;
        private List<byte> listaLecturasS21Posiciones;
        private int numeroLecturasS11Realizadas = 0;
        private List<byte> listaLecturasS11Bastidores;
        private List<byte> listaLecturasS11Posiciones;
        private string ultimaVersionFW = string.Empty;
        private bool updatingUcf = false;
        private byte lastFwType = 0;
        private string lastInformationKey = string.Empty;
        private bool desconexionManual = false;
        private bool isHeadendProgrammed = false;
        private bool tablaNitGenerada = false;
        private bool actualizarDatos = false;
        private bool pendienteEsperaParaDesconectar = false;
        private bool pendienteDesconectar = false;
        private bool pendienteRefrescar = false;
        private bool pendienteMemorizarInstalacion = false;
        private bool pendienteRestaurarInstalacion = false;
        private bool pendienteMemorizarEquipo = false;
        private bool pendienteRestaurarEquipo = false;
        private bool pendienteRefrescarEquipo = false;
        private bool pendienteEsperaPregunta = false;
        private bool pendienteLecturaPostMemorizacion = false;
        private bool actualizarStandard = false;
        private CabeceraUserControls.ucTreeNode nodoASeleccionar = null;
        private CabeceraUserControls.ucTreeNode nodoContextMenu = null;
        private Address lastProcessAddress = null;
        private int lastProcess = -1;
        private bool doClose = false;
        /// <summary>
        /// A `System.Timers.Timer`, unlike the two `System.Windows.Forms.Timer` controls below. By
        /// default its `Elapsed` event runs on a thread-pool thread, so a handler that touches
        /// controls must marshal back to the UI thread. It stays null until created.
        /// </summary>
        private System.Timers.Timer doCloseTimer = null;
        private int elapsedSeconds;
        private uint previousExecutionState;
        private FormDatosInstalacion installationDataWindow;
        private FormCanalesSalida outputChannelsWindow;
        private FormNivelesSalidaEqOL eqOlOutLevelWindow;
        private FormTablasNIT nitTablesWindow;
        private FormActualizacionFirmware formActualizacionFirmware;
        private FormAlarmas formAlarmas;
        private FormMonitorización formMonitorizacion;
        private FormLogs formLogs;
        private FormAsignacionAutomaticaCanalesSalida outputChannelsAutomaticAssignmentWindow;
        private FormLecturaParametrosTodosLosEquipos formLecturaParametrosTodosLosEquipos;
        private FormProgramacionInstalacion programmingInstallationWindow;
        private FormMemorizarRecuperarInstalacion formMemorizarRecuperarInstalacion;
        private FormAcercaDe formAcercaDe;
        private FormIdiomas formIdiomas;
        private FormEnvioDatos dataSendingWindow;
        private FormAvisoConmutador formAvisoConmutador;
        private FormUpdateUCF updateUcfWindow;
        /// <summary>
        /// Both queues start empty and are first-in first-out. Commands and values enqueued
        /// together only come out in step if every enqueue and dequeue touches both queues.
        /// </summary>
        private Queue<SerialManager.AtCommands> comandosPendientes = new Queue<SerialManager.AtCommands>();
        private Queue<String> valoresComandosPendientes = new Queue<string>();
        private FormEsperaReseteo formEsperaReseteo;
        private FormConectar formConectar;
        private FormConfiguracionRemota formConfiguracionRemota;
        private FormEstablecerIpLocal formEstablecerIpLocal;
        private FormSeleccionarPuertoCom formSeleccionarPuertoCom;
        private System.Windows.Forms.ToolTip toolTip;

        /// <summary>
        /// Loaded once in the constructor from embedded resources and kept for the life of the
        /// form.
        /// </summary>
        private System.Drawing.Image imgConectado;
        private System.Drawing.Image imgDesconectado;
        private System.Drawing.Image imgConectando;

        // Delegados y manejadores de eventos

        public static event Action ActualizarParametrosGlobalesEvent;

        /// <summary>
        /// These events are static, so they belong to the class rather than to one window. A
        /// subscriber that never unsubscribes stays referenced by the delegate. When nothing is
        /// subscribed, the event field is null, so raising code must check for null first.
        /// </summary>
        public static event Action ProgramacionDatosInstalacionChangedEvent;
        public static event Action ProgramacionChannelCheckChangedEvent;
        public static event Action ProgramacionCanalSalidaChangedEvent;

        public static event Action FirmwareUpdateChangedEvent;
        public static event Action FirmwareUpdateErrorEvent;
        public static event Action CancelarFirmwareUpdateEvent;
        public static event FirmwareUpdateModuleChangedDelegate FirmwareUpdateModuleChangedEvent;
        public static event FirmwareUpdateModuleChangedDelegate FirmwareUpdateModuleErrorEvent;

        public static event Action ProgramacionTablasNITCabeceraChangedEvent;
        public static event Action ProgramacionGlobalNITChangedEvent;

        public static event Action ProgramacionNivelesSalidaEqOLCabeceraChangedEvent;
        public static event Action ProgramacionNivelesSalidaEqOLChangedEvent;

        public static event Action RefrescoMonitorizacionCabeceraChangedEvent;

        public static event Action<string> RecibirLogsChangedEvent;
        public static event Action BorrarLogsChangedEvent;

        public static event Action<string> RecibirAlarmasChangedEvent;
        public static event Action BorrarAlarmasChangedEvent;

        public static event Action ActualizarUIStatusEvent;

        public static event Action LecturaInstalacionChangedEvent;
        public static event Action LecturaInstalacionErrorEvent;
        public static event Action ProgramacionInstalacionChangedEvent;
        public static event Action ProgramacionInstalacionErrorEvent;
        public static event Action MemorizacionRecuperacionInstalacionFinEvent;

        /// <summary>
        /// The null check short-circuits, so asking before the window has ever been created returns
        /// false instead of throwing. A window that exists but is hidden also returns false.
        /// </summary>
        public bool IsDataSendingWindowActive
        {
            get { return dataSendingWindow != null && dataSendingWindow.Visible; }
        }
        public bool IsInstallationDataWindowActive
        {
            get { return installationDataWindow != null && installationDataWindow.Visible; }
        }
        public bool IsOutputChannelsWindowActive
        {
            get { return outputChannelsWindow != null && outputChannelsWindow.Visible; }
        }
        public bool IsOutputChannelsAutomaticAssignmentWindowActive
        {
            get { return outputChannelsAutomaticAssignmentWindow != null && outputChannelsAutomaticAssignmentWindow.Visible; }
        }
        public bool IsNitTablesWindowActive
        {
            get { return nitTablesWindow != null && nitTablesWindow.Visible; }
        }
        public bool IsEqOlOutLevelWindowActive
        {
            get { return eqOlOutLevelWindow != null && eqOlOutLevelWindow.Visible; }
        }
        public bool IsProgrammingInstallationWindowActive
        {
            get { return programmingInstallationWindow != null && programmingInstallationWindow.Visible; }
        }

        #endregion

        #region "Controles"

        /// <summary>
        /// Designer-managed container and controls; they are null until `InitializeComponent`
        /// assigns them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem archivoToolStripMenuItem;
        private ToolStripMenuItem abrirInstalaciónToolStripMenuItem;
        private ToolStripMenuItem guardarInstalaciónBásicaToolStripMenuItem;
        private ToolStripMenuItem guardarInstalaciónCompletaToolStripMenuItem;
        private ToolStripMenuItem informeDeLaInstalaciónToolStripMenuItem;
        private ToolStripMenuItem imprimirInstalaciónToolStripMenuItem;
        private ToolStripMenuItem salirToolStripMenuItem;
        private ToolStripMenuItem configuraciónToolStripMenuItem;
        private ToolStripMenuItem comunicacionesToolStripMenuItem;
        private ToolStripMenuItem idiomaToolStripMenuItem;
        private ToolStripMenuItem instalaciónToolStripMenuItem;
        private ToolStripMenuItem ayudaToolStripMenuItem;
        private ToolStripMenuItem datosDeLaInstalaciónToolStripMenuItem;
        private ToolStripMenuItem canalesDeSalidaToolStripMenuItem;
        private ToolStripMenuItem nivelDeSalidaEqOLToolStripMenuItem;
        private ToolStripMenuItem tablasNITToolStripMenuItem;
        private ToolStripMenuItem actualizaciónDelFirmwareToolStripMenuItem;
        private ToolStripMenuItem monitorizarToolStripMenuItem;
        private ToolStripMenuItem ayudaToolStripMenuItem1;
        private ToolStripMenuItem acercaDeToolStripMenuItem;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabelDate;
        private ToolStripStatusLabel toolStripStatusLabelTime;
        /// <summary>
        /// A Windows Forms timer, so its `Tick` runs on the UI thread and can update the status
        /// labels directly.
        /// </summary>
        private System.Windows.Forms.Timer Timer_lbStatusStripTime;
        private CabeceraUserControls.ucEquipo ucEquipo1;
        private CabeceraUserControls.ucTreeView ucTreeView1;
        private CabeceraUserControls.ucPanel ucPanel1;
        private ToolStripProgressBar toolStripProgressBar1;
        private ToolStripStatusLabel toolStripStatusLabelMensaje;
        private ToolStripMenuItem guardarTramasToolStripMenuItem;
        private ToolStripSeparator installationMenuSeparator1;
        private ToolStripMenuItem monitorizaciónToolStripMenuItem;
        private ToolStripMenuItem alarmasToolStripMenuItem;
        private ToolStripMenuItem logsToolStripMenuItem;
        private ToolStripMenuItem ediciónToolStripMenuItem;
        private ToolStripMenuItem copiarModuloToolStripMenuItem;
        private ToolStripMenuItem pegarModuloToolStripMenuItem;
        private ToolStripSeparator fileMenuSeparator1;
        private ToolStripSeparator fileMenuSeparator2;
        private ToolStripSeparator editMenuSeparator2;
        private ToolStripMenuItem copiarInstalaciónToolStripMenuItem;
        private ToolStripMenuItem pegarInstalaciónToolStripMenuItem;
        private ToolStripSeparator fileMenuSeparator3;
        private System.Windows.Forms.Timer secondCounterTimer;
        private TextBox tbInfo;
        private ToolStripSeparator installationMenuSeparator2;
        private ToolStripMenuItem memorizarInstalaciónToolStripMenuItem;
        private ToolStripMenuItem recuperarDatosInicialesToolStripMenuItem;
        private ToolStripMenuItem cerrarInstalaciónToolStripMenuItem;
        private ToolStripSeparator editMenuSeparator1;
        private ToolStripMenuItem importarMóduloToolStripMenuItem;
        private PictureBox pbLogo8000series;
        private PictureBox pbLogoGalvaro;
        private PictureBox pbFondo;
        private ToolStripMenuItem guardarMóduloToolStripMenuItem;
        private ToolStrip toolStrip2;
        private ToolStripLabel tslbEstadoConexion;
        private ToolStripSeparator toolbarSeparator1;
        private ToolStripButton tsbtConectar;
        private ToolStripButton tsbtDesconectar;
        private ToolStripButton tsbtRefrescar;
        private ToolStripSeparator toolbarSeparator2;
        private ToolStripButton tsbtMemorizarInstalacion;
        private ToolStripButton tsbtRestaurarInstalacion;
        private ToolStripMenuItem abrirManualToolStripMenuItem;
        private ToolStripMenuItem chequearLCNsToolStripMenuItem;
        private ToolStripSeparator configurationMenuSeparator1;
        private ToolStripSeparator configurationMenuSeparator2;
        private ToolStripMenuItem importarInstalaciónToolStripMenuItem;
        private ContextMenuStrip contextMenuStripEquipo;
        private ToolStripMenuItem copiarMóduloContextToolStripMenuItem;
        private ToolStripMenuItem pegarMóduloContextToolStripMenuItem;
        private ToolStripMenuItem importarMóduloContextToolStripMenuItem;
        private ToolStripSeparator moduleContextMenuSeparator;
        private ToolStripMenuItem guardarMóduloToolStripMenuItem1;
        private ContextMenuStrip contextMenuStripInstalacion;
        private ToolStripMenuItem guardarInstalaciónBásicaToolStripMenuItem1;
        private ToolStripMenuItem guardarInstalaciónCompletaToolStripMenuItem1;
        private ToolStripSeparator intallationContextMenuSeparator;
        private ToolStripMenuItem importarInstalaciónToolStripMenuItem1;
        private ToolStripMenuItem asignacionAutomaticaDeCanalesDeSalidaToolStripMenuItem;
        private ToolStripMenuItem chequearSIDToolStripMenuItem;
        private ToolStripLabel tslbEspacio;
        private ToolStripLabel tslbEquipo;
        private ToolStripMenuItem conexiónMCULPUToolStripMenuItem;
        private ToolStripMenuItem localUSBToolStripMenuItem;
        private ToolStripMenuItem remotaToolStripMenuItem;
        private ToolStripMenuItem localLANToolStripMenuItem;
        private ToolStripMenuItem usuarioToolStripMenuItem;
        private ToolStripMenuItem cerrarSesiónToolStripMenuItem;
        private ToolStripMenuItem configuraciónRemotaToolStripMenuItem;
        private ToolStripMenuItem establecerIPLocalToolStripMenuItem;
        private ToolStripMenuItem generarInformeToolStripMenuItem;

        #endregion

        #region "Constructor"

        /// <summary>
        /// The order of steps matters. `InitializeComponent` must run first because every later
        /// step reads or writes designer controls. The culture step comes before the status bar,
        /// which looks up its welcome text using `Application.CurrentCulture`.
        /// </summary>
        public FormPrincipal()
        {
            InitializeComponent();

            // Culture
            InitializeCulture();

            // Opción de conexión
            InitializeConnectionOption();

            // Muestra la ventana de carga del Galvaro 8000 Series
            FormInicio formInicio = new FormInicio();
            // `ShowDialog` blocks the constructor until the splash window closes. A form shown
            // modally is not disposed when it closes, hence the explicit `Dispose`.
            formInicio.ShowDialog();
            formInicio.Dispose();

            // If a resource name does not match an embedded resource, `GetManifestResourceStream`
            // returns null. The `Bitmap` constructor then throws and form construction fails.
            imgConectado = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().
                                      GetManifestResourceStream("VisualizadorCabecera.Resources.conectado.png"));
            imgDesconectado = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().
                                         GetManifestResourceStream("VisualizadorCabecera.Resources.desconectado.png"));
            imgConectando = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().
                                       GetManifestResourceStream("VisualizadorCabecera.Resources.conectando.png"));

            // Inicializa el ToolTip
            InitializeToolTip();

            // Inicializa la Barra de Estado
            InitializeStatusBar();

            // Inicializa la cabecera
            Headend = new CabeceraClases.Cabecera();

            // Inicializa la capa de comunicaciones
            InitializeSerialManager();

            // Inicializa el idioma
            InitializeLanguage();

            // Inicializa los menús
            DisplayMenus();

            // Oculta el separador y el menú de guardar tramas
            configurationMenuSeparator2.Visible = false;
            // Hidden unconditionally at startup, whatever the designer set. Anything that needs
            // these items visible must turn them on again later.
            guardarTramasToolStripMenuItem.Visible = false;

            // Oculta la etiqueta de mensajes
            toolStripStatusLabelMensaje.Visible = false;

            // Ocultar el menú para consultar los logs
            logsToolStripMenuItem.Visible = false;
        }

        #endregion

        #region "Inicialización de la aplicación"

        /// <summary>
        /// Applies the saved UI culture to the application and to the `VisualizadorCabecera` and
        /// `AlarmString` resource classes. Any failure falls through to the language dialog: an
        /// empty setting, or a name `CultureInfo` rejects. On that path this method itself sets no
        /// culture.
        /// </summary>
        private void InitializeCulture()
        {
            try
            {
                // For example, a setting of "es-ES" becomes a `CultureInfo` for Spanish (Spain).
                // An unrecognized name makes the `CultureInfo` constructor throw, which lands in
                // the same `catch` as an empty setting.
                string cultureConfigured = global::VisualizadorCabecera.Properties.Settings.Default.IdiomaSeleccionado;
                // Throwing here reuses the `catch` block, so a missing setting and an invalid one
                // both take the language dialog path.
                if (String.IsNullOrEmpty(cultureConfigured))
                    throw new Exception();

                // Asignar el idioma de la aplicación y mostrar los textos
                System.Windows.Forms.Application.CurrentCulture = new System.Globalization.CultureInfo(cultureConfigured);
                // The resource classes get the same culture so their lookups return text in the
                // chosen language.
                VisualizadorCabecera.Culture = System.Windows.Forms.Application.CurrentCulture;
                AlarmString.Culture = System.Windows.Forms.Application.CurrentCulture;
            }
            catch (Exception)
            {
                // Abrir la ventana de selección de idioma
                formIdiomas = new FormIdiomas();
                // The main window is not on screen yet during construction. `TopMost` and
                // `ShowInTaskbar` keep the dialog visible and reachable until the user closes it;
                // both are reset afterwards.
                formIdiomas.TopMost = true;
                formIdiomas.ShowInTaskbar = true;
                // Modal with this form as owner; the constructor waits here until the user closes
                // the dialog.
                formIdiomas.ShowDialog(this);
                formIdiomas.TopMost = false;
                formIdiomas.ShowInTaskbar = false;
                formIdiomas.Dispose();
            }
        }

        /// <summary>
        /// Each branch leaves exactly one of the three connection menu items checked. For example,
        /// a saved "LAN" checks `localLANToolStripMenuItem` and clears the other two.
        /// </summary>
        private void InitializeConnectionOption()
        {
            // A string `switch` sends a null or unrecognized setting to the `default` branch.
            switch (global::VisualizadorCabecera.Properties.Settings.Default.OpcionDeConexion)
            {
                case LocalUsbConnectionOption:
                    localUSBToolStripMenuItem.Checked = true;
                    localLANToolStripMenuItem.Checked = false;
                    remotaToolStripMenuItem.Checked = false;
                    break;
                case LocalLanConnectionOption:
                    localUSBToolStripMenuItem.Checked = false;
                    localLANToolStripMenuItem.Checked = true;
                    remotaToolStripMenuItem.Checked = false;
                    break;
                case RemoteConnectionOption:
                    localUSBToolStripMenuItem.Checked = false;
                    localLANToolStripMenuItem.Checked = false;
                    remotaToolStripMenuItem.Checked = true;
                    break;
                // Unknown values fall back to USB.
                // `EstablecerOpcionDeConexion(LocalUsbConnectionOption)` is also called, unlike
                // the three matching branches.
                default:
                    localUSBToolStripMenuItem.Checked = true;
                    localLANToolStripMenuItem.Checked = false;
                    remotaToolStripMenuItem.Checked = false;
                    EstablecerOpcionDeConexion(LocalUsbConnectionOption);
                    break;
            }
        }

        /// <summary>
        /// Delays are in milliseconds: a tip appears 500 ms after hovering, stays for 5000 ms, and
        /// moving to another control waits 500 ms. `ShowAlways` lets tips show even while the form
        /// is not the active window.
        /// </summary>
        private void InitializeToolTip()
        {
            toolTip = new System.Windows.Forms.ToolTip();
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 500;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;
        }

        /// <summary>
        /// Date and time are taken once, at construction. Later updates depend on the status-strip
        /// timer.
        /// </summary>
        private void InitializeStatusBar()
        {
            toolStripStatusLabelDate.Text = System.DateTime.Now.ToShortDateString();
            toolStripStatusLabelTime.Text = System.DateTime.Now.ToShortTimeString();
            System.Globalization.CultureInfo culture = System.Windows.Forms.Application.CurrentCulture;
            // Resources come from the embedded "VisualizadorCabecera.VisualizadorCabecera" set,
            // looked up in the culture chosen earlier. If the key is missing, `GetString` returns
            // null and the label is left without text.
            System.Resources.ResourceManager resource = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetExecutingAssembly());
            toolStripStatusLabelMensaje.Text = resource.GetString("General_Bienvenido", culture);
        }

        /// <summary>
        /// Creates the communications layer and attaches one handler per event. Each `+=` adds a
        /// handler, so running this method twice on the same `SerialManager` would make every
        /// handler fire twice per event.
        /// </summary>
        private void InitializeSerialManager()
        {
            // Timeout de las comunicaciones serie
            SerialManager = new SerialManager(GetTimeoutConfiguration());

            // Callbacks
            SerialManager.ConnectionStatusChanged += SerialManagerConnectionStatusChanged;
            // Every handler is attached here, before the constructor returns, so it is in place by
            // the time the user can start a connection from the window.
            SerialManager.ModuleParametersReceived += SerialManagerModuleParametersReceived;
            SerialManager.LogsReceived += SerialManagerLogsReceived;
            SerialManager.LogsErased += SerialManagerLogsErased;
            SerialManager.AlarmsReceived += SerialManagerAlarmsReceived;
            SerialManager.AlarmsErased += SerialManagerAlarmsErased;
            SerialManager.ModuleMemorizeFinished += SerialManagerModuleMemorizeFinished;
            SerialManager.PresentationReceived += SerialManagerPresentationReceived;
            SerialManager.ModuleParametersProgrammingResponseReceived += SerialManagerModuleParametersProgrammingResponseReceived;
            SerialManager.RefreshFinished += SerialManagerRefreshFinished;
            SerialManager.ModuleRecoveryFinished += SerialManagerModuleRecoveryFinished;
            SerialManager.HeadendConfigurationReceived += SerialManagerHeadendConfigurationReceived;
            SerialManager.HeadendConfigurationProgrammingResponseReceived += SerialManagerHeadendConfigurationProgrammingResponseReceived;
            SerialManager.HeadendConfigurationMemorizeFinished += SerialManagerHeadendConfigurationMemorizeFinished;
            SerialManager.HeadendConfigurationRecoveryFinished += SerialManagerHeadendConfigurationRecoveryFinished;
            SerialManager.FwUpdateFinished += SerialManagerFwUpdateFinished;
            SerialManager.FwUpdateModuleStatusChanged += SerialManagerFwUpdateModuleStatusChanged;
            SerialManager.FwUpdateModuleErrorOcurred += SerialManagerFwUpdateModuleErrorOcurred;
            SerialManager.FwUpdateCanceled += SerialManagerFwUpdateCanceled;
            SerialManager.FwUpdateInformationUpdated += SerialManagerFwUpdateInformationUpdated;
            SerialManager.FwUpdateProgressValuesUpdated += SerialManagerFwUpdateProgressValuesUpdated;
            SerialManager.HiddenInformationUpdated += SerialManagerHiddenInformationUpdated;
            SerialManager.InformationUpdated += SerialManagerInformationUpdated;
            SerialManager.ProgressValuesUpdated += SerialManagerProgressValuesUpdated;
            SerialManager.PreviewModuleParametersProgramming += SerialManagerPreviewModuleParametersProgramming;
            SerialManager.TimeoutElapsed += SerialManagerTimeoutElapsed;
            SerialManager.McuErrorOcurred += SerialManagerMcuErrorOcurred;
            SerialManager.GlobalNitTableBuilt += SerialManagerGlobalNitTableBuilt;
            SerialManager.AnalogueStandardCheckingFinished += SerialManagerAnalogueStandardCheckingFinished;
            SerialManager.ModuleResetFinished += SerialManagerModuleResetFinished;
            SerialManager.ResetMcuCommandSent += SerialManagerResetMcuCommandSent;
            SerialManager.AskIfMcuIsConnected += SerialManagerAskIfMcuIsConnected;
            SerialManager.UserNameAcceptedByCloud += SerialManagerUserNameAcceptedByCloud;
            SerialManager.ImeiAcceptedByCloud += SerialManagerImeiAcceptedByCloud;
            SerialManager.CantConnectToCloud += SerialManagerCantConnectToCloud;
            SerialManager.RemoteConnectionProblemOcurred += SerialManagerRemoteConnectionProblemOcurred;

            // SerialManager AT
            SerialManager.GetImeiReceived += SerialManagerGetImeiReceived;
            // Handlers for replies to AT queries (Get*) and AT settings (Set*) covering WAN, DNS,
            // LAN and COM5 parameters. Each one is wired individually, so adding a new AT reply
            // needs its own subscription here.
            SerialManager.GetWanApnReceived += SerialManagerGetWanApnReceived;
            SerialManager.GetWanUsernameReceived += SerialManagerGetWanUsernameReceived;
            SerialManager.GetWanPasswordReceived += SerialManagerGetWanPasswordReceived;
            SerialManager.GetWanSimPinReceived += SerialManagerGetWanSimPinReceived;
            SerialManager.GetDnsPeriodReceived += SerialManagerGetDnsPeriodReceived;
            SerialManager.GetLanBasicIpReceived += SerialManagerGetLanBasicIpReceived;
            SerialManager.GetLanBasicMaskReceived += SerialManagerGetLanBasicMaskReceived;
            SerialManager.GetLanBasicGatewayReceived += SerialManagerGetLanBasicGatewayReceived;
            SerialManager.GetCom5TcpClientIdStringReceived += SerialManagerGetCom5TcpClientIdStringReceived;
            SerialManager.SetWanApnReceived += SerialManagerSetWanApnReceived;
            SerialManager.SetWanUsernameReceived += SerialManagerSetWanUsernameReceived;
            SerialManager.SetWanPasswordReceived += SerialManagerSetWanPasswordReceived;
            SerialManager.SetWanSimPinReceived += SerialManagerSetWanSimPinReceived;
            SerialManager.SetDnsIdReceived += SerialManagerSetDnsIdReceived;
            SerialManager.SetDnsPeriodReceived += SerialManagerSetDnsPeriodReceived;
            SerialManager.SetLanBasicIpReceived += SerialManagerSetLanBasicIpReceived;
            SerialManager.SetLanBasicMaskReceived += SerialManagerSetLanBasicMaskReceived;
            SerialManager.SetLanBasicGatewayReceived += SerialManagerSetLanBasicGatewayReceived;
            SerialManager.SetCom5TcpClientIdStringReceived += SerialManagerSetCom5TcpClientIdStringReceived;
            SerialManager.SetTitanlinkKeyIdReceived += SerialManagerSetTitanlinkKeyIdReceived;
        }
        #endregion
    }
}
