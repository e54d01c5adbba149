/*
 * Lets the user pick one "standard" value from a list, and shows it in a read-only text box
 * instead of the combo box when the control is disabled. The standard field holds the committed
 * value and the combo box text holds the current one. ThereAreChangesInParameters compares the
 * two, ChangeParameters commits the current value and RestoreParameters reverts to the committed
 * one. Options must be set before the value, because the Standard setter looks the value up among
 * the combo box items. A user selection either raises ChangesHappened or, when StandardCheck is
 * on, shows a warning and reverts.
 */
#region Usings
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using CabeceraUserControls.Utils;
using QuanoLix.Sections;
#endregion

namespace CabeceraUserControls
{
    /// <summary>
    /// Hold program header values: Standard
    /// </summary>
    public class ucStandard : UserControl, IChangesInParameters, IInitializeLanguage
    {
        #region Attributes
        /// <summary>
        /// loading is true only while the Standard setter updates the controls, so the selection
        /// handler can tell programmatic changes from user ones; enabled backs the Enabled
        /// property.
        /// </summary>
        bool loading = false, enabled;
        /// <summary>
        /// Committed baseline compared against the combo box text; both the Standard setter and
        /// ChangeParameters overwrite it.
        /// </summary>
        string standard = string.Empty;
        List<string> standardOptions = null;
        private IContainer components = null;
        private ComboBox standardComboBox;
        private Label standardLabel;
        private TextBox standardTextBox;
        #endregion

        #region Properties
        
        /// <summary>
        /// Standard property
        /// </summary>
        public string Standard
        {
            get
            {
                return standardComboBox.Text;
            }
            set
            {
                // Setting a value also resets the baseline, so right after a set no change is
                // reported if the value is one of the items.
                standard = value;
                loading = true;
                // If value is not among the items, IndexOf gives -1 and the selection is cleared,
                // while the text box still shows value.
                standardComboBox.SelectedIndex = standardComboBox.Items.IndexOf(value);
                standardTextBox.Text = standard;
                loading = false;
            }
        }

        public List<string> StandardOptions
        {
            get { return standardOptions; }
            set
            {
                // Copies into a new list so later edits to the caller's list do not reach this
                // control; null gives an empty list and an empty combo box.
                standardOptions = new List<string>();
                if (value != null) value.ForEach(standardOptions.Add);
                // Rebuilding the items drops the current selection, so Standard has to be set
                // again afterwards.
                standardComboBox.Items.Clear();
                for (int position = 0; position < standardOptions.Count; position++)
                    standardComboBox.Items.Add(standardOptions[position]);
            }
        }

        /// <summary>
        /// StandardCheck property
        /// </summary>
        public bool StandardCheck { get; set; }

        /// <summary>
        /// WorkingWithoutConnection property
        /// </summary>
        public bool WorkingWithoutConnection { get; set; }

