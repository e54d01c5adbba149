/*
 * Edits stream-filtering settings and reports whether the live controls differ from a saved
 * baseline. Loading goes through InitializeValues, whose setters fill both the private baseline
 * fields and the controls. User edits to the input boxes, the service combo or a Filter tick call
 * ChangeMade, which compares live against baseline and raises ChangesHappened with the result.
 * ChangeParameters commits the live values as the new baseline, and RestoreParameters writes the
 * baseline back into the controls. The showServiceChangedMessage flag tells the combo handler
 * whether a selection came from the user or from code.
 */
using CabeceraUserControls.Utils;
using QuanoLix.Classes;
using QuanoLix.Sections;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

namespace CabeceraUserControls
{
    /// <summary>
    /// Settings panel for stream filtering. The private fields hold the saved baseline, while the
    /// public properties read the live controls. Comparing the two gives the unsaved-changes state.
    /// </summary>
    public class ucPidFiltering : UserControl, IChangesInParameters, IInitializeLanguage
    {
        #region Constants
        /// <summary>
        /// These indices must follow the designer column order and the element order in
        /// GetRowObjectsFromPid. GetPidFromRow reads the same positions with literal indices.
        /// </summary>
        private const int ColumnPositionOfPid = 0;
        private const int ColumnPositionOfStreamType = 1;
        private const int ColumnPositionOfLanguage = 2;
        private const int ColumnPositionOfEncrypted = 3;
        /// <summary>
        /// Filter is the only column whose ReadOnly state follows the enabled flag, and the only
        /// one whose edits trigger ChangeMade.
        /// </summary>
        private const int ColumnPositionOfFilter = 4;
        #endregion        
        #region Private Members
        // Original
        private bool filteringInput1;
        /// <summary>
        /// Baseline for the second input box. It is compared with the live box in
        /// ThereAreChangesInParameters.
        /// </summary>
        private bool filteringInput2;
        /// <summary>
        /// Saved service. The ActiveService getter returns null while this is null, whatever the
        /// combo shows.
        /// </summary>
        private S14PidFiltering.ActiveServiceStruct activeService;
        /// <summary>
        /// Holds the full option list. The combo items are built from it in the same order.
        /// ThereAreChangesInParameters does not compare this list.
        /// </summary>
        private List<S14PidFiltering.ActiveServiceStruct> activeServiceOptions;
        /// <summary>
        /// Baseline stream list. ThereAreChangesInParameters looks up each grid row in it by Pid
        /// text.
        /// </summary>
        private List<S14PidFiltering.PidStruct> pidListOptions;

        /// <summary>
        /// Used to draw the CA column and also to read it back. GetPidFromRow recovers Encrypted by
        /// comparing the cell image with lockBitmap.
        /// </summary>
        Bitmap lockBitmap = ImageManager.Lock as Bitmap;
        Bitmap emptyBitmap = ImageManager.Empty as Bitmap;
        /// <summary>
        /// False while the selection is changed from code, so the combo handler skips the download
        /// message and does not raise ServiceChanged.
        /// </summary>
        bool showServiceChangedMessage = false;
        #endregion
        #region Properties Public
        public bool FilteringInput1
        {
            // Reads the live box. The setter also overwrites the saved value, so assigning it
            // resets the baseline.
            get { return filteringInput1CheckBox.Checked; }
            set
            {
                // The baseline is set before Checked. The CheckedChanged handler then calls
                // ChangeMade and finds no difference for this box.
                this.filteringInput1 = value;
                this.filteringInput1CheckBox.Checked = value;
            }
        }

        public bool FilteringInput2 
        {
            get { return filteringInput2CheckBox.Checked; }
            set
            {
                this.filteringInput2 = value;
                this.filteringInput2CheckBox.Checked = value;
            }
        }

        public List<S14PidFiltering.ActiveServiceStruct> ActiveServiceOptions
        {
            get { return activeServiceOptions; }
            set
            {
                this.activeServiceOptions = value;
                this.activeServicesComboBox.Items.Clear();

                // The combo stores only names. Every later lookup, in the ActiveService getter and
                // the combo handler, maps a name back to an option by searching this list.
                foreach(S14PidFiltering.ActiveServiceStruct service in activeServiceOptions)
                {
                    this.activeServicesComboBox.Items.Add(service.ServiceName);
                }
            }
        }

