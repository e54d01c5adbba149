/*
 * Shows one module of a headend rack as a set of tabs, each holding the editor control for one
 * configuration section, with the set chosen by the module type. AddTabs clears the tab control
 * and, in a switch on moduleType, adds pages built by the GetSxx…Tab factory methods. Each factory
 * creates a section control, subscribes this class's handlers to its events, copies in the current
 * offline flag and titles the page through GetTabHeaderName. The typed private properties find
 * those section controls again by searching the tabs, and InitializeLanguage re-reads localized
 * tooltips and tab headers. moduleType, moduleList and EquipoVirtual must be set before AddTabs,
 * because the RF output factory reads all three.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using QuanoLix;
using QuanoLix.Sections;
using CabeceraClases;

namespace CabeceraUserControls
{
    public partial class ucEquipo : UserControl
    {
        /// <summary>
        /// Host-supplied callback that returns the serial communications state; it stays null until
        /// assigned.
        /// </summary>
        public Func<SerialManager.OpcionesEstadoComunicaciones> GetCommunicationsStatus;
        /// <summary>
        /// The device model behind the tabs. It is read when building the RF output tab and when
        /// localizing the alarm label; its private setter means only this class can replace it.
        /// </summary>
        public EquipoVirtual EquipoVirtual { get; private set; }
        public S01ComStat ComStat { get; set; }

        /// <summary>
        /// Fixed size given to every tab page the factory methods create.
        /// </summary>
        private readonly Size tabControlSize = new Size(414, 259);
        private ToolTip toolTip;

        /// <summary>
        /// Selects the tab set in AddTabs and is passed to the constructors of most section
        /// controls and to the status tab's UCF check.
        /// </summary>
        private ModuleTypes moduleType;
        /// <summary>
        /// Handed to the RF output control as its Modules list when that tab is built.
        /// </summary>
        private List<ModuleBase> moduleList;

        private System.ComponentModel.IContainer components = null;
        private TabPage tabPage2;
        private TabPage tabPage1;
        private TabControl tabControl;
        private Button programButton;
        private Button memorizeButton;
        private Button recoverButton;
        private Label moduleNameLabel;
        private Button cancelButton;
        private GroupBox modStatusGroupBox;
        private Label stringAlarmLabel;
        private PictureBox ledPictureBox;
        private Button refreshButton;
        private Label noDataLabel;

        /// <summary>
        /// Backing value for StandardCheck; GetS10StandardTab copies it into each new Standard
        /// control.
        /// </summary>
        bool standardCheck = false;

        public bool StandardCheck
        {
            get { return standardCheck; }
            // StandardControl is null when the current module has no Standard tab, so the value is
            // only stored and reaches the control when GetS10StandardTab later builds one.
            set { standardCheck = value; if (StandardControl != null) StandardControl.StandardCheck = value; }
        }
        public bool CheckLcns { get; set; } = false;
        public bool CheckIdEdits { get; set; } = false;
        public bool IsProgrammed { get; set; }

        /// <summary>
        /// Copied into the RF output control at the moment GetS11RfOutputTab creates it.
        /// </summary>
        bool channelCheck;
        public bool CancelButtonIsFocused { get { return cancelButton.Focused; } }

        bool workingWithoutConnection;

        public bool WorkingWithoutConnection
        {
            get { return workingWithoutConnection; }
            // Hides the five action buttons while offline and shows them again when false. Tabs
            // that already exist keep the flag they got when created; only tabs built afterwards
            // receive the new value.
            set
            {
                workingWithoutConnection = value;
                programButton.Visible = !value;
                memorizeButton.Visible = !value;
                recoverButton.Visible = !value;
                cancelButton.Visible = !value;
                refreshButton.Visible = !value;
            }
        }

        /// <summary>
        /// Each accessor asks GetControlFromTabs for a control of one exact type, and the 'as' cast
        /// yields null when nothing of that type is found, so every use must check for null, as the
        /// StandardCheck setter does.
        /// </summary>
        private ucExtended ExtendedControl { get { return GetControlFromTabs(typeof(ucExtended)) as ucExtended; } }
        private ucStatus UiStatusControl { get { return GetControlFromTabs(typeof(ucStatus)) as ucStatus; } }
        private ucStandard StandardControl { get { return GetControlFromTabs(typeof(ucStandard)) as ucStandard; } }
        private ucRFOutput RfOutputControl { get { return GetControlFromTabs(typeof(ucRFOutput)) as ucRFOutput; } }
        private ucVIDEO_AUDIO VideoAudioControl { get { return GetControlFromTabs(typeof(ucVIDEO_AUDIO)) as ucVIDEO_AUDIO; } }
        private ucPidFiltering PidFilteringControl { get { return GetControlFromTabs(typeof(ucPidFiltering)) as ucPidFiltering; } }
        private ucDVB_C_OUTPUT DvbcOutputControl { get { return GetControlFromTabs(typeof(ucDVB_C_OUTPUT)) as ucDVB_C_OUTPUT; } }
        private ucDVB_T_OUTPUT DvbtOutputControl { get { return GetControlFromTabs(typeof(ucDVB_T_OUTPUT)) as ucDVB_T_OUTPUT; } }
        private ucRF_INPUT RfInputControl { get { return GetControlFromTabs(typeof(ucRF_INPUT)) as ucRF_INPUT; } }
        private ucDVB_T_INPUT DvbtInputControl { get { return GetControlFromTabs(typeof(ucDVB_T_INPUT)) as ucDVB_T_INPUT; } }
        private ucSATInput SatInputControl { get { return GetControlFromTabs(typeof(ucSATInput)) as ucSATInput; } }
        private ucService ServiceControl { get { return GetControlFromTabs(typeof(ucService)) as ucService; } }
        private ucOUTPUT_SERVICES OutputServicesSingleControl { get { return GetControlFromTabs(typeof(ucOUTPUT_SERVICES)) as ucOUTPUT_SERVICES; } }
        private ucOutputServices OutputServicesTwinControl { get { return GetControlFromTabs(typeof(ucOutputServices)) as ucOutputServices; } }
        private ucPSIEdit PsiEditControl { get { return GetControlFromTabs(typeof(ucPSIEdit)) as ucPSIEdit; } }
        private ucAmplifier AmplifierControl { get { return GetControlFromTabs(typeof(ucAmplifier)) as ucAmplifier; } }
        private ucCAM CamControl { get { return GetControlFromTabs(typeof(ucCAM)) as ucCAM; } }
        private ucFransatMux FransatMuxControl { get { return GetControlFromTabs(typeof(ucFransatMux)) as ucFransatMux; } }
        private ucLNB LnbControl { get { return GetControlFromTabs(typeof(ucLNB)) as ucLNB; } }
        private ucLan LanControl { get { return GetControlFromTabs(typeof(ucLan)) as ucLan; } }

        /// <summary>
        /// Events offered to the host; ProgramModuleCommanded carries the device model together
        /// with a byte array.
        /// </summary>
        public event Action<EquipoVirtual, byte[]> ProgramModuleCommanded;
        public event Action RefreshModuleCommanded;
        public event Action<EquipoVirtual> MemorizeModuleCommanded;
        public event Action<EquipoVirtual> RecoverModuleCommanded;
        public event Action<bool> IsMonitoringModuleChanged;
        public event Action ResetModuleCommanded;
        public event Action UpdateUcfCommanded;
        public event Utils.ProgramCommandedDelegate InitFpgaCommanded;
        public event Utils.ProgramCommandedDelegate InitCiCommanded;
        public event Utils.ProgramCommandedDelegate InitTunerCommanded;
        public event Utils.ProgramCommandedDelegate ResetDeviceCommanded;
        /// <summary>
        /// These are Func events returning bool; if several handlers subscribe, invoking the event
        /// returns only the last handler's result.
        /// </summary>
        public event Func<ModuleTypes, byte[], bool> CheckLcndCommanded;
        public event Func<ModuleTypes, byte[], bool> CheckSidsCommanded;
        public event Action<S21OutputServices> FirstLcnCheckingCommanded;

        /// <summary>
        /// Designer controls must exist before the tooltip is attached to the buttons. Delays are
        /// in milliseconds: a tip appears after 500 ms and disappears after 5000 ms.
        /// </summary>
        public ucEquipo()
        {
            InitializeComponent();
            toolTip = new ToolTip();
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 500;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;

            InitializeLanguage();
        }

        /// <summary>
        /// Can be called again after Application.CurrentCulture changes: it reassigns all five
        /// button tooltips, retitles every tab and asks each section control to relocalize itself.
        /// </summary>
        public void InitializeLanguage()
        {
            try
            {
                System.Globalization.CultureInfo objCultureInfo = System.Windows.Forms.Application.CurrentCulture;
                // Looks up strings in the entry assembly's resources under the current culture;
                // GetString returns null for a key that is missing.
                System.Resources.ResourceManager IdiomaManager = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetEntryAssembly());

                // Clears all tooltips first so that the five buttons are set afresh from the new
                // culture.
                toolTip.RemoveAll();
                toolTip.SetToolTip(programButton, IdiomaManager.GetString("General_Enviar", objCultureInfo));
                toolTip.SetToolTip(memorizeButton, IdiomaManager.GetString("General_Memorizar", objCultureInfo));
                toolTip.SetToolTip(recoverButton, IdiomaManager.GetString("General_Restaurar", objCultureInfo));
                toolTip.SetToolTip(cancelButton, IdiomaManager.GetString("General_Cancelar", objCultureInfo));
                toolTip.SetToolTip(refreshButton, IdiomaManager.GetString("General_Refrescar", objCultureInfo));

                foreach (TabPage tabPage in tabControl.TabPages)
                {
                    // Only the first child of a page is treated as its section control, which
                    // holds for pages made by the factories, since each adds exactly one control;
                    // empty pages keep their text.
                    if (tabPage.Controls.Count > 0)
                    {
                        tabPage.Text = GetTabHeaderName(tabPage.Controls[0]);

                        // Section controls that implement IInitializeLanguage relocalize their own
                        // contents.
                        if (tabPage.Controls[0] is IInitializeLanguage) (tabPage.Controls[0] as IInitializeLanguage).InitializeLanguage();
                    }
                }

                // The alarm text is derived from the device's current alarm code, so it is skipped
                // until a device is present.
                if (EquipoVirtual != null)
                {
                    stringAlarmLabel.Text = Utils.AlarmStrings.GetAlarmStringMessage(EquipoVirtual.modStatus.AlarmCode);
                }
            }
            catch (Exception ex)
            {
                // Any failure is reported in a message box with message and stack trace and is not
                // rethrown, so localization may stop partway through, leaving some strings in the
                // old language.
                MessageBox.Show("En ucEquipo.InicializarIdioma()" + Environment.NewLine + Environment.NewLine +
                    ex.Message + Environment.NewLine + Environment.NewLine +
                    ex.StackTrace);
            }
        }

        /// <summary>
        /// Rebuilds the tab set from scratch; the order of the Add calls is the order of the tabs.
        /// In every case that adds tabs, the Status tab comes last, and a module type with no case
        /// here ends up with no tabs.
        /// </summary>
        private void AddTabs()
        {
            tabControl.Controls.Clear();

            switch (moduleType)
            {
                // DVB-C output with single output services and PSI editing, no input tab.
                case ModuleTypes.Acm8000:
                {
                    tabControl.Controls.Add(GetS11RfOutputTab());
                    tabControl.Controls.Add(GetS15DvbcOutputTab());
                    tabControl.Controls.Add(GetS21OutputServicesSingleTab());
                    tabControl.Controls.Add(GetS23PsiEditTab());
                    tabControl.Controls.Add(GetS09UiStatusTab());

                    break;
                }
                // Both models get only RF output, RF input and status.
                case ModuleTypes.Cif8000:
                case ModuleTypes.CifTwin8000:
                {
                    tabControl.Controls.Add(GetS11RfOutputTab());
                    tabControl.Controls.Add(GetS17RfInputTab());
                    tabControl.Controls.Add(GetS09UiStatusTab());

                    break;
                }
                // Unknown modules get no tabs here; Initialize adds theirs with
                // AddUnknownModuleTabs.
                case ModuleTypes.Unknown:
                {
                    break;
                }
                case ModuleTypes.Dmt8000:
                {
                    tabControl.Controls.Add(GetS11RfOutputTab());
                    tabControl.Controls.Add(GetS16DvbtOutputTab());
                    tabControl.Controls.Add(GetS21OutputServicesSingleTab());
                    tabControl.Controls.Add(GetS23PsiEditTab());
                    tabControl.Controls.Add(GetS09UiStatusTab());
                    break;
                }
                // These modules show only the status tab.
                case ModuleTypes.Ecu8000:
                case ModuleTypes.Mcu8000:
                {
                    tabControl.Controls.Add(GetS09UiStatusTab());
                    break;
                }
				// Ethernet modules add a LAN tab ahead of status.
				case ModuleTypes.LpuEth8000:
				case ModuleTypes.McuEth8000:
				{
					tabControl.Controls.Add(GetS29LanTab());
					tabControl.Controls.Add(GetS09UiStatusTab());
					break;
				}
                // The Fransat mux tab comes first; LNB and satellite input follow the DVB-T
                // output.
                case ModuleTypes.Fransat8000:
				case ModuleTypes.FransatD8000:
                {
                    tabControl.Controls.Add(GetS26FransatMuxTab());
                    tabControl.Controls.Add(GetS11RfOutputTab());
                    tabControl.Controls.Add(GetS16DvbtOutputTab());
                    tabControl.Controls.Add(GetS27LnbTab());
                    tabControl.Controls.Add(GetS19SatInputTab());
                    // IsTwinModule chooses between two different services controls,
                    // ucOutputServices for twin and ucOUTPUT_SERVICES for single, which
                    // GetTabHeaderName titles the same.
                    if (ModuleBase.IsTwinModule(moduleType)) tabControl.Controls.Add(GetS21OutputServicesTwinTab()); else tabControl.Controls.Add(GetS21OutputServicesSingleTab());
                    tabControl.Controls.Add(GetS23PsiEditTab());
                    tabControl.Controls.Add(GetS25CamTab());
                    tabControl.Controls.Add(GetS09UiStatusTab());
                    break;
                }
                // Only RF output and status.
                case ModuleTypes.IsoTwin8000:
                {
                    tabControl.Controls.Add(GetS11RfOutputTab());
                    tabControl.Controls.Add(GetS09UiStatusTab());
                    break;
                }
                // Amplifier models show just the amplifier settings and status.
                case ModuleTypes.SacEqOl8000:
				case ModuleTypes.ShaEqOl8000:
				{
                    tabControl.Controls.Add(GetS24AmplifierTab());
                    tabControl.Controls.Add(GetS09UiStatusTab());
                    break;
                }
				// DVB-C output from satellite input; the CAM tab is added only where
				// HasCommonInterface is true, so Sct8000 and SctCi8000 can differ by that one tab.
				case ModuleTypes.Sct8000:
				case ModuleTypes.SctCi8000:
				case ModuleTypes.SctTwin8000:
				case ModuleTypes.SctTwinCi8000:
				{
					tabControl.Controls.Add(GetS11RfOutputTab());
					tabControl.Controls.Add(GetS15DvbcOutputTab());
					tabControl.Controls.Add(GetS27LnbTab());
					tabControl.Controls.Add(GetS19SatInputTab());
					if (ModuleBase.IsTwinModule(moduleType)) tabControl.Controls.Add(GetS21OutputServicesTwinTab()); else tabControl.Controls.Add(GetS21OutputServicesSingleTab());
					tabControl.Controls.Add(GetS23PsiEditTab());
					if (ModuleBase.HasCommonInterface(moduleType)) tabControl.Controls.Add(GetS25CamTab());
					tabControl.Controls.Add(GetS09UiStatusTab());
					break;
				}
				// Like the Sct group but with no LNB tab and no output-services tab.
				case ModuleTypes.SctNit8000:
                {
                    tabControl.Controls.Add(GetS11RfOutputTab());
                    tabControl.Controls.Add(GetS15DvbcOutputTab());
                    tabControl.Controls.Add(GetS19SatInputTab());
                    tabControl.Controls.Add(GetS23PsiEditTab());
                    tabControl.Controls.Add(GetS09UiStatusTab());
                    break;
                }
                case ModuleTypes.Sdm8000:
                case ModuleTypes.SdmCi8000:
                case ModuleTypes.SdmMg8000:
                {
                    // The SDM models show Standard first and take satellite input with their
                    // own services tab, not S21.
                    tabControl.Controls.Add(GetS10StandardTab());
                    tabControl.Controls.Add(GetS11RfOutputTab());
                    tabControl.Controls.Add(GetS19SatInputTab());
                    tabControl.Controls.Add(GetS20ServicesTab());
                    tabControl.Controls.Add(GetS12VideoAudioTab());
                    tabControl.Controls.Add(GetS09UiStatusTab());
                    break;
                }
                // These models take no input tab: Standard, RF output, video/audio and status
                // only.
                case ModuleTypes.Sm8000:
                case ModuleTypes.SmSt8000:
                case ModuleTypes.SmSg8000:
                case ModuleTypes.SmSgSt8000:
                case ModuleTypes.SmSgW8000:
                case ModuleTypes.SmTwin8000:
                case ModuleTypes.SmTwinSt8000:
                case ModuleTypes.SmTwinW8000:
                {
                    tabControl.Controls.Add(GetS10StandardTab());
                    tabControl.Controls.Add(GetS11RfOutputTab());
                    tabControl.Controls.Add(GetS12VideoAudioTab());
                    tabControl.Controls.Add(GetS09UiStatusTab());
                    break;
                }
                case ModuleTypes.SttTwinCi8000:
                case ModuleTypes.Stt8000:
                case ModuleTypes.SttCi8000:
                case ModuleTypes.SttTwin8000:
                case ModuleTypes.SttTwinMs8000:
                {
                    tabControl.Controls.Add(GetS11RfOutputTab());
                    tabControl.Controls.Add(GetS16DvbtOutputTab());
                    tabControl.Controls.Add(GetS27LnbTab());
                    tabControl.Controls.Add(GetS19SatInputTab());
                    if (ModuleBase.IsTwinModule(moduleType)) tabControl.Controls.Add(GetS21OutputServicesTwinTab()); else tabControl.Controls.Add(GetS21OutputServicesSingleTab());
                    // Among these models only SttTwinCi8000 gets PID filtering. The CAM tab is added only
                    // when the model has a common interface.
                    if (moduleType == ModuleTypes.SttTwinCi8000) tabControl.Controls.Add(GetS14PidFilteringTab());
                    tabControl.Controls.Add(GetS23PsiEditTab());
                    if (ModuleBase.HasCommonInterface(moduleType)) tabControl.Controls.Add(GetS25CamTab());
                    tabControl.Controls.Add(GetS09UiStatusTab());
                    break;
                }
                // DVB-T input feeding a DVB-C output, always with the single services control.
                case ModuleTypes.Tct8000:
                case ModuleTypes.TctCi8000:
                {
                    tabControl.Controls.Add(GetS11RfOutputTab());
                    tabControl.Controls.Add(GetS15DvbcOutputTab());
                    tabControl.Controls.Add(GetS18DvbtInputTab());
                    tabControl.Controls.Add(GetS21OutputServicesSingleTab());
                    tabControl.Controls.Add(GetS23PsiEditTab());
                    if (ModuleBase.HasCommonInterface(moduleType)) tabControl.Controls.Add(GetS25CamTab());
                    tabControl.Controls.Add(GetS09UiStatusTab());
                    break;
                }
                // Same layout as the SDM models except that DVB-T input replaces satellite input.
                case ModuleTypes.Tdm8000:
                case ModuleTypes.TdmCi8000:
                {
                    tabControl.Controls.Add(GetS10StandardTab());
                    tabControl.Controls.Add(GetS11RfOutputTab());
                    tabControl.Controls.Add(GetS18DvbtInputTab());
                    tabControl.Controls.Add(GetS20ServicesTab());
                    tabControl.Controls.Add(GetS12VideoAudioTab());
                    tabControl.Controls.Add(GetS09UiStatusTab());
                    break;
                }
                // In this group the DVB-T input tab is placed first, before RF output.
                case ModuleTypes.Ttt8000:
                case ModuleTypes.TttTwinCi8000:
                case ModuleTypes.TttCi8000:
                case ModuleTypes.TttTwin8000:
                {
                    tabControl.Controls.Add(GetS18DvbtInputTab());
                    tabControl.Controls.Add(GetS11RfOutputTab());
                    tabControl.Controls.Add(GetS16DvbtOutputTab());
                    if (ModuleBase.IsTwinModule(moduleType)) tabControl.Controls.Add(GetS21OutputServicesTwinTab()); else tabControl.Controls.Add(GetS21OutputServicesSingleTab());
                    // Only TttTwinCi8000 in this group shows PID filtering.
                    if (moduleType == ModuleTypes.TttTwinCi8000) tabControl.Controls.Add(GetS14PidFilteringTab());
                    tabControl.Controls.Add(GetS23PsiEditTab());
                    if (ModuleBase.HasCommonInterface(moduleType)) tabControl.Controls.Add(GetS25CamTab());
                    tabControl.Controls.Add(GetS09UiStatusTab());
                    break;
                }
            }
        }

        /// <summary>
        /// Type tests run in order and the first match picks the resource key; for example, a ucLNB
        /// control yields the string stored under "ucEquipo_PestañaLNB" for the current culture. A
        /// control matching none of the types gets an empty header.
        /// </summary>
        private string GetTabHeaderName(Control control)
        {
            System.Globalization.CultureInfo objCultureInfo = System.Windows.Forms.Application.CurrentCulture;
            System.Resources.ResourceManager IdiomaManager = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetEntryAssembly());
            // Stays empty for a control type not listed below, leaving that tab untitled.
            string header = "";

            if (control is ucExtended) header = IdiomaManager.GetString("ucEquipo_PestañaExtended", objCultureInfo);
            else if (control is ucStatus) header = IdiomaManager.GetString("ucEquipo_PestañaStatus", objCultureInfo);
            else if (control is ucStandard) header = IdiomaManager.GetString("ucEquipo_PestañaStandard", objCultureInfo);
            else if (control is ucRFOutput) header = IdiomaManager.GetString("ucEquipo_PestañaRFOutput", objCultureInfo);
            else if (control is ucVIDEO_AUDIO) header = IdiomaManager.GetString("ucEquipo_PestañaVideoAudio", objCultureInfo);
            else if (control is ucPidFiltering) header = IdiomaManager.GetString("ucEquipo_PestañaPidFiltering", objCultureInfo);
            else if (control is ucDVB_C_OUTPUT) header = IdiomaManager.GetString("ucEquipo_PestañaDVBCOutput", objCultureInfo);
            else if (control is ucDVB_T_OUTPUT) header = IdiomaManager.GetString("ucEquipo_PestañaDVBTOutput", objCultureInfo);
            else if (control is ucRF_INPUT) header = IdiomaManager.GetString("ucEquipo_PestañaRFInput", objCultureInfo);
            else if (control is ucDVB_T_INPUT) header = IdiomaManager.GetString("ucEquipo_PestañaDVBTInput", objCultureInfo);
            else if (control is ucSATInput) header = IdiomaManager.GetString("ucEquipo_PestañaSATInput", objCultureInfo);
            else if (control is ucService) header = IdiomaManager.GetString("ucEquipo_PestañaService", objCultureInfo);
            else if (control is ucOUTPUT_SERVICES || control is ucOutputServices) header = IdiomaManager.GetString("ucEquipo_PestañaOutputServices", objCultureInfo);
            else if (control is ucDVB_C_PROCESS) header = IdiomaManager.GetString("ucEquipo_PestañaDVBCProcess", objCultureInfo);
            else if (control is ucPSIEdit) header = IdiomaManager.GetString("ucEquipo_PestañaPSIEdit", objCultureInfo);
            else if (control is ucAmplifier) header = IdiomaManager.GetString("ucEquipo_PestañaAmplifier", objCultureInfo);
            else if (control is ucCAM) header = IdiomaManager.GetString("ucEquipo_PestañaCAM", objCultureInfo);
            else if (control is ucFransatMux) header = IdiomaManager.GetString("ucEquipo_PestañaFransatMux", objCultureInfo);
            else if (control is ucLNB) header = IdiomaManager.GetString("ucEquipo_PestañaLNB", objCultureInfo);
            else if (control is ucLan) header = IdiomaManager.GetString("ucEquipo_PestañaLan", objCultureInfo);

            return header;
        }

        /// <summary>
        /// Factory pattern shared by every GetSxx method: create the control, subscribe its events,
        /// copy the offline flag, wrap it in a page of fixed size and title it. This one forwards
        /// the four device-initialization requests and change notifications.
        /// </summary>
        private TabPage GetS08ExtendedTab()
        {
            ucExtended control = new ucExtended(moduleType);
            control.InitFpgaCommanded += new Utils.ProgramCommandedDelegate(ExtendedControlInitFpgaCommanded);
            control.InitCiCommanded += new Utils.ProgramCommandedDelegate(ExtendedControlInitCiCommanded);
            control.InitTunerCommanded += new Utils.ProgramCommandedDelegate(ExtendedControlInitTunerCommanded);
            control.ResetDeviceCommanded += new Utils.ProgramCommandedDelegate(ExtendedControlResetDeviceCommanded);
            control.ChangesHappened += new Utils.ChangesHappenedDelegate(SectionControlChangesHappened);
            // A snapshot of the flag; later changes to WorkingWithoutConnection do not reach this
            // control.
            control.WorkingWithoutConnection = workingWithoutConnection;

            TabPage tabPage = new TabPage();
            tabPage.Controls.Add(control);
            tabPage.Text = GetTabHeaderName(control);
            tabPage.Size = tabControlSize;

            return tabPage;
        }

        /// <summary>
        /// Monitoring and reset requests are always forwarded to this class's handlers.
        /// </summary>
        private TabPage GetS09UiStatusTab()
        {
            ucStatus control = new ucStatus(moduleType);
            control.MonitoringCommanded += new Utils.BooleanDelegate(StatusControlMonitoringCommanded);
            control.ResetCommanded += new Action(StatusControlResetCommanded);
            control.WorkingWithoutConnection = workingWithoutConnection;

            // Only these three types get the UCF update subscription; for Ecu8000, which AddTabs
            // also gives a status tab, it is skipped.
            if (moduleType == ModuleTypes.LpuEth8000 || moduleType == ModuleTypes.Mcu8000 || moduleType == ModuleTypes.McuEth8000) control.UpdateUcfCommanded += new Action(StatusControlUpdateUcfCommanded);

            TabPage tabPage = new TabPage();
            tabPage.Controls.Add(control);
            tabPage.Text = GetTabHeaderName(control);
            tabPage.Size = tabControlSize;

            return tabPage;
        }

        /// <summary>
        /// Takes no module type; receives the current StandardCheck value, which the property
        /// setter keeps in sync afterwards.
        /// </summary>
        private TabPage GetS10StandardTab()
        {
            ucStandard control = new ucStandard();
            control.StandardCheck = standardCheck;
            control.ChangesHappened += new Utils.ChangesHappenedDelegate(SectionControlChangesHappened);
            control.WorkingWithoutConnection = workingWithoutConnection;

            TabPage tabPage = new TabPage();
            tabPage.Controls.Add(control);
            tabPage.Text = GetTabHeaderName(control);
            tabPage.Size = tabControlSize;

            return tabPage;
        }

        private TabPage GetS11RfOutputTab()
        {
            // Besides the module type, this control needs the module list plus frame and position,
            // so EquipoVirtual and its cfg must be non-null before any RF output tab is built or a
            // NullReferenceException is thrown.
            ucRFOutput control = new ucRFOutput(moduleType);
            control.ChangesHappened += new Utils.ChangesHappenedDelegate(SectionControlChangesHappened);
            control.Modules = moduleList;
            control.Frame = EquipoVirtual.cfg.Frame;
            control.Position = EquipoVirtual.cfg.Position;
            // Takes the value channelCheck has now; it is not pushed again later.
            control.ChannelCheck = channelCheck;
            control.WorkingWithoutConnection = workingWithoutConnection;

            TabPage tabPage = new TabPage();
            tabPage.Controls.Add(control);
            tabPage.Text = GetTabHeaderName(control);
            tabPage.Size = tabControlSize;

            return tabPage;
        }

        private TabPage GetS12VideoAudioTab()
        {
            ucVIDEO_AUDIO control = new ucVIDEO_AUDIO(moduleType);
            control.ChangesHappened += new Utils.ChangesHappenedDelegate(SectionControlChangesHappened);
            control.WorkingWithoutConnection = workingWithoutConnection;

            TabPage tabPage = new TabPage();
            tabPage.Controls.Add(control);
            tabPage.Text = GetTabHeaderName(control);
            tabPage.Size = tabControlSize;

            return tabPage;
        }

        /// <summary>
        /// Built without a module type; its service-change notifications go to
        /// PidFilteringControlServiceChanged in addition to the usual change events.
        /// </summary>
        private TabPage GetS14PidFilteringTab()
        {
            ucPidFiltering control = new ucPidFiltering();
            control.ServiceChanged += new EventHandler(PidFilteringControlServiceChanged);
            control.ChangesHappened += new Utils.ChangesHappenedDelegate(SectionControlChangesHappened);
            control.WorkingWithoutConnection = workingWithoutConnection;

            TabPage tabPage = new TabPage();
            tabPage.Controls.Add(control);
            tabPage.Text = GetTabHeaderName(control);
            tabPage.Size = tabControlSize;

            return tabPage;
        }

        private TabPage GetS15DvbcOutputTab()
        {
            ucDVB_C_OUTPUT control = new ucDVB_C_OUTPUT(moduleType);
            control.ChangesHappened += new Utils.ChangesHappenedDelegate(SectionControlChangesHappened);
            control.WorkingWithoutConnection = workingWithoutConnection;

            TabPage tabPage = new TabPage();
            tabPage.Controls.Add(control);
            tabPage.Text = GetTabHeaderName(control);
            tabPage.Size = tabControlSize;

            return tabPage;
        }

        private TabPage GetS16DvbtOutputTab()
        {
            // Unlike the other output controls, this one is built without the module type.
            ucDVB_T_OUTPUT control = new ucDVB_T_OUTPUT();
            control.ChangesHappened += new Utils.ChangesHappenedDelegate(SectionControlChangesHappened);
            control.WorkingWithoutConnection = workingWithoutConnection;

            TabPage tabPage = new TabPage();
            tabPage.Controls.Add(control);
            tabPage.Text = GetTabHeaderName(control);
            tabPage.Size = tabControlSize;

            return tabPage;
        }

        private TabPage GetS17RfInputTab()
        {
            ucRF_INPUT control = new ucRF_INPUT(moduleType);
            control.ChangesHappened += new Utils.ChangesHappenedDelegate(SectionControlChangesHappened);
            control.WorkingWithoutConnection = workingWithoutConnection;

            TabPage tabPage = new TabPage();
            tabPage.Controls.Add(control);
            tabPage.Text = GetTabHeaderName(control);
            tabPage.Size = tabControlSize;

            return tabPage;
        }

        /// <summary>
        /// Auto-mode requests share InputControlAutoModeCommanded with the satellite input tab.
        /// </summary>
        private TabPage GetS18DvbtInputTab()
        {
            ucDVB_T_INPUT control = new ucDVB_T_INPUT(moduleType);
            control.AutoModeCommanded += new Action(InputControlAutoModeCommanded);
            control.ChangesHappened += new Utils.ChangesHappenedDelegate(SectionControlChangesHappened);
            // Per-tuner initialization is forwarded only for twin types that
            // IsTwinModuleWithS18OrS19AndS21 accepts; for other types these events get no handler
            // from here.
            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
            {
                control.InitTuner1Commanded += new Action(DvbtInputControlInitTuner1Commanded);
                control.InitTuner2Commanded += new Action(DvbtInputControlInitTuner2Commanded);
            }
            control.WorkingWithoutConnection = workingWithoutConnection;

            TabPage tabPage = new TabPage();
            tabPage.Controls.Add(control);
            tabPage.Text = GetTabHeaderName(control);
            tabPage.Size = tabControlSize;

            return tabPage;
        }

        /// <summary>
        /// The first tuner's initialization is always forwarded; the second only for types accepted
        /// by IsTwinModuleWithS18OrS19AndS21.
        /// </summary>
        private TabPage GetS19SatInputTab()
        {
            ucSATInput control = new ucSATInput(moduleType);
            control.InitTunerCommanded += new Action(SatInputControlInitTunerCommanded);
            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType)) control.InitTuner2Commanded += new Action(SatInputControlInitTuner2Commanded);
            // Same auto-mode handler as the DVB-T input tab, so both input types end in one place.
            control.AutoModeCommanded += new Action(InputControlAutoModeCommanded);
            control.ChangesHappened += new Utils.ChangesHappenedDelegate(SectionControlChangesHappened);
            control.WorkingWithoutConnection = workingWithoutConnection;

            TabPage tabPage = new TabPage();
            tabPage.Controls.Add(control);
            tabPage.Text = GetTabHeaderName(control);
            tabPage.Size = tabControlSize;

            return tabPage;
        }
    }
}
