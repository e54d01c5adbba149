/*
 * A user control that lists a module's output services in one grid, lets the user activate each
 * service on one or two outputs, and lets them edit its ID, LCN, HD number and edited name.
 * Service lists come in through InitializeValues or the ListOfServices/ListOfServices2 setters,
 * which deep-copy them into listOfServices/listOfServices2 as a saved baseline and rebuild the
 * grid rows. The getters go the other way and rebuild ProgramStruct values from the grid rows.
 * Every edit compares the grid with that baseline and raises ChangesHappened. ChangeParameters
 * makes the grid the new baseline and RestoreParameters puts the baseline back into the grid.
 * While services are toggled, the control sums the bandwidth of the active services into an
 * estimated output multiplex percentage, shown in a progress bar and a coloured label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Linq;
using System.Windows.Forms;
using CabeceraUserControls.Utils;
using QuanoLix;
using QuanoLix.Classes;
using QuanoLix.Sections;

namespace CabeceraUserControls
{
    public partial class ucOutputServices : UserControl, IChangesInParameters, IInitializeLanguage
    {
        /// <summary>
        /// Column indexes into servicesDataGrid. They must match the order of the AddRange call in
        /// InitializeComponent, and the object arrays built by GetRowFromService rely on the same
        /// order.
        /// </summary>
        private const int ColumnPositionInput = 0;
        private const int ColumnPositionServiceName = 1;
        private const int ColumnPositionId = 2;
        private const int ColumnPositionActive1 = 3;
        private const int ColumnPositionActive2 = 4;
        private const int ColumnPositionIdEditable = 5;
        private const int ColumnPositionBw = 6;
        private const int ColumnPositionCa = 7;
        private const int ColumnPositionLcn = 8;
        private const int ColumnPositionHd = 9;
        private const int ColumnPositionServiceNameEd = 10;

        /// <summary>
        /// Allowed range and step for the editable service ID, taken from S21OutputServices in
        /// InitializeValues. Typed values are checked against Min and Max, and Inc is only passed
        /// on to the limits message. When both Max and Inc are 0, the ID Edit column is hidden.
        /// </summary>
        public int IdEditMin { get; set; }
        public int IdEditMax { get; set; }
        public int IdEditInc { get; set; }

        /// <summary>
        /// LCN range and step, used in the same way as the ID range and also copied into services
        /// that arrive without their own range.
        /// </summary>
        public int LcnMin { get; set; }
        public int LcnMax { get; set; }
        public int LcnInc { get; set; }

        /// <summary>
        /// HD range and step. It only matters when moduleType is Galvaro8320, the only case in
        /// which the HD column is shown and HD values are read or copied.
        /// </summary>
        public int HdMin { get; set; }
        public int HdMax { get; set; }
        public int HdInc { get; set; }

        /// <summary>
        /// Fixed at construction. It selects which columns are visible, the shape of each grid row,
        /// the active-output strings and whether a second output exists.
        /// </summary>
        private ModuleTypes moduleType;
        /// <summary>
        /// Backing value for the Enabled property, which hides the inherited one. The base
        /// control's Enabled state is never changed here.
        /// </summary>
        private bool enabled = true;
        private bool workingWithoutConnection;
        
        /// <summary>
        /// Localised combo box captions. The code finds out which output is selected by comparing
        /// SelectedItem with these strings, so they must be loaded before any selection is made.
        /// </summary>
        private string output1Text;
        private string output2Text;
        private string activeHeaderText;

        /// <summary>
        /// Saved baseline for input 1 and input 2. These lists hold deep copies made by the setters
        /// and are the reference for change detection, for the Previous* lookups and for the
        /// original service names.
        /// </summary>
        private List<S21OutputServices.ProgramStruct> listOfServices;
        private List<S21OutputServices.ProgramStruct> listOfServices2;
        /// <summary>
        /// Cached images for the CA column. GetServiceFromRow works out the encrypted flag by
        /// comparing a cell's image with lockBitmap.
        /// </summary>
        private Bitmap lockBitmap = ImageManager.Lock as Bitmap;
        private Bitmap emptyBitmap = ImageManager.Empty as Bitmap;

        /// <summary>
        /// Saved output multiplex bandwidth percentages for output 1 and output 2, as last set
        /// through OutputMuxBw/OutputMuxBw2.
        /// </summary>
        float outputMuxBw = 0;
        float outputMuxBw2 = 0;
        /// <summary>
        /// Displayed values for each output: either the saved value or the live estimate from
        /// CalculateEstimatedOutputMuxBw. The label colour is chosen from these copies, not from
        /// the saved fields.
        /// </summary>
        float outputMuxBwCopy;
        float outputMuxBw2Copy;
        /// <summary>
        /// Baseline pass-through state. ReadServicesButtonClick compares it with the check box to
        /// decide whether to send the pass-through parameter.
        /// </summary>
        private bool passThrough;

        #region Properties

        /// <summary>
        /// Getter returns fresh ProgramStruct values rebuilt from the grid rows whose input cell is
        /// 1, so it reflects unsaved edits rather than the baseline list.
        /// </summary>
        public List<S21OutputServices.ProgramStruct> ListOfServices
        {
            get
            {
                var listOfServices = new List<S21OutputServices.ProgramStruct>();
                if (servicesDataGrid.Rows.Count > 0)
                {
                    foreach (DataGridViewRow row in servicesDataGrid.Rows)
                    {
                        // The input cell holds the boxed int 1 or 2 that UpdateGrids passed to
                        // GetRowFromService, so this unboxing cast only works for rows created
                        // there.
                        if ((int)row.Cells[ColumnPositionInput].Value == 1)
                        {
                            S21OutputServices.ProgramStruct service = GetServiceFromRow(row);
                            listOfServices.Add(service);
                        }
                    }
                }
                return listOfServices;
            }

            set
            {
				// When no ID range was supplied (Max and Inc both 0), the ID Edit column is
				// hidden. Once hidden, it is never shown again by this control.
				if (IdEditMax == 0 && IdEditInc == 0)
				{
					this.idEditColumn.Visible = false;
				}

                // Always replaces the baseline with copies, so later changes to the caller's list
                // or its ActiveOutputList do not reach this control, and grid edits do not reach
                // the caller. This setter must run before ListOfServices2 on a fresh control,
                // because UpdateGrids walks listOfServices without checking for null.
                this.listOfServices = new List<S21OutputServices.ProgramStruct>();

                if (value != null && value.Count > 0)
                {
					// Hacemos una copia de cada servicio y los guardamos en la lista listOfServices
                    for (int i = 0; i < value.Count; i++)
                    {
                        S21OutputServices.ProgramStruct service = GetServiceCopy(value[i]);
                        this.listOfServices.Add(service);
                    }
                }
                else
                {
                    // A null or empty list also resets output 1's bandwidth display to 0%.
                    OutputMuxBw = "0";
                }

                // Rebuilds every row from both baseline lists, so any unsaved grid edits for
                // either input are thrown away.
                UpdateGrids();
            }
        }

        /// <summary>
        /// Same as ListOfServices but for rows whose input cell is 2, which only exist on twin
        /// modules.
        /// </summary>
        public List<S21OutputServices.ProgramStruct> ListOfServices2
        {
            get
            {
                var listOfServices = new List<S21OutputServices.ProgramStruct>();
                if (servicesDataGrid.Rows.Count > 0)
                {
                    foreach (DataGridViewRow row in servicesDataGrid.Rows)
                    {
                        if ((int)row.Cells[ColumnPositionInput].Value == 2)
                        {
                            S21OutputServices.ProgramStruct service = GetServiceFromRow(row);
                            listOfServices.Add(service);
                        }
                    }
                }
                return listOfServices;
            }

            set
            {
				if (IdEditMax == 0 && IdEditInc == 0)
				{
					this.idEditColumn.Visible = false;
				}

                // Unlike the input 1 setter, this one creates the list inside each branch. On a
                // null or empty value it still ends with an empty list, so UpdateGrids and the
                // lookup helpers never see null after this runs.
                if (value != null && value.Count > 0)
                {
                    this.listOfServices2 = new List<S21OutputServices.ProgramStruct>();

                    for (int i = 0; i < value.Count; i++)
                    {
                        S21OutputServices.ProgramStruct service = GetServiceCopy(value[i]);
                        this.listOfServices2.Add(service);
                    }
                }
                else
                {
                    listOfServices2 = new List<S21OutputServices.ProgramStruct>();
                    OutputMuxBw2 = "0";
                }

                UpdateGrids();
            }
        }

        /// <summary>
        /// The getter returns the progress bar's integer value, which is whichever output was last
        /// drawn and is capped at 100, not the stored float.
        /// </summary>
        public string OutputMuxBw
        {
            get
            {
                return outputMuxBwProgressBar.Value.ToString();
            }

            set
            {
                // An empty string is treated as 0 so that float.Parse does not throw. A null value
                // is not handled here.
                if (value == "") value = "0";

                // Parsed with the es-ES culture, where a comma is the decimal separator, and
                // divided by 100. For example, "4550" gives 45.5 and is shown as "45,50%", and
                // "0,5" gives 0.005, which the next check turns into 0.
                outputMuxBw = float.Parse(value, CultureInfo.GetCultureInfo("es-ES"))/100;
                if (outputMuxBw < 0.01)
                    outputMuxBw = 0;
                outputMuxBwCopy = outputMuxBw;
                // ProgressBar.Value only accepts values up to the bar's Maximum (100 by default),
                // so overloads are capped here while the label still shows the real figure.
                if (outputMuxBwCopy > 100)
                    outputMuxBwProgressBar.Value = 100;
                else
                    outputMuxBwProgressBar.Value = (int)outputMuxBwCopy;
                outputMuxBwValueLabel.Text = outputMuxBwCopy.ToString("F02", CultureInfo.GetCultureInfo("es-ES")) + "%";
                // These two calls run last and redraw the bar and label for whichever output the
                // combo box shows. So setting output 1's value while output 2 is selected leaves
                // output 2's figures on screen.
                ChangeOutputMuxBwValueByInput();
                ChangeOutputMuxBwLabelForeColor();
            }
        }

        /// <summary>
        /// Setter for output 2, with the same parsing, 0.01 floor and capping as OutputMuxBw. The
        /// getter also reads the shared progress bar.
        /// </summary>
        public string OutputMuxBw2
        {
            get
            {
                return outputMuxBwProgressBar.Value.ToString();
            }

            set
            {
                if (value == "") value = "0";

                outputMuxBw2 = float.Parse(value, CultureInfo.GetCultureInfo("es-ES")) / 100;

                if (outputMuxBw2 < 0.01) 
                    outputMuxBw2 = 0;

                outputMuxBw2Copy = outputMuxBw2;

                if (outputMuxBw2Copy > 100)
                    outputMuxBwProgressBar.Value = 100;
                else
                    outputMuxBwProgressBar.Value = (int)outputMuxBw2Copy;

                outputMuxBwValueLabel.Text = outputMuxBw2Copy.ToString("F02", CultureInfo.GetCultureInfo("es-ES")) + "%";
                
                ChangeOutputMuxBwValueByInput();
                ChangeOutputMuxBwLabelForeColor();
            }
        }

        /// <summary>
        /// The getter reads the check box and the setter also writes the baseline field, so
        /// assigning this property resets the pass-through change state. Setting Checked fires
        /// PassThroughCheckBoxCheckedChanged when the value really changes.
        /// </summary>
        public bool PassThrough
        {
            get
            {
                return passThroughCheckBox.Checked;
            }

            set
            {
                passThrough = value;
                passThroughCheckBox.Checked = value;
                UpdatePassThroughView();
            }
        }

        public string ActiveOutput1 { get; set; }

        public string ActiveOutput2 { get; set; }

        public string ActiveOutputAll { get; set; }

        public string ActiveNo { get; set; }

        /// <summary>
        /// In offline mode the read, clear-all and activate-all buttons are hidden.
        /// InitializeValues also disables editing when this flag is already set.
        /// </summary>
        public bool WorkingWithoutConnection
        {
            get
            {
                return workingWithoutConnection;
            }

            set
            {
                workingWithoutConnection = value;
                readServicesButton.Visible = !value;
                clearAllButton.Visible = !value;
                activeAllButton.Visible = !value;
            }
        }

        /// <summary>
        /// Hides Control.Enabled. Instead of disabling the control, it makes the user-editable
        /// columns read-only and greys out every column's default style, so the grid stays
        /// scrollable and selectable.
        /// </summary>
        public new bool Enabled
        {
            get
            {
                return enabled;
            }

            set
            {
                enabled = value;

                // Only the active, ID Edit, LCN, HD and edited-name columns change here. The
                // designer already makes the other columns read-only.
                servicesDataGrid.Columns[ColumnPositionActive1].ReadOnly = !value;
                servicesDataGrid.Columns[ColumnPositionActive2].ReadOnly = !value;
                servicesDataGrid.Columns[ColumnPositionIdEditable].ReadOnly = !value;

                servicesDataGrid.Columns[ColumnPositionLcn].ReadOnly = !value;
                servicesDataGrid.Columns[ColumnPositionHd].ReadOnly = !value;

                servicesDataGrid.Columns[ColumnPositionServiceNameEd].ReadOnly = !value;

                // Restores the normal look: white cells, black text and the system highlight
                // colour for selection.
                if (value) //enabled
                {
                    foreach (DataGridViewColumn column in servicesDataGrid.Columns)
                    {
                        column.DefaultCellStyle.BackColor = Color.White;
                        column.DefaultCellStyle.ForeColor = Color.Black;
                        column.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
                        column.DefaultCellStyle.SelectionForeColor = Color.White;
                    }
                }
                else
                {
                    foreach (DataGridViewColumn column in servicesDataGrid.Columns)
                    {
                        // The greyed style uses the same colours for selected and unselected
                        // cells, so the selection does not show while the control is disabled.
                        column.DefaultCellStyle.BackColor = Color.FromArgb(244, 244, 244);
                        column.DefaultCellStyle.ForeColor = Color.Gray;
                        column.DefaultCellStyle.SelectionBackColor = Color.FromArgb(244, 244, 244);
                        column.DefaultCellStyle.SelectionForeColor = Color.Gray;
                    }
                }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised by ChangeMade with true when the grid differs from the saved baseline and false
        /// when it matches again.
        /// </summary>
        public event Utils.ChangesHappenedDelegate ChangesHappened;
        
        /// <summary>
        /// Raised when pass-through is switched off, carrying the current input 1 services and the
        /// pass-through flag.
        /// </summary>
        public event Action<S21OutputServices> InitialLcnCheckingCommanded;

        /// <summary>
        /// Raised by the read-services button with an XML fragment, which is empty unless a
        /// pass-through change has to be sent.
        /// </summary>
        public event Utils.ProgramCommandedDelegate ReadServicesCommanded;
        
        #endregion

        #region Constructor

        /// <summary>
        /// The module type must be known before the language and layout steps, because both of them
        /// depend on it.
        /// </summary>
        public ucOutputServices(ModuleTypes moduleType)
        {
            InitializeComponent();

            this.moduleType = moduleType;
            
            // InitializeLanguage must come before InitializeLayout, because the layout selects
            // output1Text, which only has a value once the resources are loaded.
            InitializeLanguage();
            InitializeLayout();
        }

        #endregion

        #region Public and Protected Methods

        /// <summary>
        /// Loads captions from the entry assembly's resources for the current UI culture and
        /// rebuilds the output combo box. It can be called again later to switch language.
        /// </summary>
        public void InitializeLanguage()
        {
            var ci = System.Windows.Forms.Application.CurrentCulture;
            // The resource base name is looked up in the entry assembly, not in this library, so
            // the hosting application must supply these strings.
            var resources = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera",
                                                System.Reflection.Assembly.GetEntryAssembly());
            //--- Control Labels ---
            readServicesButton.Text = resources.GetString("ucOutputServices_ReadServices", ci);
            outputMuxBwLabel.Text = resources.GetString("ucOutputServices_OutputMuxBW", ci);
            //--- DataGridView Columns ---
            inputColumn.HeaderText = resources.GetString("ucOutputServices_Entrada", ci);
            serviceNameColumn.HeaderText = resources.GetString("ucOutputServices_ServiceName", ci);
            bwColumn.HeaderText = resources.GetString("ucOutputServices_ServiceBW", ci);
            idColumn.HeaderText = resources.GetString("ucOutputServices_ProgramNumber", ci);
            caColumn.HeaderText = resources.GetString("ucOutputServices_Encrypted", ci);
            idEditColumn.HeaderText = resources.GetString("ucOutputServices_SIDEditable", ci);
            serviceNameEdColumn.HeaderText = resources.GetString("ucOutputServices_ServiceNameEd", ci);
            //--- Combobox Items ---
            output1Text = resources.GetString("ucOutputServices_Output1", ci);
            output2Text = resources.GetString("ucOutputServices_Output2", ci);
            //--- Column Header Text ---
            activeHeaderText = resources.GetString("ucOutputServices_Active", ci);

            outputMuxBwLabel.Text = resources.GetString("ucOutputServices_OutputMuxBW", ci);
            readServicesButton.Text = resources.GetString("ucOutputServices_ReadServices", ci);
            clearAllButton.Text = resources.GetString("ucOutputServices_ClearAll", ci);
            activeAllButton.Text = resources.GetString("ucOutputServices_ActiveAll", ci);

            // Keeps the selected index across the rebuild. Because the items are replaced by
            // translated strings, SelectedItem would no longer match anything.
            var oldIndex = -1;
            if (outputComboBox.Items.Count > 0)
            {
                oldIndex = outputComboBox.SelectedIndex;
            }
            outputComboBox.Items.Clear();
            // Twin modules get two outputs to choose from, while other modules get only output 1,
            // and InitializeLayout hides the combo box for them.
            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(this.moduleType))
            {
                outputComboBox.Items.Add(output1Text);
                outputComboBox.Items.Add(output2Text);
            }
            else
            {
                outputComboBox.Items.Add(output1Text);
            }
            // Setting SelectedIndex raises SelectedIndexChanged, which redraws the column
            // visibility, the bandwidth figures and the active count for the restored output. An
            // index of -1 leaves nothing selected.
            outputComboBox.SelectedIndex = oldIndex;
        }

        /// <summary>
        /// Shows the HD column only for Galvaro8320. Shows the output selector and edited-name
        /// column only for twin modules. Always starts with output 1 selected.
        /// </summary>
        private void InitializeLayout()
        {
            if (this.moduleType == ModuleTypes.Galvaro8320)
            {
                hdColumn.Visible = true;
            }
            else
            {
                hdColumn.Visible = false;
            }

            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(this.moduleType))
            {
                // Selecting an item raises OutputComboBoxSelectedIndexChanged. On a new control
                // the grid is still empty, so the change check inside it finds nothing and shows
                // the saved 0% values.
                outputComboBox.SelectedItem = output1Text;
                outputComboBox.Visible = true;
                serviceNameEdColumn.Visible = true;
            }
            else
            {
                outputComboBox.SelectedItem = output1Text;
                outputComboBox.Visible = false;
                serviceNameEdColumn.Visible = false;
            }
        }

        /// <summary>
        /// Loads a full configuration. It does nothing if the object or its input 1 list is null.
        /// </summary>
        public void InitializeValues(S21OutputServices outputServices)
        {
            if (outputServices == null)
                return;
			if (outputServices.ListOfServices == null)
				return;

			// The ranges must be set before the lists are assigned, because GetServiceCopy falls
			// back to these control-level ranges, and the list setters use the ID range to decide
			// whether to hide the ID Edit column.
			LcnMin = outputServices.LcnMin;
			LcnMax = outputServices.LcnMax;
			LcnInc = outputServices.LcnInc;

			HdMin = outputServices.HdMin;
			HdMax = outputServices.HdMax;
			HdInc = outputServices.HdInc;

			IdEditMin = outputServices.IdEditableMin;
			IdEditMax = outputServices.IdEditablMax;
			IdEditInc = outputServices.IdEditablInc;

            // Input 1 is assigned before input 2 because UpdateGrids needs listOfServices to be
            // non-null. Each bandwidth setter runs after its list setter, because an empty list
            // first resets the figure to 0.
            ListOfServices = outputServices.ListOfServices;
            OutputMuxBw = outputServices.OutputMuxBw;

            ListOfServices2 = outputServices.ListOfServices2;
            OutputMuxBw2 = outputServices.OutputMuxBw2;

            // These strings are the values that GetServiceFromRow writes into ActiveOutput for the
            // four combinations of the two active check boxes.
            ActiveOutput1 = outputServices.ActiveOutput1;
            ActiveOutput2 = outputServices.ActiveOutput2;
            ActiveOutputAll = outputServices.ActiveOutputAll;
            ActiveNo = outputServices.ActiveNo;

            // When offline, the control is loaded read-only through the Enabled property, not the
            // base control state.
            if (workingWithoutConnection)
                Enabled = false;
        }

        /// <summary>
        /// Replaces both baselines and bandwidth figures without touching the ranges or
        /// active-output strings. Any unsaved grid edits are lost.
        /// </summary>
        public void UpdateValues(S21OutputServices newOutputServices)
        {
            ListOfServices = newOutputServices.ListOfServices;
            OutputMuxBw = newOutputServices.OutputMuxBw;

            ListOfServices2 = newOutputServices.ListOfServices2;
            OutputMuxBw2 = newOutputServices.OutputMuxBw2;
        }

        /// <summary>
        /// Only the two service lists are filled in from the grid. Bandwidth, ranges and
        /// pass-through are left at the defaults of a new S21OutputServices.
        /// </summary>
        public S21OutputServices GetProgramValues()
        {
            var outputServices = new S21OutputServices();
            outputServices.ListOfServices = ListOfServices;
            outputServices.ListOfServices2 = ListOfServices2;
            
            return outputServices;
        }

        /// <summary>
        /// Called after every accepted edit. It recomputes whether the grid differs from the
        /// baseline, so listeners also hear when an edit brings the grid back to its saved state.
        /// </summary>
        private void ChangeMade()
        {
			bool thereAreChangesInParameters = ThereAreChangesInParameters();
			if (ChangesHappened != null)
				ChangesHappened(thereAreChangesInParameters);
        }

		// Función para saber si hay algún cambio entre los valores iniciales (copias de seguridad almacenadas en la lista de servicios) con respecto a los actuales (los que hay ahora en el dataGrid de servicios)
        public bool ThereAreChangesInParameters()
        {
			// Compares each service rebuilt from the grid with the first baseline entry that has
			// the same program number. Only the active flags, ID Edit, LCN, HD and edited name are
			// compared, not bandwidth or CA. Input 2 is checked only if input 1 showed no
			// difference.
			bool thereAreChangesInParameters = false;

			var newListOfServices = ListOfServices;
			for (int i = 0; i < newListOfServices.Count; i++) // Por cada servicio de la lista "new"
			{
				// Every grid row is built from a baseline entry, so a match is expected. Duplicate
				// program numbers in one list are matched to their first occurrence.
				var savedProgram = listOfServices.Where(p => p.ProgramNumber == newListOfServices[i].ProgramNumber).FirstOrDefault(); // Guardo el primer servicio con el mismo ProgramNumber que se encuentre en la lista guardada
				// The saved edited name goes through GetServiceNameEd, just as the grid value did
				// in GetServiceFromRow. That way a prefix added in that step appears on both sides
				// and is not counted as a change.
				if (newListOfServices[i].Active != savedProgram.Active ||
					newListOfServices[i].ActiveOutput != savedProgram.ActiveOutput ||
					newListOfServices[i].IdEdit != savedProgram.IdEdit ||
					newListOfServices[i].Lcn != savedProgram.Lcn ||
					newListOfServices[i].Hd != savedProgram.Hd ||
					newListOfServices[i].ServiceNameEd != GetServiceNameEd(newListOfServices[i].ProgramNumber, savedProgram.ServiceNameEd, 1))
				{
					thereAreChangesInParameters = true;
					break;
				}
			}

			if (!thereAreChangesInParameters)
			{
				var newListOfServices2 = ListOfServices2;
				for (int i = 0; i < newListOfServices2.Count; i++) // Por cada servicio de la lista "new2"
				{
					var savedProgram = listOfServices2.Where(p => p.ProgramNumber == newListOfServices2[i].ProgramNumber).FirstOrDefault(); // Guardo el primer servicio con el mismo ProgramNumber que se encuentre en la lista guardada 2
					if (newListOfServices2[i].Active != savedProgram.Active ||
						newListOfServices2[i].ActiveOutput != savedProgram.ActiveOutput ||
						newListOfServices2[i].IdEdit != savedProgram.IdEdit ||
						newListOfServices2[i].Lcn != savedProgram.Lcn ||
						newListOfServices2[i].Hd != savedProgram.Hd ||
						newListOfServices2[i].ServiceNameEd != GetServiceNameEd(newListOfServices2[i].ProgramNumber, savedProgram.ServiceNameEd, 2))
					{
						thereAreChangesInParameters = true;
						break;
					}
				}
			}

			return thereAreChangesInParameters;
        }

        /// <summary>
        /// Takes the grid's current services and pass-through state as the new baseline. The
        /// bandwidth fields are not updated here.
        /// </summary>
        public void ChangeParameters()
        {
            listOfServices = ListOfServices;
            listOfServices2 = ListOfServices2;
            passThrough = PassThrough;
        }

        /// <summary>
        /// Rebuilds the grid from the baseline, then redraws the bandwidth for the selected output
        /// from the saved values, which drops any starred estimate.
        /// </summary>
        public void RestoreParameters()
        {
            ListOfServices = listOfServices;
            ListOfServices2 = listOfServices2;
            outputMuxBwCopy = outputMuxBw;
            outputMuxBw2Copy = outputMuxBw2;
            // If output 2, or nothing, is selected, the output 2 figures are shown.
            if ((string)outputComboBox.SelectedItem == output1Text)
            {
                outputMuxBwValueLabel.Text = outputMuxBwCopy.ToString("F02", CultureInfo.GetCultureInfo("es-ES")) + "%";

                if (outputMuxBwCopy > 100)
                    outputMuxBwProgressBar.Value = 100;
                else
                    outputMuxBwProgressBar.Value = (int)outputMuxBwCopy;
            }
            else
            {
                outputMuxBwValueLabel.Text = outputMuxBw2Copy.ToString("F02", CultureInfo.GetCultureInfo("es-ES")) + "%";

                if (outputMuxBw2Copy > 100)
                    outputMuxBwProgressBar.Value = 100;
                else
                    outputMuxBwProgressBar.Value = (int)outputMuxBw2Copy;
            }

            // Reapplying the baseline pass-through state sets the check box, and if that changes
            // its state, the handler rebuilds the grid once more and raises ChangesHappened.
            PassThrough = passThrough;

            ChangeOutputMuxBwLabelForeColor();
        }

		// Función que hace una copia de un servicio
        private S21OutputServices.ProgramStruct GetServiceCopy(S21OutputServices.ProgramStruct service)
        {
			// Se crea un nuevo servicio con los campos del servicio service
            var newService = new S21OutputServices.ProgramStruct();
            // Builds a separate ProgramStruct field by field. ActiveOutputList is copied into a
            // new list so that the baseline and the caller never share one list object.
            newService.Active = service.Active;
            newService.ActiveOutput = service.ActiveOutput;
            // This loop throws if the source service has a null ActiveOutputList.
            newService.ActiveOutputList = new List<string>();
            foreach (var activeOutput in service.ActiveOutputList)
                newService.ActiveOutputList.Add(activeOutput);
            newService.Encrypted = service.Encrypted;
            newService.ProgramNumber = service.ProgramNumber;
            newService.ServiceBw = service.ServiceBw;
            newService.ServiceName = service.ServiceName;
            newService.ServiceNameEd = service.ServiceNameEd;

			newService.IdEdit = service.IdEdit;
			newService.IdEditMin = service.IdEditMin;
			newService.IdEditMax = service.IdEditMax;
			newService.IdEditInc = service.IdEditInc;
			// A service that arrives without its own ID range (Max and Inc both 0) takes the
			// control-level range. LCN and HD below follow the same rule.
			if (newService.IdEditMax == 0 && newService.IdEditInc == 0)
			{
				newService.IdEditMin = IdEditMin;
				newService.IdEditMax = IdEditMax;
				newService.IdEditInc = IdEditInc;
			}

			newService.Lcn = service.Lcn;
			newService.LcnMin = service.LcnMin;
			newService.LcnMax = service.LcnMax;
			newService.LcnInc = service.LcnInc;
			if (newService.LcnMax == 0 && newService.LcnInc == 0)
			{
				newService.LcnMin = LcnMin;
				newService.LcnMax = LcnMax;
				newService.LcnInc = LcnInc;
			}

			// HD fields are copied only for Galvaro8320. Other modules get the ProgramStruct
			// defaults for them.
			if (this.moduleType == ModuleTypes.Galvaro8320)
			{
				newService.Hd = service.Hd;
				newService.HdMin = service.HdMin;
				newService.HdMax = service.HdMax;
				newService.HdInc = service.HdInc;

				if (newService.HdMax == 0 && newService.HdInc == 0)
				{
					newService.HdMin = HdMin;
					newService.HdMax = HdMax;
					newService.HdInc = HdInc;
				}
			}

            return newService;
        }

		// Función que devuelve un nuevo servicio S21OutputServices.ProgramStruct a partir de una fila row del dataGrid
        private S21OutputServices.ProgramStruct GetServiceFromRow(DataGridViewRow row)
        {
            // Reverse of GetRowFromService. The service name comes from the baseline by program
            // number and input, because the grid shows a cleaned name.
            var newService = new S21OutputServices.ProgramStruct();

			// Se coge el nombre del servicio a partir del número de servicio
            newService.ServiceName = GetServiceName(row.Cells[ColumnPositionId].Value.ToString(), (int)row.Cells[ColumnPositionInput].Value);

            // Twin modules encode the two active check boxes as one of four strings: both, output
            // 1 only, output 2 only, or neither. Other modules use the single Active bool from the
            // first active column.
            Bitmap caBitmap;

            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
            {
                // These casts need non-null bool cells, which GetRowFromService always provides
                // for both active columns.
                var active1 = (bool)row.Cells[ColumnPositionActive1].Value;
                var active2 = (bool)row.Cells[ColumnPositionActive2].Value;
                if (active1 && active2)
                {
                    newService.ActiveOutput = ActiveOutputAll;
                }
                else if (active1 && !active2)
                {
                    newService.ActiveOutput = ActiveOutput1;
                }
                else if (!active1 && active2)
                {
                    newService.ActiveOutput = ActiveOutput2;
                }
                else
                {
                    newService.ActiveOutput = ActiveNo;
                }
                // The allowed-values list is rebuilt with three entries: ActiveOutputAll is not
                // included, even though it can be the chosen value above.
                newService.ActiveOutputList = new List<string> {ActiveOutput1, ActiveOutput2, ActiveNo};

                // An empty edited-name cell becomes an empty string, and GetServiceNameEd then
                // returns it unchanged.
                var serviceNameEd = row.Cells[ColumnPositionServiceNameEd].Value == null ? 
					string.Empty : row.Cells[ColumnPositionServiceNameEd].Value.ToString();
                newService.ServiceNameEd = GetServiceNameEd(row.Cells[ColumnPositionId].Value.ToString(), serviceNameEd, (int)row.Cells[ColumnPositionInput].Value);
            }
            else
            {
                newService.Active = (bool)row.Cells[ColumnPositionActive1].Value;
            }

            // The encrypted flag is not stored in a cell. It is worked out by comparing the CA
            // image with the cached lock bitmap.
            caBitmap = (Bitmap)row.Cells[ColumnPositionCa].Value;

            if (caBitmap.ImagesAreEquals(lockBitmap)) newService.Encrypted = true;
            else newService.Encrypted = false;

            newService.ServiceBw = row.Cells[ColumnPositionBw].Value.ToString();

            newService.ProgramNumber = row.Cells[ColumnPositionId].Value.ToString();

            // An empty ID Edit cell reads as 0. A non-numeric value throws here, although
            // TextBoxColumnLeave replaces such text with "0" when the editor loses focus.
            if (row.Cells[ColumnPositionIdEditable].Value == null || string.IsNullOrEmpty(row.Cells[ColumnPositionIdEditable].Value.ToString()))
                newService.IdEdit = 0;
            else
                newService.IdEdit = Int32.Parse(row.Cells[ColumnPositionIdEditable].Value.ToString());

            // The row does not store ranges, so the control-level ranges are applied to every
            // service rebuilt from the grid.
            newService.IdEditMin = IdEditMin;
            newService.IdEditMax = IdEditMax;
            newService.IdEditInc = IdEditInc;

            if (row.Cells[ColumnPositionLcn].Value == null || string.IsNullOrEmpty(row.Cells[ColumnPositionLcn].Value.ToString()))
                newService.Lcn = 0;
            else
                newService.Lcn = Int32.Parse(row.Cells[ColumnPositionLcn].Value.ToString());

            newService.LcnMin = LcnMin;
            newService.LcnMax = LcnMax;
            newService.LcnInc = LcnInc;

            // HD is read only for Galvaro8320. For other modules, the HD cell is null or 0 and is
            // ignored.
            if (this.moduleType == ModuleTypes.Galvaro8320)
            {
				if (row.Cells[ColumnPositionHd].Value == null || string.IsNullOrEmpty(row.Cells[ColumnPositionHd].Value.ToString()))
					newService.Hd = 0;
				else
					newService.Hd = Int32.Parse(row.Cells[ColumnPositionHd].Value.ToString());

				newService.HdMin = HdMin;
				newService.HdMax = HdMax;
				newService.HdInc = HdInc;
            }

            return newService;
        }

		// Función que devuelve una fila del dataGridview a partir de un servicio S21OutputServices.ProgramStruct
        private object[] GetRowFromService(S21OutputServices.ProgramStruct service, int inputNumber)
        {
            // Builds the cell values for one grid row, in the column order of the constants.
            // Arrays shorter than the column count leave the trailing cells empty.
            Bitmap caBitmap;

            // The grid shows the cleaned name, while the baseline keeps the raw name that
            // GetServiceName and GetServiceNameEd use later.
            string serviceName = ServiceName.CleanName(service.ServiceName);

            if (service.Encrypted) caBitmap = lockBitmap;
            else caBitmap = emptyBitmap;

			object[] serviceRow;
			// Galvaro8320 is tested first and gets an HD cell. The second active column is always
			// false for it, as it is in the non-twin case.
			if (this.moduleType == ModuleTypes.Galvaro8320)
			{
				// Orden Servicios: InputNumber, ServiceName, ProgramNumber, Active, false, SidEdit, ServiceBw, Ca, Lcn, Hd
				serviceRow = new object[] { inputNumber, serviceName, service.ProgramNumber, service.Active, false, service.IdEdit, service.ServiceBw, caBitmap, service.Lcn, service.Hd };
			}
			else if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(this.moduleType))
			{
				// Orden Servicios: InputNumber, ServiceName, ProgramNumber, Active1, Active2, SidEdit, ServiceBw, Ca, Lcn, 0, ServiceNameEd
				bool active1;
				bool active2;
				// Galvaro8078 uses the strings "SORTIE 1", "SORTIE 2" and "SORTIE TOUT" in
				// ActiveOutput, while other twin modules use "YES 1", "YES 2" and "YES ALL". The
				// all value sets both check boxes, and any other value sets neither.
				if (this.moduleType == ModuleTypes.Galvaro8078)
				{
					active1 = service.ActiveOutput == "SORTIE 1" || service.ActiveOutput == "SORTIE TOUT";
					active2 = service.ActiveOutput == "SORTIE 2" || service.ActiveOutput == "SORTIE TOUT";
				}
				else
				{
					active1 = service.ActiveOutput == "YES 1" || service.ActiveOutput == "YES ALL";
					active2 = service.ActiveOutput == "YES 2" || service.ActiveOutput == "YES ALL";
				}
				var serviceNameEd = ServiceName.CleanName(service.ServiceNameEd);

				// The HD cell is 0 for twin modules, so the repeated-HD check can parse it. The
				// edited name goes last, cleaned like the service name.
				serviceRow = new object[] { inputNumber, serviceName, service.ProgramNumber, active1, active2, service.IdEdit, service.ServiceBw, caBitmap, service.Lcn, 0, serviceNameEd };
			}
			else
			{
				// Orden Servicios: InputNumber, ServiceName, ProgramNumber, Active, false, SidEdit, ServiceBw, Ca, Lcn
				serviceRow = new object[] { inputNumber, serviceName, service.ProgramNumber, service.Active, false, service.IdEdit, service.ServiceBw, caBitmap, service.Lcn };
			}
            
			return serviceRow;
        }

		// Función que devuelve un servicio S21OutputServices.ProgramStruct a partir del Sid (serviceId)
        private S21OutputServices.ProgramStruct GetService(string serviceId)
        {
			// Searches input 1 before input 2, so a program number present on both inputs always
			// resolves to its input 1 entry.
			for (int i = 0; i < listOfServices.Count; i++)
            {
                if (listOfServices[i].ProgramNumber == serviceId)
                {
                    return listOfServices[i];
                }
            }

            for (int j = 0; j < listOfServices2.Count; j++)
            {
                if (listOfServices2[j].ProgramNumber == serviceId)
                {
                    return listOfServices2[j];
                }
            }

            // An unknown program number returns the ProgramStruct default instead of null. The
            // change checks then compare the grid against that default's values.
            return S21OutputServices.ProgramStruct.GetDefault();
        }

		// Función que devuelve el ServiceName a partir del Sid (serviceId) - en el caso de que la entrada input sea 1 busca en la lista de servicios 1, en caso de 2 busca en la lista de servicios 2
        private string GetServiceName(string serviceId, int input)
        {
            // Any input other than 1 searches the input 2 list. An unmatched program number gives
            // an empty name.
            if (input == 1)
            {
                for (int i = 0; i < listOfServices.Count; i++)
                {
                    if (listOfServices[i].ProgramNumber == serviceId)
                    {
                        return listOfServices[i].ServiceName;
                    }
                }
            }
            else
            {
                for (int i = 0; i < listOfServices2.Count; i++)
                {
                    if (listOfServices2[i].ProgramNumber == serviceId)
                    {
                        return listOfServices2[i].ServiceName;
                    }
                }
            }

            return "";
        }

		// Función que devuelve el ServiceNameEd a partir del Sid (serviceId) - en el caso de que la entrada input sea 1 busca en la lista de servicios 1, en caso de 2 busca en la lista de servicios 2
        private string GetServiceNameEd(string serviceId, string serviceNameEd, int input)
        {
            // Rebuilds the edited name that will be stored by looking at the first character of
            // the original service name for that program and input. If the program is not found,
            // it returns an empty string.
            if (input == 1)
            {
                for (int i = 0; i < listOfServices.Count; i++)
                {
                    if (listOfServices[i].ProgramNumber == serviceId)
                    {
                        // Suma el primer caracter del servicio original + lo que corresponda de memoria
                        var firstChar = listOfServices[i].ServiceName.Length > 0 ? listOfServices[i].ServiceName[0] : '\0';

						// Si el caracter no está entre 1 y 7 ni entre 9 y 11: con 16 se añaden los 3 primeros caracteres del original, si no se devuelve el valor tal cual
						if (!((1 <= firstChar && firstChar <= 7) || (9 <= firstChar && firstChar <= 11)))
						{
							// When the first character's code is 16, the first three characters of
							// the original name are added in front instead of one. The same
							// already-prefixed test applies. Any other code outside 1–7 and 9–11
							// returns the value unchanged.
							if (firstChar == 16)
							{
								if (string.IsNullOrEmpty(serviceNameEd) || (listOfServices[i].ServiceName[0] == serviceNameEd[0] && listOfServices[i].ServiceNameEd.Length == serviceNameEd.Length))
									return serviceNameEd;
								else
									return listOfServices[i].ServiceName.Substring(0, 3) + serviceNameEd;
							}
							else
							{
								return serviceNameEd;
							}
						}

                        // Reached only for first-character codes 1–7 or 9–11. Because firstChar is
                        // a char, the + joins it as text in front of the edited name.
                        if (string.IsNullOrEmpty(serviceNameEd) || listOfServices[i].ServiceName[0] == serviceNameEd[0] && listOfServices[i].ServiceNameEd.Length == serviceNameEd.Length)
                            return serviceNameEd;
                        else
                            return firstChar + serviceNameEd;
                    }
                }
            }
            else
            {
                // The input 2 branch repeats the same rules against listOfServices2.
                for (int i = 0; i < listOfServices2.Count; i++)
                {
                    if (listOfServices2[i].ProgramNumber == serviceId)
                    {
                        // Suma el primer caracter del servicio original + lo que corresponda de memoria
                        var firstChar = listOfServices2[i].ServiceName.Length > 0 ? listOfServices2[i].ServiceName[0] : '\0';

						// Si el caracter no está entre 1 y 7 ni entre 9 y 11: con 16 se añaden los 3 primeros caracteres del original, si no se devuelve el valor tal cual
						if (!((1 <= firstChar && firstChar <= 7) || (9 <= firstChar && firstChar <= 11)))
						{
							if (firstChar == 16)
							{
								if (string.IsNullOrEmpty(serviceNameEd) || (listOfServices2[i].ServiceName[0] == serviceNameEd[0] && listOfServices2[i].ServiceNameEd.Length == serviceNameEd.Length))
									return serviceNameEd;
								else
									return listOfServices2[i].ServiceName.Substring(0, 3) + serviceNameEd;
							}
							else
							{
								return serviceNameEd;
							}
						}

                        if (string.IsNullOrEmpty(serviceNameEd) || listOfServices2[i].ServiceName[0] == serviceNameEd[0] && listOfServices2[i].ServiceNameEd.Length == serviceNameEd.Length)
                            return serviceNameEd;
                        else
                            return firstChar + serviceNameEd;
                    }
                }
            }

            return string.Empty;
        }

		// Función que actualiza las filas del dataGridview
        private void UpdateGrids()
        {
            // Clears and refills all rows: first the input 1 services tagged 1, then the input 2
            // services tagged 2 on twin modules only. Each new row's name cell is coloured from
            // its active flags.
            servicesDataGrid.Rows.Clear();
            for (int i = 0; i < listOfServices.Count; i++)
            {
                var serviceRow = GetRowFromService(listOfServices[i], 1);
                var rowIndex = servicesDataGrid.Rows.Add(serviceRow);
                SetServiceNameCellBackColor(rowIndex);
            }

            // Non-twin modules never show input 2 rows, even if listOfServices2 contains services.
            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
            {
                if(listOfServices2 != null)
                {
                    for (int i = 0; i < listOfServices2.Count; i++)
                    {
                        var serviceRow = GetRowFromService(listOfServices2[i], 2);
                        var rowIndex = servicesDataGrid.Rows.Add(serviceRow);
                        SetServiceNameCellBackColor(rowIndex);
                    }
                }
            }

            // The header count is recalculated because clearing and re-adding rows through
            // Rows.Add does not go through the cell-changed handler.
            UpdateNumberOfServices();
        }

		// Función que actualiza el número de servicios activos y los muestra en entre paréntesis en la columna activa en las columnas 3 y 4
        private void UpdateNumberOfServices()
        {
            // Counts the checked rows in the active column of the selected output and writes the
            // number into that column's header, for example activeHeaderText followed by " (3)".
            // The hidden column's header keeps its last count.
            int activeServices = 0;
            int notActiveServices = 0;
            int positionColumnActive = ColumnPositionActive1;
            // Output 1 is counted unless output 2 is the selected item.
            if ((string)outputComboBox.SelectedItem == output2Text)
            {
                positionColumnActive = ColumnPositionActive2;
            }
            foreach (DataGridViewRow row in servicesDataGrid.Rows)
            {
                if ((bool)row.Cells[positionColumnActive].Value)
                {
                    activeServices++;
                }
                else
                {
                    notActiveServices++;
                }
            }
            // Only the header of the counted column is rewritten.
            if (positionColumnActive == ColumnPositionActive1)
            {
                active1Column.HeaderText = activeHeaderText + " (" + activeServices + ")";
            }
            else
            {
                active2Column.HeaderText = activeHeaderText + " (" + activeServices + ")";
            }
        }

        private void UpdatePassThroughView()
        {
            // Reads the check box, not the baseline field. Pass-through hides the grid and the
            // read button. When pass-through is off, the read button is shown again.
            bool PassThrough = this.PassThrough;

            passThroughCheckBox.Checked = PassThrough;
            servicesDataGrid.Visible = !PassThrough;
            readServicesButton.Visible = !PassThrough;
        }

		// Función que cambia el color del fondo de la celda SERVICE NAME cuando una salida está activa - en este caso se dibuja en verde el fondo de la celda si la Activa 1 está activa, si Activa 2 está activa se pinta de azul toda la celda de servicename, y en caso de que Activa 1 y 2 estén ambas activas se pinta de naranja la celda del servicename
        private void SetServiceNameCellBackColor(int rowIndex)
        {
            // Colours the name cell from both active flags: orange for both, light green for
            // output 1 only, light blue for output 2 only, and white for neither. Green and blue
            // match the ball images shown next to the output selector.
            bool outputOneIsActive = (bool)servicesDataGrid.Rows[rowIndex].Cells[ColumnPositionActive1].Value;
            bool outputTwoIsActive = (bool)servicesDataGrid.Rows[rowIndex].Cells[ColumnPositionActive2].Value;
            if (outputOneIsActive && outputTwoIsActive)
            {
                servicesDataGrid.Rows[rowIndex].Cells[ColumnPositionServiceName].Style.BackColor = Color.Orange;
            }
            else if (outputOneIsActive)
            {
                servicesDataGrid.Rows[rowIndex].Cells[ColumnPositionServiceName].Style.BackColor = Color.LightGreen;
            }
            else if (outputTwoIsActive)
            {
                servicesDataGrid.Rows[rowIndex].Cells[ColumnPositionServiceName].Style.BackColor = Color.LightBlue;
            }
            else
            {
                servicesDataGrid.Rows[rowIndex].Cells[ColumnPositionServiceName].Style.BackColor = Color.White;
            }
        }

		// Función que muestra en % el Output MUX en la barra de progreso según la salida seleccionada en el combobox (Salida 1 o Salida 2)
        private void ChangeOutputMuxBwValueByInput()
        {
            // Shows the displayed copy for the selected output, with the bar capped at 100 and the
            // label formatted in es-ES with two decimals.
            float currentEstimatedBw = outputMuxBwCopy;

            if ((string)outputComboBox.SelectedItem == output2Text)
            {
                currentEstimatedBw = outputMuxBw2Copy;
            }

            if (currentEstimatedBw > 100)
                outputMuxBwProgressBar.Value = 100;
            else
                outputMuxBwProgressBar.Value = (int)currentEstimatedBw;
            outputMuxBwValueLabel.Text = currentEstimatedBw.ToString("F02", CultureInfo.GetCultureInfo("es-ES")) + "%";
        }

		// Función que devuelve el valor de IdEdit guardado en memoria para un servicio (por entrada seleccionada)
        private int GetPreviousIdEditValue(string serviceId, int input)
        {
            // Returns the saved ID Edit for a program on the given input, so an invalid entry can
            // be replaced. It returns -1 when the program is not in that list.
            if (input == 1)
            {
                foreach (var program in listOfServices)
                {
                    if (program.ProgramNumber.ToString() == serviceId)
                    {
                        return program.IdEdit;
                    }
                }
            }
            else
            {
                foreach (var program in listOfServices2)
                {
                    if (program.ProgramNumber.ToString() == serviceId)
                    {
                        return program.IdEdit;
                    }
                }
            }

            // -1 is written back into the editor by CheckServiceChangedIdEditValue when the
            // program has no baseline entry.
            return -1;
        }

		// Función que devuelve el valor de Lcn guardado en memoria para un servicio (por entrada seleccionada)
        private int GetPreviousLcnValue(string serviceId, int input)
        {
            // LCN version of the saved-value lookup, with the same -1 result when nothing matches.
            if (input == 1)
            {
                foreach (var program in listOfServices)
                {
                    if (program.ProgramNumber.ToString() == serviceId)
                    {
                        return program.Lcn;
                    }
                }
            }
            else
            {
                foreach (var program in listOfServices2)
                {
                    if (program.ProgramNumber.ToString() == serviceId)
                    {
                        return program.Lcn;
                    }
                }
            }

            return -1;
        }

		// Función que devuelve el valor de Hd guardado en memoria para un servicio (por entrada seleccionada)
        private int GetPreviousHdValue(string serviceId, int input)
        {
            // HD version of the saved-value lookup, with the same -1 result when nothing matches.
            if (input == 1)
            {
                foreach (var program in listOfServices)
                {
                    if (program.ProgramNumber.ToString() == serviceId)
                    {
                        return program.Hd;
                    }
                }
            }
            else
            {
                foreach (var program in listOfServices2)
                {
                    if (program.ProgramNumber.ToString() == serviceId)
                    {
                        return program.Hd;
                    }
                }
            }

            return -1;
        }

		// Función que devuelve el valor de ServiceNameEd guardado en memoria para un servicio (por entrada seleccionada)
        private string GetPreviousServiceNameEdValue(string serviceId, int input)
        {
            // Returns the saved raw edited name. TextBoxColumnLeave cleans it before putting it
            // back into an emptied cell.
            if (input == 1)
            {
                foreach (var program in listOfServices)
                {
                    if (program.ProgramNumber.ToString() == serviceId)
                        return program.ServiceNameEd;
                }
            }
            else
            {
                foreach (var program in listOfServices2)
                {
                    if (program.ProgramNumber.ToString() == serviceId)
                        return program.ServiceNameEd;
                }
            }

            return string.Empty;
        }

		// Función para mostrar por pantalla el Output MUX Bw estimado de la barra de progreso y su valor en %
        private void ShowEstimatedOutputMuxBw()
        {
			// En caso de haber cambios en los parámetros, muestra el estimado con un * al final del porcentaje, si no muestra el porcentaje guardado
			if ((string)outputComboBox.SelectedItem == output1Text)  // SALIDA A
            {
				// The change check covers both inputs and every editable field. So editing only an
				// LCN also switches the display to a freshly computed estimate marked with " *".
				if (ThereAreChangesInParameters())
				{					
					outputMuxBwCopy = CalculateEstimatedOutputMuxBw();

					// A negative sum is raised to 0 so that the progress bar never gets an invalid
					// value.
					if (outputMuxBwCopy < 0f)
					{
						outputMuxBwCopy = 0f;
						outputMuxBwProgressBar.Value = 0;
					}
					else
					{
						if (outputMuxBwCopy > 100)
							outputMuxBwProgressBar.Value = 100;
						else
							outputMuxBwProgressBar.Value = (int)outputMuxBwCopy;				
					}

					// The trailing " *" marks the figure as an estimate from the current grid
					// rather than the saved device value.
					outputMuxBwValueLabel.Text = outputMuxBwCopy.ToString("F02", CultureInfo.GetCultureInfo("es-ES")) + "% *";
				}
				else
				{
					// With no pending changes, the display goes back to the saved figure and the
					// copy is reset to it, so the label colour is also based on the saved value.
					outputMuxBwCopy = outputMuxBw;

					if (outputMuxBwCopy > 100)
						outputMuxBwProgressBar.Value = 100;
					else
						outputMuxBwProgressBar.Value = (int)outputMuxBw;

					outputMuxBwValueLabel.Text = outputMuxBw.ToString("F02", CultureInfo.GetCultureInfo("es-ES")) + "%";
				}
            }
            else  // SALIDA B
            {
				// Output 2 handling, taken whenever output 1 is not the selected item.
				if (ThereAreChangesInParameters())
				{					
					outputMuxBw2Copy = CalculateEstimatedOutputMuxBw();

					if (outputMuxBw2Copy < 0f)
					{
						outputMuxBw2Copy = 0f;
						outputMuxBwProgressBar.Value = 0;
					}
					else
					{
						if (outputMuxBw2Copy > 100)
							outputMuxBwProgressBar.Value = 100;
						else
							outputMuxBwProgressBar.Value = (int)outputMuxBw2Copy;
					}

					outputMuxBwValueLabel.Text = outputMuxBw2Copy.ToString("F02", CultureInfo.GetCultureInfo("es-ES")) + "% *";
				}
				else
				{
					outputMuxBw2Copy = outputMuxBw2;

					if (outputMuxBw2Copy > 100)
						outputMuxBwProgressBar.Value = 100;
					else
						outputMuxBwProgressBar.Value = (int)outputMuxBw2;

                    outputMuxBwValueLabel.Text = outputMuxBw2.ToString("F02", CultureInfo.GetCultureInfo("es-ES")) + "%";
                }
            }

            // Recolours the label from the copy that was just updated.
            ChangeOutputMuxBwLabelForeColor();
        }

		// Función para calcular el ancho de banda Output Mux
        private float CalculateEstimatedOutputMuxBw()
        {
            // Adds up the bandwidth cell of every row checked in the selected output's active
            // column, using the same es-ES parsing and division by 100 as OutputMuxBw. For
            // example, cells "1250" and "3075" sum to 12.5 + 30.75 = 43.25.
            int positionColumnActive = ColumnPositionActive1; // Columna Active1 para la Salida A

			// Si la salida seleccionada es la Salida B se usa la columna Active2
            if ((string)outputComboBox.SelectedItem == output2Text)
            {
                positionColumnActive = ColumnPositionActive2;
            }

            float currentEstimatedBw = 0f;

			// Se suma el ancho de banda de cada servicio marcado como activo en la salida seleccionada
            foreach (DataGridViewRow row in servicesDataGrid.Rows)
            {
                if ((bool)row.Cells[positionColumnActive].Value)
                {
                    // The cast needs the bandwidth cell to hold a string, which is the case when
                    // ServiceBw is a string.
                    string bw = (string)row.Cells[ColumnPositionBw].Value;
                    // A value ending in "*" loses its last two characters, for example "3075 *"
                    // becomes "3075", before it is parsed.
                    if (bw[bw.Length - 1] == '*')
                        bw = bw.Substring(0, bw.Length - 2);
                    currentEstimatedBw += float.Parse(bw, CultureInfo.GetCultureInfo("es-ES")) / 100;
                }
            }

            return currentEstimatedBw;
        }

		// Función para cambiar el color del label OUTPUT MUX
        private void ChangeOutputMuxBwLabelForeColor()
        {
            // Picks the label style from the displayed bandwidth: bold red above 100, bold orange
            // above 92, and regular black otherwise. For example, 95.3 is shown bold orange.
            // Module 43 and 44 have an extra rule described below.
            S18DvbtInput inputConfiguration;
            S16DvbtOutput outputConfiguration;

            // For modules 43 and 44, the control must be placed three parent levels below a
            // ucEquipo, or the casts below throw.
            if (this.Parent != null &&
                (moduleType == ModuleTypes.Module43Modes2to6QamBandwidth6or7or8MHz || moduleType == ModuleTypes.Module44Modes2to6QamBandwidth6or7or8MHz)) // Comprueba que el módulo es el 43 ó el 44
            {
                if (moduleType == ModuleTypes.Module43Modes2to6QamBandwidth6or7or8MHz) // Si es la 43
                {
                    // Reads the virtual equipment's DVB-T input and output settings so they can be
                    // compared.
                    CabeceraClases.Equipo_TTT_8000 mix8400DvbTVIsible = (CabeceraClases.Equipo_TTT_8000)((ucEquipo)this.Parent.Parent.Parent).EquipoVirtual; // Cojo el EquipoVirtual del ucEquipo
                    inputConfiguration = mix8400DvbTVIsible.dvbTInput; // Cojo la configuración de la entrada del equipo
                    outputConfiguration = mix8400DvbTVIsible.dvbTOutput; // Cojo la configuración de la salida del equipo
                }
                else // Si es la 44
                {
                    CabeceraClases.Equipo_TTT_CI_8000 mux8400DvbCiVisible = (CabeceraClases.Equipo_TTT_CI_8000)((ucEquipo)this.Parent.Parent.Parent).EquipoVirtual;
                    inputConfiguration = mux8400DvbCiVisible.dvbTInput;
                    outputConfiguration = mux8400DvbCiVisible.dvbTOutput;
                }

                // When mode, QAM, code rate, guard interval and bandwidth all match between input
                // and output, the label is shown plain black and the thresholds are skipped.
                if (inputConfiguration.DvbtMode == outputConfiguration.DvbtMode &&
                    inputConfiguration.QamMode == outputConfiguration.QamMode &&
                    inputConfiguration.CodeRate == outputConfiguration.CodeRate &&
                    inputConfiguration.GuardInterval == outputConfiguration.GuardInterval &&
                    inputConfiguration.BandwidthMhz == outputConfiguration.BandwithMhz)
                {
                    outputMuxBwValueLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                    outputMuxBwValueLabel.ForeColor = Color.Black;
                    return;
                }
            }

            // Uses the displayed copy of the selected output. That copy can be either the saved
            // value or the starred estimate.
            float currentEstimatedBw = outputMuxBwCopy;

            if ((string)outputComboBox.SelectedItem == output2Text)
            {
                currentEstimatedBw = outputMuxBw2Copy;
            }

            // Each branch creates a new Font object every time the colour is refreshed.
            if (currentEstimatedBw > 100)
            {
                outputMuxBwValueLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                outputMuxBwValueLabel.ForeColor = Color.Red;
            }
            else if (currentEstimatedBw > 92)
            {
                outputMuxBwValueLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                outputMuxBwValueLabel.ForeColor = Color.Orange;
            }
            else
            {
                outputMuxBwValueLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                outputMuxBwValueLabel.ForeColor = Color.Black;
            }
        }

		// Función para comprobar que no hay ningún servicio con el mismo Id Edit en la misma salida (SID)
        public bool ThereAreRepeatedIdEdits()
        {
            // Output 1
            for (int i = 0; i < servicesDataGrid.Rows.Count - 1; i++)
            {
                // Compares each pair of rows once (i below j) among the rows active on output 1.
                // It returns true for the first shared non-zero ID Edit. An ID of 0 is never
                // counted as a repeat.
                var currentRow = servicesDataGrid.Rows[i];
                if ((bool)currentRow.Cells[ColumnPositionActive1].Value)
                {
                    for (int j = i + 1; j < servicesDataGrid.Rows.Count; j++)
                    {
                        var rowToCompare = servicesDataGrid.Rows[j];
                        if ((bool)rowToCompare.Cells[ColumnPositionActive1].Value)
                        {
                            // Both cells are parsed as integers, so every active row's ID Edit
                            // cell must hold a number.
                            var idEditToCompare = Int32.Parse(currentRow.Cells[ColumnPositionIdEditable].Value.ToString());
                            if (idEditToCompare == 0)
                                continue;
                            if (idEditToCompare == Int32.Parse(rowToCompare.Cells[ColumnPositionIdEditable].Value.ToString()))
                                return true;
                        }
                    }
                }
            }

            // Output 2
            for (int i = 0; i < servicesDataGrid.Rows.Count - 1; i++)
            {
                // Same pairwise check for rows active on output 2. A value used once on each
                // output is not a repeat.
                var currentRow = servicesDataGrid.Rows[i];
                if ((bool)currentRow.Cells[ColumnPositionActive2].Value)
                {
                    for (int j = i + 1; j < servicesDataGrid.Rows.Count; j++)
                    {
                        var rowToCompare = servicesDataGrid.Rows[j];
                        if ((bool)rowToCompare.Cells[ColumnPositionActive2].Value)
                        {
                            var idEditToCompare = Int32.Parse(currentRow.Cells[ColumnPositionIdEditable].Value.ToString());
                            if (idEditToCompare == 0)
                                continue;
                            if (idEditToCompare == Int32.Parse(rowToCompare.Cells[ColumnPositionIdEditable].Value.ToString()))
                                return true;
                        }
                    }
                }
            }

            return false;
        }

		// Función para comprobar que no haya ningún LCN repetido (distinto de 0) entre los servicios activos
        public bool ThereAreRepeatedLcns()
        {
            // LCNs must be unique across all rows active on either output combined. For example,
            // one row active on output 1 with LCN 5 and another active on output 2 with LCN 5
            // count as repeated, while two rows with LCN 0 do not.
            for (int i = 0; i < servicesDataGrid.Rows.Count - 1; i++)
            {
                var currentRow = servicesDataGrid.Rows[i];
                if ((bool)currentRow.Cells[ColumnPositionActive1].Value || (bool)currentRow.Cells[ColumnPositionActive2].Value)
                {
                    for (int j = i + 1; j < servicesDataGrid.Rows.Count; j++)
                    {
                        var rowToCompare = servicesDataGrid.Rows[j];
                        if ((bool)rowToCompare.Cells[ColumnPositionActive1].Value || (bool)rowToCompare.Cells[ColumnPositionActive2].Value)
                        {
                            // Both LCN cells must hold integers, which GetRowFromService and
                            // TextBoxColumnLeave ensure for normal edits.
                            var lcnToCompare = Int32.Parse(currentRow.Cells[ColumnPositionLcn].Value.ToString());
                            var lcnToCompare2 = Int32.Parse(rowToCompare.Cells[ColumnPositionLcn].Value.ToString());
                            if (lcnToCompare == lcnToCompare2 && lcnToCompare != 0)
                                return true;
                        }
                    }
                }
            }
            return false;
        }

		// Función para comprobar que no haya ningún HD repetido (distinto de 0) entre servicios activos con distinto sid
        public bool ThereAreRepeatedHds()
		{
            // Like the LCN check across both outputs, but only for pairs with different program
            // numbers. So the same program listed on both inputs may share an HD value.
            for (int i = 0; i < servicesDataGrid.Rows.Count - 1; i++)
            {
                var currentRow = servicesDataGrid.Rows[i];
                if ((bool)currentRow.Cells[ColumnPositionActive1].Value || (bool)currentRow.Cells[ColumnPositionActive2].Value)
                {
                    for (int j = i + 1; j < servicesDataGrid.Rows.Count; j++)
                    {
                        var rowToCompare = servicesDataGrid.Rows[j];
                        if ((bool)rowToCompare.Cells[ColumnPositionActive1].Value || (bool)rowToCompare.Cells[ColumnPositionActive2].Value)
                        {
                            var idToCompare = currentRow.Cells[ColumnPositionId].Value.ToString();
                            var idToCompare2 = rowToCompare.Cells[ColumnPositionId].Value.ToString();
                            // Program numbers are compared as strings taken from the ID cells.
                            if (idToCompare != idToCompare2)
                            {
                                // The HD cell is parsed for every compared pair. On non-twin
                                // modules other than Galvaro8320, the row array leaves that cell
                                // empty.
                                var hdToCompare = Int32.Parse(currentRow.Cells[ColumnPositionHd].Value.ToString());
                                var hdToCompare2 = Int32.Parse(rowToCompare.Cells[ColumnPositionHd].Value.ToString());
                                if (hdToCompare == hdToCompare2 && hdToCompare != 0)
                                    return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

		// Función para comprobar que ha habido algún cambio en el Id Edit de algún programa seleccionado (marcado activado en su correspondiente salida seleccionada)
        public bool ThereAreChangesOnIdEdits()
        {
            // Checks rows active on either output against the saved ID Edit found by GetService,
            // comparing the two as strings. It returns true at the first difference.
            foreach (DataGridViewRow row in servicesDataGrid.Rows)
            {
                if ((bool)row.Cells[ColumnPositionActive1].Value || (bool)row.Cells[ColumnPositionActive2].Value)
                {
                    string serviceId = row.Cells[ColumnPositionId].Value.ToString();
                    string idEditToCheck = row.Cells[ColumnPositionIdEditable].Value.ToString();
                    // GetService searches input 1 before input 2, so a program number present on
                    // both inputs is compared against its input 1 entry.
                    S21OutputServices.ProgramStruct service = GetService(serviceId);
					if (service.IdEdit.ToString() != idEditToCheck)
						return true;									
                }
            }

            return false;
        }

		// Función para comprobar que ha habido algún cambio en el Lcn del programa / programas seleccionados (marcado activo en su correspondiente salida seleccionada)
        public bool ThereAreChangesOnLcns()
        {
            // Same string comparison for LCN against the baseline, limited to active rows.
            foreach (DataGridViewRow row in servicesDataGrid.Rows)
            {
                if ((bool)row.Cells[ColumnPositionActive1].Value || (bool)row.Cells[ColumnPositionActive2].Value)
                {
                    string serviceId = row.Cells[ColumnPositionId].Value.ToString();
                    string lcnToCheck = row.Cells[ColumnPositionLcn].Value.ToString();
                    S21OutputServices.ProgramStruct service = GetService(serviceId);
					if (service.Lcn.ToString() != lcnToCheck)
						return true;
                }
            }

            return false;
        }

		// Función para comprobar que ha habido algún cambio en el valor de Hd del programa / programas seleccionados (marcado activo en su correspondiente salida seleccionada)
        public bool ThereAreChangesOnHds()
        {
            // HD changes are only checked for Galvaro8320. For every other module the result is
            // false.
            if (this.moduleType == ModuleTypes.Galvaro8320)
            {
                foreach (DataGridViewRow row in servicesDataGrid.Rows)
                {
                    if ((bool)row.Cells[ColumnPositionActive1].Value || (bool)row.Cells[ColumnPositionActive2].Value)
                    {
                        string serviceId = row.Cells[ColumnPositionId].Value.ToString();
                        string hdToCheck = row.Cells[ColumnPositionHd].Value.ToString();
                        S21OutputServices.ProgramStruct service = GetService(serviceId);
						if (service.Hd.ToString() != hdToCheck)
							return true;						
                    }
                }
            }

            return false;
        }

        #endregion

        #region Event Management Methods

        /// <summary>
        /// Switches which active column is visible and which coloured ball is shown, then redraws
        /// the bandwidth and the active count for the newly selected output.
        /// </summary>
        private void OutputComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            if ((string)outputComboBox.SelectedItem == output1Text)
            {
                active1Column.Visible = true;
                active2Column.Visible = false;
                outputColorPictureBox.Image = ImageManager.LightGreenBall;
            }
            else
            {
                active1Column.Visible = false;
                active2Column.Visible = true;
                outputColorPictureBox.Image = ImageManager.LightBlueBall;
            }
            // The estimate must be refreshed because each output keeps its own displayed copy.
            ShowEstimatedOutputMuxBw();
            UpdateNumberOfServices();
        }

        private void ServicesDataGridCurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Check box cells only raise CellValueChanged after a commit. Committing at once makes
            // each click update the counts, colours and bandwidth straight away instead of when
            // the cell loses focus.
            if (servicesDataGrid.IsCurrentCellDirty)
            {
                servicesDataGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void ServicesDataGridCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report row -1 and are ignored.
            if (e.RowIndex == -1)
                return;
            // Changes in the LCN, ID Edit and edited-name columns only need a change notification.
            // The text editor handlers already range-check the numeric ones.
            if (e.ColumnIndex == ColumnPositionLcn || e.ColumnIndex == ColumnPositionIdEditable || e.ColumnIndex == ColumnPositionServiceNameEd) // COLUMNAS DONDE SE PUEDE MODIFICAR
            {
                ChangeMade();
            }
            else if (moduleType == ModuleTypes.Galvaro8320 && e.ColumnIndex == ColumnPositionHd || e.ColumnIndex == ColumnPositionIdEditable) // EN CASO DE QUE SEA UN 8320
            {
                // Reached for HD column edits on Galvaro8320.
                ChangeMade();
            }
            else if (e.ColumnIndex == ColumnPositionActive1 || e.ColumnIndex == ColumnPositionActive2) // COLUMNAS ACTIVA
            {
                // Toggling an active box also refreshes the bandwidth estimate, the header count
                // and that row's name colour. Clear-all and activate-all trigger this once for
                // every row they change.
                ChangeMade();
                ShowEstimatedOutputMuxBw();
                UpdateNumberOfServices();
                SetServiceNameCellBackColor(e.RowIndex);
            }
        }

		// Función que suscribe la caja de texto de la celda en edición a los eventos de comprobación de rangos
        private void ServicesDataGridEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text box editors are hooked up, so check box cells are not affected.
            var textBox = e.Control as TextBox;
            if (textBox != null)
            {
                // The grid reuses its editing text box between cells. Removing the handler before
                // adding it keeps a single subscription no matter how many times editing starts.
                textBox.TextChanged -= new EventHandler(TextBoxColumnTextChanged);
                textBox.TextChanged += new EventHandler(TextBoxColumnTextChanged);

                textBox.Leave -= new EventHandler(TextBoxColumnLeave);
                textBox.Leave += new EventHandler(TextBoxColumnLeave);
            }
        }

		// Función que comprueba que no se salgan de los rangos de idEdit, Lcn y hd
        private void TextBoxColumnTextChanged(object sender, EventArgs e)
        {
            // With MultiSelect off and cell selection mode, SelectedCells[0] is the single cell
            // being edited.
            int rowIndex = servicesDataGrid.SelectedCells[0].RowIndex;
            int columnIndex = servicesDataGrid.SelectedCells[0].ColumnIndex;
            var cellValue = sender is TextBox ? (sender as TextBox).Text : string.Empty; // Guardo el text de la caja en formato texto
            var currentRow = servicesDataGrid.Rows[rowIndex]; // Me cojo la fila del servicio que se está cambiando

            // Range checks run on every keystroke, for the ID Edit column, the LCN column and, on
            // Galvaro8320, the HD column. Other text columns are not checked.
            if (columnIndex == ColumnPositionIdEditable) // COLUMNA IDEDITABLE
            {
                CheckServiceChangedIdEditValue(sender as TextBox);
            }
            else if (columnIndex == ColumnPositionLcn) // COLUMNA LCN
            {
                CheckServiceChangedLcnValue(sender as TextBox);
            }
            else if (moduleType == ModuleTypes.Galvaro8320 && columnIndex == ColumnPositionHd) // EN CASO DE QUE SEA UN 8320
            {
                CheckServiceChangedHdValue(sender as TextBox);
            }
        }
			
		// Función que comprueba que ningún campo de idEdit, Lcn o hd se quede sin nada, y en el caso de que la caja del ServiceNameEd se quede vacía se le pone el valor previo que tenía por defecto
        private void TextBoxColumnLeave(object sender, EventArgs e)
        {
            // Runs when the editor loses focus. The handler removes itself, and the next edit
            // subscribes again.
            var textBox = sender as TextBox;
            textBox.Leave -= new EventHandler(TextBoxColumnLeave);

            int rowIndex = servicesDataGrid.SelectedCells[0].RowIndex;
            int columnIndex = servicesDataGrid.SelectedCells[0].ColumnIndex;
            var cellValue = sender is TextBox ? (sender as TextBox).Text : string.Empty;

            // An edited name left empty is refilled with the cleaned saved name for that program
            // and input.
            if (columnIndex == ColumnPositionServiceNameEd) // COLUMNA SERVICENAMEED
            {
                if (string.IsNullOrEmpty(cellValue))
                {
                    var currentRow = servicesDataGrid.Rows[rowIndex];
                    textBox.Text = ServiceName.CleanName(GetPreviousServiceNameEdValue(currentRow.Cells[ColumnPositionId].Value.ToString(), (int)currentRow.Cells[ColumnPositionInput].Value));
                }
            }
            else
            {
                int numCaracter;
                // Any numeric column left with text that does not parse, including empty text, is
                // set to "0". This keeps later integer parsing in GetServiceFromRow and the repeat
                // checks from throwing.
                if (!Int32.TryParse(textBox.Text, out numCaracter))
                    textBox.Text = "0";
            }
        }

        private void CheckServiceChangedIdEditValue(TextBox textBox)
        {
            // Empty text is accepted while typing. TextBoxColumnLeave turns it into "0" later.
            int rowIndex = servicesDataGrid.SelectedCells[0].RowIndex;
            var currentRow = servicesDataGrid.Rows[rowIndex];
            var textValue = textBox != null ? textBox.Text : string.Empty;

            if (!string.IsNullOrEmpty(textValue))
            {
                int value = 0;
                if (Int32.TryParse(textValue, out value))
                {
                    // A value inside [IdEditMin, IdEditMax] is written to the cell at once and
                    // reported as a change. The step value is not enforced here.
                    if (IdEditMin <= value && value <= IdEditMax)
                    {
                        currentRow.Cells[ColumnPositionIdEditable].Value = textValue;
                        ChangeMade();
                        return;
                    }
                }
                // An out-of-range or non-numeric value shows the allowed limits, then the editor
                // is reset to the saved value. That reset fires TextChanged again and the restored
                // value goes through the same check.
                MessageBoxHelper.ShowLimits(IdEditMin, IdEditMax, IdEditInc);
				textBox.Text = GetPreviousIdEditValue(currentRow.Cells[ColumnPositionId].Value.ToString(), (int)currentRow.Cells[ColumnPositionInput].Value).ToString();
            }
        }

        private void CheckServiceChangedLcnValue(TextBox textBox)
        {
            // LCN version of the check. For example, with LcnMin 1 and LcnMax 999, typing "1000"
            // shows the limits and puts back the saved LCN, or -1 if the program is not in the
            // baseline.
            int rowIndex = servicesDataGrid.SelectedCells[0].RowIndex;
            var currentRow = servicesDataGrid.Rows[rowIndex];
            var textValue = textBox != null ? textBox.Text : string.Empty;

            if (!string.IsNullOrEmpty(textValue))
            {
                int value = 0;
                if (Int32.TryParse(textValue, out value))
                {
                    if (LcnMin <= value && value <= LcnMax)
                    {
                        currentRow.Cells[ColumnPositionLcn].Value = textValue;
                        ChangeMade();
                        return;
                    }
                }
                MessageBoxHelper.ShowLimits(LcnMin, LcnMax, LcnInc);
                textBox.Text = GetPreviousLcnValue(currentRow.Cells[ColumnPositionId].Value.ToString(), (int)currentRow.Cells[ColumnPositionInput].Value).ToString();
            }
        }

        private void CheckServiceChangedHdValue(TextBox textBox)
        {
            // HD version of the same check, used only while editing the HD column on Galvaro8320.
            int rowIndex = servicesDataGrid.SelectedCells[0].RowIndex;
            var currentRow = servicesDataGrid.Rows[rowIndex];
            var textValue = textBox != null ? textBox.Text : string.Empty;

            if (!string.IsNullOrEmpty(textValue))
            {
                int value = 0;
                if (Int32.TryParse(textValue, out value))
                {
                    if (HdMin <= value && value <= HdMax)
                    {
                        currentRow.Cells[ColumnPositionHd].Value = textValue;
                        ChangeMade();
                        return;
                    }
                }
                MessageBoxHelper.ShowLimits(HdMin, HdMax, HdInc);
				textBox.Text = GetPreviousHdValue(currentRow.Cells[ColumnPositionId].Value.ToString(), (int)currentRow.Cells[ColumnPositionInput].Value).ToString();
            }
        }
    
        private void PassThroughCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            // Rebuilds the rows from the baseline, so switching pass-through throws away unsaved
            // grid edits before the visibility is updated and the change is reported.
            UpdateGrids();
            UpdatePassThroughView();
			ChangeMade();
			// Si se desmarca el Pass-Through, se solicita la comprobación inicial de LCN con los servicios actuales
			if (!passThroughCheckBox.Checked && InitialLcnCheckingCommanded != null)
			{
				// Only input 1 services and the pass-through flag go into the request. The other
				// fields of the new S21OutputServices keep their defaults.
				S21OutputServices outputServices = new S21OutputServices();
				outputServices.ListOfServices = ListOfServices;
				outputServices.PassThrough = PassThrough;
				InitialLcnCheckingCommanded(outputServices);
			}
        }

        private void ReadServicesButtonClick(object sender, EventArgs e)
        {
			string xml = "";
			// The pass-through parameter is added only for Galvaro8074 or Unknown modules, and
			// only when the check box differs from the saved baseline. Otherwise an empty string
			// is passed on.
			if ((moduleType == ModuleTypes.Galvaro8074 && passThrough != PassThrough ) || // Comprueba que sea 8074 y ver si hay Cambios
                (moduleType == ModuleTypes.Unknown && passThrough != PassThrough)) // Comprueba que sea desconocido y ver si hay Cambios
			{
				// Builds the parameter element with identifier 13, its boolean value and the
				// closing element, using the Parameter helpers.
				xml = Parameter.ParameterBeginToXml(13, "Pass-Through");
				xml += Parameter.BooleanToXml(PassThrough);
				xml += Parameter.ParameterEndToXml();
			}

			// The read request is raised even when the XML is empty.
			if (ReadServicesCommanded != null)
				ReadServicesCommanded(xml);
        }

        private void ClearAllButtonClick(object sender, EventArgs e)
        {
            // Works only on the selected output's active column. The other output's selections are
            // left as they are.
            var positionColumnActive = ColumnPositionActive1;
            if ((string)outputComboBox.SelectedItem == output2Text)
            {
                positionColumnActive = ColumnPositionActive2;
            }

            foreach (DataGridViewRow row in servicesDataGrid.Rows)
            {
                // Each assignment raises CellValueChanged, which already recalculates the
                // estimate, the count and the row colour for every row.
                row.Cells[positionColumnActive].Value = false;
            }

            // One more refresh and one change notification after the loop, so the final state is
            // reported even when the grid has no rows.
            ShowEstimatedOutputMuxBw();
            UpdateNumberOfServices();

            ChangeMade();
        }

        private void ActiveAllButtonClick(object sender, EventArgs e)
        {
            // Same as clear-all but checks every row on the selected output.
            var positionColumnActive = ColumnPositionActive1;
            if ((string)outputComboBox.SelectedItem == output2Text)
            {
                positionColumnActive = ColumnPositionActive2;
            }

            foreach (DataGridViewRow row in servicesDataGrid.Rows)
            {
                // As with clear-all, each change runs the cell-changed handler for its row.
                row.Cells[positionColumnActive].Value = true;
            }

            ShowEstimatedOutputMuxBw();
            UpdateNumberOfServices();

            ChangeMade();
        }

        #endregion
    }
}