        public S14PidFiltering.ActiveServiceStruct ActiveService
        {
            get 
            {
                // Returns the option whose name matches the combo text. With duplicate names the
                // first wins; with no match it returns the default.
                if (activeService == null)
                    return null;

                string serviceName = this.activeServicesComboBox.SelectedItem as string;
                return this.activeServiceOptions.Where(service => service.ServiceName == serviceName).FirstOrDefault(); 
            }
            set 
            {
                // Setting SelectedItem below raises SelectedIndexChanged, which must run silently
                // here.
                showServiceChangedMessage = false;
                activeService = value;

                if (activeService == null)
                {
                    this.activeServicesComboBox.SelectedItem = null;
                    // Clears the detail boxes directly instead of relying on the selection event
                    // to do it.
                    this.SetServiceParameters(null);
                }
                else
                {
                    // Selects by name, so this service's name must be among the loaded options. If
                    // it is not, nothing matching is selected.
                    this.activeServicesComboBox.SelectedItem = this.activeService.ServiceName;
                }
                showServiceChangedMessage = true;
            }
        }

        public List<S14PidFiltering.PidStruct> PidListOptions
        {
            get
            {
                // Rebuilt from the grid rows, so it reflects the user's Filter ticks, not the
                // saved list.
                List<S14PidFiltering.PidStruct> res = new List<S14PidFiltering.PidStruct>();

                foreach (DataGridViewRow row in this.pidListDataGridView.Rows)
                {
                    res.Add(this.GetPidFromRow(row));
                }

                return res;
            }
            set
            {
                // Replaces the baseline and all grid rows together.
                this.pidListOptions = value;
                this.pidListDataGridView.Rows.Clear();

                foreach (S14PidFiltering.PidStruct pid in this.pidListOptions)
                {
                    object[] values = GetRowObjectsFromPid(pid);
                    // Each row holds five values in column order. The CA cell holds a Bitmap
                    // rather than the Encrypted flag.
                    this.pidListDataGridView.Rows.Add(values);
                }
            }
        }

        /// <summary>
        /// Read only by InitializeValues, so it must be set before that call to lock the panel.
        /// </summary>
        public bool WorkingWithoutConnection { get; set; }