        /// <summary>
        /// Enabled property
        /// </summary>
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                // Swaps visibility rather than disabling input; both controls sit at point (100,
                // 27), so exactly one is seen at a time.
                standardComboBox.Visible = value;
                standardTextBox.Visible = !value;
            }
        }

        #endregion

        #region Delegates

        /// <summary>
        /// Event in charge of detecting a change
        /// </summary>
        public event ChangesHappenedDelegate ChangesHappened;

        #endregion 

        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public ucStandard()
        {
            // The label must exist before InitializeLanguage writes its text.
            InitializeComponent();
            InitializeLanguage();
        }

        #endregion

        #region Aux
        
        /// <summary>
        /// Used to establish the UserControl internationalization
        /// </summary>
        public void InitializeLanguage()
        {
            CultureInfo cultureInfo = Application.CurrentCulture;
            // Resources are read from the entry assembly, so the label text depends on the hosting
            // application.
            var assembly = Assembly.GetEntryAssembly();
            // add resource manager to respect the different languages
            var resourceManager = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", assembly);
            // label translation
            standardLabel.Text = resourceManager.GetString("ucStandard_Standard", cultureInfo);
        }

        /// <summary>
        /// Set the initial value
        /// </summary>
        /// <param name="newStandard">New standard</param>
        public void InitializeValues(S10Standard newStandard)
        {
            if (newStandard == null) return;

            // Options first, then the value, so IndexOf can find the value among the new items.
            StandardOptions = newStandard.StandardOptions;
            Standard = newStandard.Standard;

            // Offline, only the read-only text box is shown.
            if (WorkingWithoutConnection)
                Enabled = false;
        }

        /// <summary>
        /// Update the parameters with the new standard
        /// </summary>
        /// <param name="newStandard">New standard</param>
        public void UpdateValues(S10Standard newStandard)
        {
            // Only the value changes and the options are kept, so the value must already be in the
            // list to be selected.
            Standard = newStandard.Standard;
        }

        /// <summary>
        /// Get Standard program
        /// </summary>
        /// <returns>The standard program values</returns>
        public S10Standard GetProgramValues()
        {
            var data = new S10Standard();
            // The getter returns the internal list, so data shares it rather than holding a copy.
            data.StandardOptions = StandardOptions;
            data.Standard = Standard;
            return data;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Based on changes detected, fire an event
        /// </summary>
        private void ChangeMade()
        {
            var change = ThereAreChangesInParameters();
            // if there are differences, activate the Apply buttons
            if (ChangesHappened != null)
                ChangesHappened(change);
        }
        #endregion
        #region IChangesInParameters Members
        /// <summary>
        /// Detect changes in parameters
        /// </summary>
        /// <returns>True if there are, false otherwise</returns>
        public bool ThereAreChangesInParameters()
        {
            // compare values to detect some changes
            return (standard != Standard);
        }

        /// <summary>
        /// Change parameters
        /// </summary>
        public void ChangeParameters()
        {
            // After this, ThereAreChangesInParameters returns false until the selection changes
            // again.
            standard = Standard;
        }

        /// <summary>
        /// Undo parameters
        /// </summary>
        public void RestoreParameters()
        {
            // Goes through the setter, which sets loading, so the re-entered selection handler
            // does nothing.
            Standard = standard;
        }
        #endregion

        #region Events

        #region Standard values changed

        /// <summary>
        /// Standard values are checked at this event
        /// </summary>
        private void StandardComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // With StandardCheck on, any user pick is undone; for example, choosing a second item
            // shows the warning and then reselects the committed value.
            if (StandardCheck)
            {
                if (!loading)
                {
                    MessageBoxHelper.Show("ucStandard_NoSePuedeCambiarStandard", "General_Atencion",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    RestoreParameters();
                }
            }
            else
                ChangeMade();
        }
        #endregion
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// DropDownList style blocks typed text, so the combo box text is always one of the items
        /// or empty.
        /// </summary>
        private void InitializeComponent()
        {
            this.standardComboBox = new ComboBox();
            this.standardLabel = new Label();
            this.standardTextBox = new TextBox();
            this.SuspendLayout();
            // 
            // standardComboBox
            // 
            this.standardComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.standardComboBox.FormattingEnabled = true;
            this.standardComboBox.Location = new Point(100, 27);
            this.standardComboBox.Name = "standardComboBox";
            this.standardComboBox.Size = new Size(121, 21);
            this.standardComboBox.TabIndex = 1;
            this.standardComboBox.SelectedIndexChanged += new EventHandler(this.StandardComboBoxSelectedIndexChanged);
            // 
            // standardLabel
            // 
            this.standardLabel.AutoSize = true;
            this.standardLabel.Location = new Point(30, 30);
            this.standardLabel.Name = "standardLabel";
            this.standardLabel.Size = new Size(53, 13);
            this.standardLabel.TabIndex = 0;
            this.standardLabel.Text = "Standard:";
            // 
            // standardTextBox
            // 
            this.standardTextBox.Location = new Point(100, 27);
            this.standardTextBox.Name = "standardTextBox";
            this.standardTextBox.ReadOnly = true;
            this.standardTextBox.Size = new Size(100, 20);
            this.standardTextBox.TabIndex = 2;
            this.standardTextBox.Visible = false;
            // 
            // ucStandard
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.standardTextBox);
            this.Controls.Add(this.standardLabel);
            this.Controls.Add(this.standardComboBox);
            this.Name = "ucStandard";
            this.Size = new Size(414, 259);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