        /// <summary>
        /// Hides the base property, so the grid visuals follow only through a reference of this
        /// type.
        /// </summary>
        public new bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                base.Enabled = value;
                this.SetPidListEnabledVisuals(value);
            }
        }       
        #endregion

        #region Events
        public event ChangesHappenedDelegate ChangesHappened;
        public event EventHandler ServiceChanged;
        #endregion

        public ucPidFiltering()
        {
            // The controls must exist before InitializeLanguage overwrites the designer texts with
            // localized strings.
            InitializeComponent();
            InitializeLanguage();
        }

        public void InitializeLanguage()
        {
            CultureInfo currentCulture = Application.CurrentCulture;

            // Strings come from the entry assembly's resources. A missing key yields null text.
            ResourceManager resManager = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetEntryAssembly());

            this.filteringInput1CheckBox.Text = resManager.GetString("ucPidFiltering_FilteringInput1", currentCulture);
            this.filteringInput2CheckBox.Text = resManager.GetString("ucPidFiltering_FilteringInput2", currentCulture);
            this.serviceLabel.Text = resManager.GetString("ucPidFiltering_Service", currentCulture);
            this.inputLabel.Text = resManager.GetString("ucPidFiltering_Input", currentCulture);
            this.sidLabel.Text = resManager.GetString("ucPidFiltering_Sid", currentCulture);
            this.out1Label.Text = resManager.GetString("ucPidFiltering_Out1", currentCulture);
            this.out2Label.Text = resManager.GetString("ucPidFiltering_Out2", currentCulture);

            this.pidColumn.HeaderText = resManager.GetString("ucPidFiltering_Pid", currentCulture);
            this.streamTypeColumn.HeaderText = resManager.GetString("ucPidFiltering_Type", currentCulture);
            this.languageColumn.HeaderText = resManager.GetString("ucPidFiltering_Language", currentCulture);
            this.caColumn.HeaderText = resManager.GetString("ucPidFiltering_CA", currentCulture);
            this.filterColumn.HeaderText = resManager.GetString("ucPidFiltering_Filter", currentCulture);
        }

        public void InitializeValues(S14PidFiltering pidFiltering)
        {
            // A null source leaves every control and baseline as it was.
            if (pidFiltering == null)
                return;

            // These setters reset the input baselines, and the ones below reset the service and
            // stream baselines. After loading, ThereAreChangesInParameters reports no change.
            this.FilteringInput1 = pidFiltering.FilteringInput1;
            this.FilteringInput2 = pidFiltering.FilteringInput2;
            // Options must be loaded before ActiveService, because its setter selects the combo
            // item by name.
            this.ActiveServiceOptions = pidFiltering.ActiveServicesOptions;
            this.ActiveService = pidFiltering.ActiveService;
            // Loaded last, after the combo selection has run its handler. That handler calls
            // ChangeMade, which compares the grid as it stood before this reload.
            this.PidListOptions = pidFiltering.PidListOptions;

            // Offline mode locks the panel after loading; nothing here enables it again.
            if (WorkingWithoutConnection)
                this.Enabled = false;
        }


        public void UpdateValues(S14PidFiltering newPidFiltering)
        {
            // Reloading resets every baseline, so pending edits are no longer reported as changes.
            this.InitializeValues(newPidFiltering);
        }

        /// <summary>
        /// Built from the live control values, not from the saved baseline.
        /// </summary>
        public S14PidFiltering GetProgramValues()
        {
            S14PidFiltering pidFiltering = new S14PidFiltering();

            pidFiltering.FilteringInput1 = this.FilteringInput1;
            pidFiltering.FilteringInput2 = this.FilteringInput2;
            // Passes on the same options list object this control holds, whereas PidListOptions
            // below is a freshly built list.
            pidFiltering.ActiveServicesOptions = this.ActiveServiceOptions;
            // Returns null while the saved service is null, even if the combo shows a selection.
            pidFiltering.ActiveService = this.ActiveService;
            pidFiltering.PidListOptions = this.PidListOptions;
            
            return pidFiltering;
        }

        #region Private Methods - UI
        private void SetPidListEnabledVisuals(bool enabled)
        {
            // The first four columns are forced read-only on every call, whatever the enabled
            // flag. Only Filter becomes editable.
            this.pidListDataGridView.Columns[ColumnPositionOfPid].ReadOnly = true;
            this.pidListDataGridView.Columns[ColumnPositionOfStreamType].ReadOnly = true;
            this.pidListDataGridView.Columns[ColumnPositionOfLanguage].ReadOnly = true;
            this.pidListDataGridView.Columns[ColumnPositionOfEncrypted].ReadOnly = true;
            this.pidListDataGridView.Columns[ColumnPositionOfFilter].ReadOnly = !enabled;

            // Grey cells mark a locked grid, since a read-only grid looks the same as an editable
            // one.
            if(enabled)
            {
                foreach (DataGridViewColumn col in this.pidListDataGridView.Columns)
                {
                    col.DefaultCellStyle.BackColor = Color.White;
                    col.DefaultCellStyle.ForeColor = Color.Black;
                    col.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
                    col.DefaultCellStyle.SelectionForeColor = Color.White;
                }
            }
            else
            {
                foreach (DataGridViewColumn col in this.pidListDataGridView.Columns)
                {
                    // The selection colours use the same fixed grey, so a selected cell does not
                    // stand out in a locked grid.
                    col.DefaultCellStyle.BackColor = Color.FromArgb(244, 244, 244);
                    col.DefaultCellStyle.ForeColor = Color.Gray;
                    col.DefaultCellStyle.SelectionBackColor = Color.FromArgb(244, 244, 244);
                    col.DefaultCellStyle.SelectionForeColor = Color.Gray;
                }
            }
        }

        /// <summary>
        /// Fills the read-only detail boxes from one service option. Null blanks the text boxes and
        /// unticks both output boxes.
        /// </summary>
        private void SetServiceParameters(S14PidFiltering.ActiveServiceStruct service)
        {
            if (service == null)
            {
                this.inputTextBox.Text = string.Empty;
                this.sidTextBox.Text = string.Empty;
                this.out1CheckBox.Checked = false;
                this.out2CheckBox.Checked = false;
            }
            else
            {
                this.inputTextBox.Text = service.Input;
                this.sidTextBox.Text = service.Sid;
                this.out1CheckBox.Checked = service.Out1;
                this.out2CheckBox.Checked = service.Out2;
            }
        }
        #endregion

        #region Private Methods - Auxiliars
        private object[] GetRowObjectsFromPid(S14PidFiltering.PidStruct pid)
        {
            Bitmap encryptedImage;

            // Encrypted rows get the lockBitmap instance itself. For example, Encrypted true
            // stores lockBitmap, GetPidFromRow compares it with lockBitmap, and Encrypted comes
            // back true.
            if (pid.Encrypted)
                encryptedImage = this.lockBitmap;
            else
                encryptedImage = this.emptyBitmap;

            // Element order must match the column constants.
            return new object[] { pid.Pid, pid.StreamType, pid.Language, encryptedImage, pid.Filter };
        }

        private S14PidFiltering.PidStruct GetPidFromRow(DataGridViewRow row)
        {
            S14PidFiltering.PidStruct pid = new S14PidFiltering.PidStruct();

            // Casts assume the cells hold what GetRowObjectsFromPid wrote. A null Filter cell
            // would throw on unboxing.
            pid.Pid = (string)row.Cells[ColumnPositionOfPid].Value;
            pid.StreamType = (string)row.Cells[ColumnPositionOfStreamType].Value;
            pid.Language = (string)row.Cells[ColumnPositionOfLanguage].Value;

            // Any image that ImageHelper does not judge equal to lockBitmap reads back as not
            // encrypted.
            Bitmap encryptedImage = (Bitmap)row.Cells[ColumnPositionOfEncrypted].Value;

            if (ImageHelper.ImagesAreEquals(encryptedImage, lockBitmap))
                pid.Encrypted = true;
            else
                pid.Encrypted = false;

            pid.Filter = (bool)row.Cells[ColumnPositionOfFilter].Value;

            return pid;
        }
       
        #endregion

        #region Private Methods - Events

        /// <summary>
        /// Reports the full comparison result, false as well as true, so listeners can also clear a
        /// pending-changes state.
        /// </summary>
        private void ChangeMade()
        {
            bool changesMade = this.ThereAreChangesInParameters();
            ChangesHappened?.Invoke(changesMade);
        }
        #endregion

        #region IChangesInParameters Members

        /// <summary>
        /// Only the Filter flag is compared per stream, matched by Pid text, with the first match
        /// winning. Service names compare through null-conditionals, so two nulls count as equal.
        /// </summary>
        public bool ThereAreChangesInParameters()
        {
            bool pidListChanged = false;
            List<S14PidFiltering.PidStruct> newPidListOptions = this.PidListOptions;

            // Stops at the first differing row. For example, if the baseline has Pid "256" with
            // Filter false and the user ticks it, the lookup finds "256", false differs from true,
            // and the method returns true.
            for (int i = 0; i < newPidListOptions.Count; i++)
            {
                S14PidFiltering.PidStruct pid = this.pidListOptions
                    .Where(p => p.Pid == newPidListOptions[i].Pid).FirstOrDefault();

                if (newPidListOptions[i].Filter != pid.Filter)
                {
                    pidListChanged = true;
                    break;
                }
            }

            // Input flags are compared baseline against live. The service is compared only by
            // name, so choosing another option with the same name counts as no change.
            return (this.filteringInput1 != this.FilteringInput1 ||
                this.filteringInput2 != this.FilteringInput2 ||
                (this.activeService?.ServiceName != this.ActiveService?.ServiceName)) ||
                pidListChanged;
        }

        /// <summary>
        /// Commits the live values as the new baseline.
        /// </summary>
        public void ChangeParameters()
        {
            this.filteringInput1 = this.FilteringInput1;
            this.filteringInput2 = this.FilteringInput2;
            // The ActiveService getter returns null while the baseline is null, so committing then
            // keeps null even if the combo shows a selection.
            this.activeService = this.ActiveService;
            // Stores a new list built from the grid rows, so the baseline no longer refers to the
            // list that was passed into PidListOptions.
            this.pidListOptions = this.PidListOptions;
        }

        /// <summary>
        /// Pushes the baseline back through the setters, which keep the baseline and suppress the
        /// service message. ChangeMade then reports the result.
        /// </summary>
        public void RestoreParameters()
        {
            this.FilteringInput1 = this.filteringInput1;
            this.FilteringInput2 = this.filteringInput2;
            // The setter selects the saved name silently. The combo handler then finds the saved
            // and live names equal and unlocks the grid again.
            this.ActiveService = this.activeService;
            // Rebuilds every row from the baseline, which drops unsaved Filter ticks.
            this.PidListOptions = this.pidListOptions;

            ChangeMade();
        }

        #endregion

        #region UI Events
        /// <summary>
        /// Both input boxes share this handler, and it also fires when the setters change Checked
        /// from code.
        /// </summary>
        private void FilteringInputCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            ChangeMade();
        }


        private void ActiveServicesComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // A user-driven selection first shows the download message and goes on only when it
            // returns OK. Only this path raises ServiceChanged.
            if (showServiceChangedMessage)
            {
                // The message has only an OK button. The branch below runs when the helper returns
                // OK.
                DialogResult msgRes = MessageBoxHelper.Show("ucPidFiltering_DescargandoPids", "General_Atencion", MessageBoxButtons.OK);

                if (DialogResult.OK == msgRes)
                {
                    // Looks up the option by the selected name, and with duplicate names the first
                    // one wins. The details shown come from that option.
                    S14PidFiltering.ActiveServiceStruct serviceStruct = this.activeServiceOptions
                        .Where(service => service.ServiceName == this.ActiveService.ServiceName).FirstOrDefault();

                    this.SetServiceParameters(serviceStruct);

                    // The grid stays editable only while the selection names the saved service;
                    // any other service locks and greys it. This sets the grid's own Enabled, not
                    // the control's.
                    this.pidListDataGridView.Enabled = this.activeService?.ServiceName == this.ActiveService?.ServiceName;
                    this.SetPidListEnabledVisuals(this.pidListDataGridView.Enabled);

                    // For example, with a saved service "A" and the user picking "B", the grid is
                    // locked and greyed, and ChangeMade reports true because the names differ.
                    ChangeMade();

                    // Avisamos de que el nombre del servicio ha cambiado, para que el juego de parámentros realice
                    // las acciones pertinentes
                    ServiceChanged?.Invoke(this, new EventArgs());
                }
            }
            else
            {
                // Code-driven path. It refreshes the details and the grid lock the same way, but
                // shows no message and raises no ServiceChanged.
                S14PidFiltering.ActiveServiceStruct serviceStruct = this.activeServiceOptions
                    .Where(service => service.ServiceName == this.ActiveService.ServiceName).FirstOrDefault();

                this.SetServiceParameters(serviceStruct);

                // After RestoreParameters or InitializeValues, the saved and live names match
                // here, so the grid becomes editable.
                this.pidListDataGridView.Enabled = this.activeService?.ServiceName == this.ActiveService?.ServiceName;
                this.SetPidListEnabledVisuals(this.pidListDataGridView.Enabled);

                ChangeMade();
            }
        }

        /// <summary>
        /// Without this commit, the checkbox value stays uncommitted until the cell loses focus,
        /// and ChangesHappened would fire late.
        /// </summary>
        private void PidListDataGridViewCurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits a checkbox click at once, so CellValueChanged fires on the click instead of
            // when the cell loses focus.
            if (this.pidListDataGridView.IsCurrentCellDirty)
            {
                this.pidListDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Also runs after the commit in the dirty-state handler, which is how a single Filter
        /// click reaches ChangeMade.
        /// </summary>
        private void PidListDataGridViewCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only Filter ticks count as edits; the other columns are display-only.
            if (e.ColumnIndex == ColumnPositionOfFilter)
            {
                ChangeMade();
            }
        }
        #endregion

        #region Component Designer generated code
        private IContainer components = null;

        private CheckBox filteringInput1CheckBox;
        private CheckBox filteringInput2CheckBox;
        private Label serviceLabel;
        private TextBox activeServiceTextBox;
        /// <summary>
        /// Configured below as a drop-down list, so the user can pick only names added from
        /// ActiveServiceOptions and cannot type free text.
        /// </summary>
        private ComboBox activeServicesComboBox;
        private Label inputLabel;
        private TextBox inputTextBox;
        private TextBox sidTextBox;
        private Label sidLabel;
        private Label out1Label;
        private CheckBox out1CheckBox;
        private CheckBox out2CheckBox;
        private Label out2Label;
        private DataGridView pidListDataGridView;
        private DataGridViewTextBoxColumn pidColumn;
        private DataGridViewTextBoxColumn streamTypeColumn;
        private DataGridViewTextBoxColumn languageColumn;
        /// <summary>
        /// Cell values are Bitmaps, either lockBitmap or emptyBitmap, which GetPidFromRow reads
        /// back with a cast.
        /// </summary>
        private DataGridViewImageColumn caColumn;
        /// <summary>
        /// The only column not set read-only in the designer. GetPidFromRow unboxes its values as
        /// bool.
        /// </summary>
        private DataGridViewCheckBoxColumn filterColumn;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides the layout, this wires the handlers: both input boxes to one CheckedChanged
        /// handler, the combo's SelectedIndexChanged, and the grid's CellValueChanged and
        /// CurrentCellDirtyStateChanged. The column order here fixes the indices in the column
        /// constants.
        /// </summary>
        private void InitializeComponent()
        {
            this.filteringInput1CheckBox = new CheckBox();
            this.filteringInput2CheckBox = new CheckBox();
            this.serviceLabel = new Label();
            this.activeServiceTextBox = new TextBox();
            this.activeServicesComboBox = new ComboBox();
            this.inputLabel = new Label();
            this.inputTextBox = new TextBox();
            this.sidTextBox = new TextBox();
            this.sidLabel = new Label();
            this.out1Label = new Label();
            this.out1CheckBox = new CheckBox();
            this.out2CheckBox = new CheckBox();
            this.out2Label = new Label();
            this.pidListDataGridView = new DataGridView();
            this.pidColumn = new DataGridViewTextBoxColumn();
            this.streamTypeColumn = new DataGridViewTextBoxColumn();
            this.languageColumn = new DataGridViewTextBoxColumn();
            this.caColumn = new DataGridViewImageColumn();
            this.filterColumn = new DataGridViewCheckBoxColumn();
            ((ISupportInitialize)(this.pidListDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // filteringInput1CheckBox
            // 
            this.filteringInput1CheckBox.AutoSize = true;
            this.filteringInput1CheckBox.Location = new Point(33, 30);
            this.filteringInput1CheckBox.Name = "filteringInput1CheckBox";
            this.filteringInput1CheckBox.Size = new Size(152, 17);
            this.filteringInput1CheckBox.TabIndex = 0;
            this.filteringInput1CheckBox.Text = "Enable PID Filter in Input 1";
            this.filteringInput1CheckBox.UseVisualStyleBackColor = true;
            this.filteringInput1CheckBox.CheckedChanged += new EventHandler(this.FilteringInputCheckBoxCheckedChanged);
            // 
            // filteringInput2CheckBox
            // 
            this.filteringInput2CheckBox.AutoSize = true;
            this.filteringInput2CheckBox.Location = new Point(33, 60);
            this.filteringInput2CheckBox.Name = "filteringInput2CheckBox";
            this.filteringInput2CheckBox.Size = new Size(152, 17);
            this.filteringInput2CheckBox.TabIndex = 1;
            this.filteringInput2CheckBox.Text = "Enable PID Filter in Input 2";
            this.filteringInput2CheckBox.UseVisualStyleBackColor = true;
            this.filteringInput2CheckBox.CheckedChanged += new EventHandler(this.FilteringInputCheckBoxCheckedChanged);
            // 
            // serviceLabel
            // 
            this.serviceLabel.AutoSize = true;
            this.serviceLabel.Location = new Point(30, 90);
            this.serviceLabel.Name = "serviceLabel";
            this.serviceLabel.Size = new Size(46, 13);
            this.serviceLabel.TabIndex = 2;
            this.serviceLabel.Text = "Service:";
            // 
            // activeServiceTextBox
            // 
            this.activeServiceTextBox.Location = new Point(99, 87);
            this.activeServiceTextBox.Name = "activeServiceTextBox";
            this.activeServiceTextBox.ReadOnly = true;
            this.activeServiceTextBox.Size = new Size(97, 20);
            this.activeServiceTextBox.TabIndex = 3;
            this.activeServiceTextBox.Visible = false;
            // 
            // activeServicesComboBox
            // 
            this.activeServicesComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.activeServicesComboBox.FormattingEnabled = true;
            this.activeServicesComboBox.Location = new Point(99, 87);
            this.activeServicesComboBox.Name = "activeServicesComboBox";
            this.activeServicesComboBox.Size = new Size(120, 21);
            this.activeServicesComboBox.TabIndex = 2;
            this.activeServicesComboBox.SelectedIndexChanged += new EventHandler(this.ActiveServicesComboBoxSelectedIndexChanged);
            // 
            // inputLabel
            // 
            this.inputLabel.AutoSize = true;
            this.inputLabel.Location = new Point(250, 90);
            this.inputLabel.Name = "inputLabel";
            this.inputLabel.Size = new Size(31, 13);
            this.inputLabel.TabIndex = 15;
            this.inputLabel.Text = "Input";
            // 
            // inputTextBox
            // 
            this.inputTextBox.Location = new Point(292, 87);
            this.inputTextBox.Name = "inputTextBox";
            this.inputTextBox.ReadOnly = true;
            this.inputTextBox.Size = new Size(20, 20);
            this.inputTextBox.TabIndex = 4;
            // 
            // sidTextBox
            // 
            this.sidTextBox.Location = new Point(369, 87);
            this.sidTextBox.Name = "sidTextBox";
            this.sidTextBox.ReadOnly = true;
            this.sidTextBox.Size = new Size(40, 20);
            this.sidTextBox.TabIndex = 5;
            // 
            // sidLabel
            // 
            this.sidLabel.AutoSize = true;
            this.sidLabel.Location = new Point(333, 90);
            this.sidLabel.Name = "sidLabel";
            this.sidLabel.Size = new Size(25, 13);
            this.sidLabel.TabIndex = 17;
            this.sidLabel.Text = "SID";
            // 
            // out1Label
            // 
            this.out1Label.AutoSize = true;
            this.out1Label.Location = new Point(431, 90);
            this.out1Label.Name = "out1Label";
            this.out1Label.Size = new Size(33, 13);
            this.out1Label.TabIndex = 19;
            this.out1Label.Text = "Out 1";
            // 
            // out1CheckBox
            // 
            this.out1CheckBox.AutoCheck = false;
            this.out1CheckBox.AutoSize = true;
            this.out1CheckBox.Location = new Point(476, 90);
            this.out1CheckBox.Name = "out1CheckBox";
            this.out1CheckBox.Size = new Size(15, 14);
            this.out1CheckBox.TabIndex = 6;
            this.out1CheckBox.UseVisualStyleBackColor = true;
            // 
            // out2CheckBox
            // 
            this.out2CheckBox.AutoCheck = false;
            this.out2CheckBox.AutoSize = true;
            this.out2CheckBox.Location = new Point(556, 90);
            this.out2CheckBox.Name = "out2CheckBox";
            this.out2CheckBox.Size = new Size(15, 14);
            this.out2CheckBox.TabIndex = 7;
            this.out2CheckBox.UseVisualStyleBackColor = true;
            // 
            // out2Label
            // 
            this.out2Label.AutoSize = true;
            this.out2Label.Location = new Point(511, 90);
            this.out2Label.Name = "out2Label";
            this.out2Label.Size = new Size(33, 13);
            this.out2Label.TabIndex = 21;
            this.out2Label.Text = "Out 2";
            // 
            // pidListDataGridView
            // 
            this.pidListDataGridView.AllowUserToAddRows = false;
            this.pidListDataGridView.AllowUserToDeleteRows = false;
            this.pidListDataGridView.AllowUserToResizeRows = false;
            this.pidListDataGridView.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            this.pidListDataGridView.Columns.AddRange(new DataGridViewColumn[] {
                this.pidColumn,
                this.streamTypeColumn,
                this.languageColumn,
                this.caColumn,
                this.filterColumn});
            this.pidListDataGridView.Location = new Point(33, 132);
            this.pidListDataGridView.MultiSelect = false;
            this.pidListDataGridView.Name = "pidListDataGridView";
            this.pidListDataGridView.RowHeadersVisible = false;
            this.pidListDataGridView.RowHeadersWidth = 20;
            this.pidListDataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.pidListDataGridView.ShowCellErrors = false;
            this.pidListDataGridView.ShowCellToolTips = false;
            this.pidListDataGridView.ShowEditingIcon = false;
            this.pidListDataGridView.ShowRowErrors = false;
            this.pidListDataGridView.Size = new Size(436, 217);
            this.pidListDataGridView.TabIndex = 8;
            this.pidListDataGridView.CellValueChanged += new DataGridViewCellEventHandler(this.PidListDataGridViewCellValueChanged);
            this.pidListDataGridView.CurrentCellDirtyStateChanged += new EventHandler(this.PidListDataGridViewCurrentCellDirtyStateChanged);
            // 
            // pidColumn
            // 
            this.pidColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.pidColumn.HeaderText = "PID";
            this.pidColumn.Name = "pidColumn";
            this.pidColumn.ReadOnly = true;
            this.pidColumn.Resizable = DataGridViewTriState.False;
            this.pidColumn.Width = 60;
            // 
            // streamTypeColumn
            // 
            this.streamTypeColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.streamTypeColumn.HeaderText = "Type";
            this.streamTypeColumn.Name = "streamTypeColumn";
            this.streamTypeColumn.ReadOnly = true;
            this.streamTypeColumn.Resizable = DataGridViewTriState.False;
            this.streamTypeColumn.Width = 200;
            // 
            // languageColumn
            // 
            this.languageColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.languageColumn.HeaderText = "Language";
            this.languageColumn.Name = "languageColumn";
            this.languageColumn.ReadOnly = true;
            this.languageColumn.Resizable = DataGridViewTriState.False;
            this.languageColumn.Width = 60;
            // 
            // caColumn
            // 
            this.caColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.caColumn.HeaderText = "CA";
            this.caColumn.Name = "caColumn";
            this.caColumn.ReadOnly = true;
            this.caColumn.Resizable = DataGridViewTriState.False;
            this.caColumn.Width = 30;
            // 
            // filterColumn
            // 
            this.filterColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.filterColumn.HeaderText = "Filter";
            this.filterColumn.Name = "filterColumn";
            this.filterColumn.Resizable = DataGridViewTriState.False;
            this.filterColumn.Width = 60;
            // 
            // ucPidFiltering
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pidListDataGridView);
            this.Controls.Add(this.out2CheckBox);
            this.Controls.Add(this.out2Label);
            this.Controls.Add(this.out1CheckBox);
            this.Controls.Add(this.out1Label);
            this.Controls.Add(this.sidTextBox);
            this.Controls.Add(this.sidLabel);
            this.Controls.Add(this.inputTextBox);
            this.Controls.Add(this.inputLabel);
            this.Controls.Add(this.activeServiceTextBox);
            this.Controls.Add(this.activeServicesComboBox);
            this.Controls.Add(this.serviceLabel);
            this.Controls.Add(this.filteringInput2CheckBox);
            this.Controls.Add(this.filteringInput1CheckBox);
            this.Name = "ucPidFiltering";
            this.Size = new Size(645, 500);
            ((ISupportInitialize)(this.pidListDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
