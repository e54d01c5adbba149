/*
 * A WinForms panel that shows and edits the LNB and DiSEqC settings of one module, with a second
 * set of rows and an input-loop checkbox used only when ModuleBase.IsTwinModuleWithS18OrS19AndS21
 * accepts the module type. Callers fill it through InitializeValues, refresh it with UpdateValues
 * and read it back as a new S27Lnb through GetProgramValues. Each value property keeps a baseline
 * in a private field, and every combo or checkbox change compares those baselines with the live
 * controls and raises ChangesHappened with the result. ChangeParameters turns the current values
 * into the new baseline, and RestoreParameters writes the baseline back into the controls.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using QuanoLix;
using QuanoLix.Sections;
using CabeceraUserControls.Utils;


namespace CabeceraUserControls
{
    public partial class ucLNB : UserControl, IChangesInParameters, IInitializeLanguage
    {
        #region Private Attributes
        /// <summary>
        /// Fixed at construction; every twin/single branch in this class tests it, so it must be
        /// assigned before InitializeLanguage and InitializeLayout run.
        /// </summary>
        private ModuleTypes moduleType;
        private Boolean enabled;
        /// <summary>
        /// The string fields hold the last committed value of each setting;
        /// ThereAreChangesInParameters compares them with what the combo boxes show now.
        /// </summary>
        private string lnbPolarity;
        /// <summary>
        /// Each options list is the control's own copy of the choices, rebuilt whenever its
        /// property is set.
        /// </summary>
        private List<String> lnbPolarityOptions;
        private string diseqcSatellite;
        private List<String> diseqcSatelliteOptions;
        private string diseqcPolarity;
        private List<String> diseqcPolarityOptions;
        private Boolean inputLoop;
        /// <summary>
        /// The B baselines start as String.Empty because an empty DropDownList combo reports Text
        /// as "", so on a single module, where the B combos are never filled, "" == "" and no
        /// change is reported for them.
        /// </summary>
        private string lnbPolarityB = String.Empty;
        private List<String> lnbPolarityBOptions;
        private string diseqcSatelliteB = String.Empty;
        private List<String> diseqcSatelliteBOptions;
        private string diseqcPolarityB = String.Empty;
        private List<String> diseqcPolarityBOptions;
        #endregion

        public string LnbPolarity
        {
            // The value is read from the combo Text, which in DropDownList style is the selected
            // item or "" when nothing is selected.
            get { return lnbPolarityComboBox.Text; }
            set {
                // The baseline is stored before SelectedIndex is changed, because that change
                // raises SelectedIndexChanged and ChangeMade then compares the new baseline with
                // the new Text and finds them equal. If value is not among the Items, IndexOf
                // gives -1, the selection is cleared and Text becomes "", which differs from the
                // stored value.
                lnbPolarity = value;
                lnbPolarityTextBox.Text = value;
                lnbPolarityComboBox.SelectedText = lnbPolarity;
                lnbPolarityComboBox.SelectedIndex = (lnbPolarityComboBox.Items.IndexOf(value));
            }
        }

        public List<String> LnbPolarityOptions
        {
            get { return lnbPolarityOptions; }
            set
            {
                // A fresh list is built so later changes to the caller's list do not alter this
                // control; null leaves both the list and the combo empty.
                lnbPolarityOptions = new List<string>();
                lnbPolarityComboBox.Items.Clear();

                if (value != null)
                    value.ForEach(lnbPolarityOptions.Add);
                
                // The Items must be filled before the matching value property is set, since that
                // setter looks the value up in Items.
                for (int i = 0; i < lnbPolarityOptions.Count; i++) { lnbPolarityComboBox.Items.Add(lnbPolarityOptions[i]); }
            }
        }

        public string DiseqcSatellite
        {
            get { return diseqcSatelliteComboBox.Text; }
            set
            {
                diseqcSatellite = value;
                diseqcSatelliteTextBox.Text = value;
                diseqcSatelliteComboBox.SelectedText = diseqcSatellite;
                diseqcSatelliteComboBox.SelectedIndex = (diseqcSatelliteComboBox.Items.IndexOf(value));
            }
        }

        public List<String> DiseqcSatelliteOptions
        {
            get { return diseqcSatelliteOptions; }
            set
            {
                diseqcSatelliteOptions = new List<string>();
                diseqcSatelliteComboBox.Items.Clear();
                
                if (value != null)
                    value.ForEach(diseqcSatelliteOptions.Add);
                
                for (int i = 0; i < diseqcSatelliteOptions.Count; i++) { diseqcSatelliteComboBox.Items.Add(diseqcSatelliteOptions[i]); }
            }
        }

        public string DiseqcPolarity
        {
            get { return diseqcPolarityComboBox.Text; }
            set
            {
                diseqcPolarity = value;
                diseqcPolarityTextBox.Text = value;
                diseqcPolarityComboBox.SelectedText = diseqcPolarity;
                diseqcPolarityComboBox.SelectedIndex = (diseqcPolarityComboBox.Items.IndexOf(value));
            }
        }

        public List<String> DiseqcPolarityOptions
        {
            get { return diseqcPolarityOptions; }
            set
            {
                diseqcPolarityOptions = new List<string>();
                diseqcPolarityComboBox.Items.Clear();

                if (value != null)
                    value.ForEach(diseqcPolarityOptions.Add);
                
                for (int i = 0; i < diseqcPolarityOptions.Count; i++) { diseqcPolarityComboBox.Items.Add(diseqcPolarityOptions[i]); }
            }
        }

        public bool InputLoop
        {
            get { return inputLoopCheckBox.Checked; }
            set {
                // Checked only raises CheckedChanged when it actually changes, so
                // UpdateInputLoopView is also called directly to make the B rows match the value
                // in every case.
                inputLoop = value;
                inputLoopCheckBox.Checked = value;
                UpdateInputLoopView();
            }
        }

        public string LnbPolarityB
        {
            get { return lnbPolarityBCombox.Text; }
            set {
                lnbPolarityB = value;
                lnbPolarityBTextBox.Text = value;
                lnbPolarityBCombox.SelectedText = lnbPolarityB;
                lnbPolarityBCombox.SelectedIndex = (lnbPolarityBCombox.Items.IndexOf(value));
            }
        }

        public List<String> LnbPolarityBOptions
        {
            get { return lnbPolarityBOptions; }
            set
            {
                lnbPolarityBOptions = new List<string>();
                lnbPolarityBCombox.Items.Clear();

                if (value != null)
                    value.ForEach(lnbPolarityBOptions.Add);
                
                for (int i = 0; i < lnbPolarityBOptions.Count; i++) { lnbPolarityBCombox.Items.Add(lnbPolarityBOptions[i]); }
            }
        }

        public string DiseqcSatelliteB
        {
            get { return diseqcSatelliteBComboBox.Text; }
            set {
                diseqcSatelliteB = value;
                diseqcSatelliteBTextBox.Text = value;
                diseqcSatelliteBComboBox.SelectedText = diseqcSatelliteB;
                diseqcSatelliteBComboBox.SelectedIndex = (diseqcSatelliteBComboBox.Items.IndexOf(value));
            }
        }

        public List<String> DiseqcSatelliteBOptions
        {
            get { return diseqcSatelliteBOptions; }
            set
            {
                diseqcSatelliteBOptions = new List<string>();
                diseqcSatelliteBComboBox.Items.Clear();

                if (value != null)
                    value.ForEach(diseqcSatelliteBOptions.Add);
                
                for (int i = 0; i < diseqcSatelliteBOptions.Count; i++) { diseqcSatelliteBComboBox.Items.Add(diseqcSatelliteBOptions[i]); }
            }
        }

        public string DiseqcPolarityB
        {
            get { return diseqcPolarityBComboBox.Text; }
            set
            {
                diseqcPolarityB = value;
                diseqcPolarityBTextBox.Text = value;
                diseqcPolarityBComboBox.SelectedText = diseqcPolarityB;
                diseqcPolarityBComboBox.SelectedIndex = (diseqcPolarityBComboBox.Items.IndexOf(value));
            }
        }

        public List<String> DiseqcPolarityBOptions
        {
            get { return diseqcPolarityBOptions; }
            set
            {
                diseqcPolarityBOptions = new List<string>();
                diseqcPolarityBComboBox.Items.Clear();

                if (value != null)
                    value.ForEach(diseqcPolarityBOptions.Add);
                
                for (int i = 0; i < diseqcPolarityBOptions.Count; i++) { diseqcPolarityBComboBox.Items.Add(diseqcPolarityBOptions[i]); }
            }
        }

        /// <summary>
        /// When true, InitializeValues ends by setting Enabled to false, so the panel shows
        /// read-only text boxes instead of combos.
        /// </summary>
        public Boolean WorkingWithoutConnection { get; set; }

        /// <summary>
        /// Hides the inherited Control.Enabled: instead of disabling controls it swaps each combo
        /// with the read-only text box placed at the same position, combos when true and text boxes
        /// when false.
        /// </summary>
        public Boolean Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                lnbPolarityComboBox.Visible = value;
                lnbPolarityTextBox.Visible = !value;
                diseqcSatelliteComboBox.Visible = value;
                diseqcSatelliteTextBox.Visible = !value;
                diseqcPolarityComboBox.Visible = value;
                diseqcPolarityTextBox.Visible = !value;

                if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
                {
                    // On twin modules AutoCheck false stops clicks from toggling the input-loop
                    // checkbox while the panel is read-only.
                    inputLoopCheckBox.AutoCheck = value;
                    lnbPolarityBCombox.Visible = value;
                    lnbPolarityBTextBox.Visible = !value;
                    diseqcSatelliteBComboBox.Visible = value;
                    diseqcSatelliteBTextBox.Visible = !value;
                    diseqcPolarityBComboBox.Visible = value;
                    diseqcPolarityBTextBox.Visible = !value;
                }
            }
        }

        public event ChangesHappenedDelegate ChangesHappened;
       
        /// <summary>
        /// InitializeComponent must run first because the language and layout steps write to the
        /// controls it creates.
        /// </summary>
        public ucLNB(ModuleTypes moduleType)
        {
            InitializeComponent();
            this.moduleType = moduleType;
            InitializeLanguage();
            InitializeLayout();
        }

        public void InitializeLanguage()
        {
            CultureInfo pCulture = Application.CurrentCulture;
            // Label texts come from the entry assembly's resources under the current application
            // culture, so they change only when this method runs again.
            System.Resources.ResourceManager oLanguage = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetEntryAssembly());

            // Twin modules use the A/B label keys and also label the input-loop checkbox; single
            // modules use the plain keys and leave the B labels at their designer text, since
            // those rows are hidden.
            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
            {
                lnbPolarityLabel.Text       = oLanguage.GetString("ucLNB_LNBPolarityA", pCulture);
                diseqcSatelliteLabel.Text   = oLanguage.GetString("ucLNB_DiseqcSatelliteA", pCulture);
                diseqcPolarityLabel.Text    = oLanguage.GetString("ucLNB_DiseqcPolarityA", pCulture);

                lnbPolarityBLabel.Text      = oLanguage.GetString("ucLNB_LNBPolarityB", pCulture);
                diseqcSatelliteBLabel.Text  = oLanguage.GetString("ucLNB_DiseqcSatelliteB", pCulture);
                diseqcPolarityBLabel.Text   = oLanguage.GetString("ucLNB_DiseqcPolarityB", pCulture);
                inputLoopCheckBox.Text      = oLanguage.GetString("ucLNB_InputLoop", pCulture);
            }
            else
            {
                lnbPolarityLabel.Text       = oLanguage.GetString("ucLNB_LNBPolarity", pCulture);
                diseqcSatelliteLabel.Text   = oLanguage.GetString("ucLNB_DiseqcSatellite",pCulture);
                diseqcPolarityLabel.Text    = oLanguage.GetString("ucLNB_DiseqcPolarity", pCulture);
            }
        }

        private void InitializeLayout()
        {
            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
            {
                // Both the text box and the combo of each B row are made visible here; which of
                // them remains shown is settled later by Enabled and UpdateInputLoopView.
                inputLoopCheckBox.Visible = true;
                lnbPolarityBLabel.Visible = true; lnbPolarityBTextBox.Visible = true; lnbPolarityBCombox.Visible = true;
                diseqcSatelliteBLabel.Visible = true; diseqcSatelliteBTextBox.Visible = true; diseqcSatelliteBComboBox.Visible = true;
                diseqcPolarityBLabel.Visible = true; diseqcPolarityBTextBox.Visible = true; diseqcPolarityBComboBox.Visible = true;
            }
            else
            {
                inputLoopCheckBox.Visible = false;
                lnbPolarityBLabel.Visible = false; lnbPolarityBTextBox.Visible = false; lnbPolarityBCombox.Visible = false;
                diseqcSatelliteBLabel.Visible = false; diseqcSatelliteBTextBox.Visible = false; diseqcSatelliteBComboBox.Visible = false;
                diseqcPolarityBLabel.Visible = false; diseqcPolarityBTextBox.Visible = false; diseqcPolarityBComboBox.Visible = false;
            }
        }

        public void InitializeValues(S27Lnb lnb)
        {
            // A null section leaves the panel unchanged.
            if (lnb == null)
                return;

            // Each options list is set before its value so the value setter can find the matching
            // item and select it.
            LnbPolarityOptions = lnb.LnbPolarityOptions;
            LnbPolarity = lnb.LnbPolarity;

            DiseqcSatelliteOptions = lnb.DiseqcSatelliteOptions;
            DiseqcSatellite = lnb.DiseqcSatellite;

            DiseqcPolarityOptions = lnb.DiseqcPolarityOptions;
            DiseqcPolarity = lnb.DiseqcPolarity;


            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
            {
                // InputLoop is set before the B rows, so the input-loop view is already decided
                // when the B values are filled.
                InputLoop = lnb.InputLoop;

                LnbPolarityBOptions = lnb.LnbPolarityBOptions;
                LnbPolarityB = lnb.LnbPolarityB;

                DiseqcSatelliteBOptions = lnb.DiseqcSatelliteBOptions;
                DiseqcSatelliteB = lnb.DiseqcSatelliteB;

                DiseqcPolarityBOptions = lnb.DiseqcPolarityBOptions;
                DiseqcPolarityB = lnb.DiseqcPolarityB;
            }

            // Enabled is only ever switched off here, so a panel built while connected keeps its
            // editable combos.
            if (WorkingWithoutConnection)
                Enabled = false;

        }

        /// <summary>
        /// Unlike InitializeValues there is no null check and the option lists are not replaced, so
        /// the new values must already be among the current Items to be selected. Each setter also
        /// overwrites the baseline, so the updated values count as unchanged.
        /// </summary>
        public void UpdateValues(S27Lnb newLnb)
        {
            LnbPolarity = newLnb.LnbPolarity;
            DiseqcSatellite = newLnb.DiseqcSatellite;
            DiseqcPolarity = newLnb.DiseqcPolarity;


            if (!ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
                return;
            InputLoop = newLnb.InputLoop;
            LnbPolarityB = newLnb.LnbPolarityB;
            DiseqcSatelliteB = newLnb.DiseqcSatelliteB;
            DiseqcPolarityB = newLnb.DiseqcPolarityB;
        }

        public S27Lnb GetProgramValues()
        {
            // A new S27Lnb is built from the live combo texts; the options it receives are this
            // control's own lists, not new copies.
            S27Lnb lnb = new S27Lnb();

            lnb.LnbPolarityOptions = LnbPolarityOptions;
            lnb.LnbPolarity = LnbPolarity;

            lnb.DiseqcSatelliteOptions = DiseqcSatelliteOptions;
            lnb.DiseqcSatellite = DiseqcSatellite;

            lnb.DiseqcPolarityOptions = DiseqcPolarityOptions;
            lnb.DiseqcPolarity = DiseqcPolarity;


            // For single modules the input-loop and B members of the result are left at the values
            // a new S27Lnb has.
            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
            {
                lnb.InputLoop = InputLoop;

                lnb.LnbPolarityBOptions = LnbPolarityBOptions;
                lnb.LnbPolarityB = LnbPolarityB;

                lnb.DiseqcSatelliteBOptions = DiseqcSatelliteBOptions;
                lnb.DiseqcSatelliteB = DiseqcSatelliteB;

                lnb.DiseqcPolarityBOptions = DiseqcPolarityBOptions;
                lnb.DiseqcPolarityB = DiseqcPolarityB;
            }
            return lnb;
        }

        private void UpdateInputLoopView()
        {
            // With input loop on, the B rows show read-only text boxes instead of combos; with it
            // off they show the combos. Single modules are left untouched.
            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
            {
                if (InputLoop)
                {
                    lnbPolarityBTextBox.Visible = true;
                    diseqcSatelliteBTextBox.Visible    = true;
                    diseqcPolarityBTextBox.Visible     = true;

                    lnbPolarityBCombox.Visible  = false;
                    diseqcSatelliteBComboBox.Visible = false;
                    diseqcPolarityBComboBox.Visible = false;
                }
                else
                {
                    lnbPolarityBTextBox.Visible = false;
                    diseqcSatelliteBTextBox.Visible = false;
                    diseqcPolarityBTextBox.Visible = false;

                    lnbPolarityBCombox.Visible = true;
                    diseqcSatelliteBComboBox.Visible = true;
                    diseqcPolarityBComboBox.Visible = true;
                }
            }
        }

        private void ChangeMade()
        {
            // The flag tells listeners whether anything now differs from the baseline, so changing
            // a combo back to its committed value raises ChangesHappened with false.
            bool someChangeMade = ThereAreChangesInParameters();
            if (ChangesHappened != null) ChangesHappened(someChangeMade);
        }

        public bool ThereAreChangesInParameters()
        {
            // C# string != compares contents, so reselecting the same item is not a change; the
            // first difference found returns true.
            if (inputLoop != InputLoop)
                return true;

            if (lnbPolarity != LnbPolarity)
                return true;

            if (diseqcSatellite != DiseqcSatellite)
                return true;

            if (diseqcPolarity != DiseqcPolarity)
                return true;

            if (lnbPolarityB != LnbPolarityB)
                return true;

            if (diseqcSatelliteB != DiseqcSatelliteB)
                return true;

            if (diseqcPolarityB != DiseqcPolarityB)
                return true;

            return false;
        }

        public void ChangeParameters()
        {
            // Makes the current screen values the new baseline, after which
            // ThereAreChangesInParameters returns false until the user edits again.
            lnbPolarity         = LnbPolarity;
            diseqcSatellite     = DiseqcSatellite;
            diseqcPolarity      = DiseqcPolarity;
            lnbPolarityB        = LnbPolarityB;
            diseqcSatelliteB    = DiseqcSatelliteB;
            diseqcPolarityB     = DiseqcPolarityB;
            inputLoop           = InputLoop;
        }

        public void RestoreParameters()
        {
            // Writes the baselines back through the setters, which reselect each item, refresh the
            // text boxes and raise the change events; InputLoop is set last and refreshes the B
            // rows view.
            LnbPolarity           = lnbPolarity;
            DiseqcSatellite       = diseqcSatellite;
            DiseqcPolarity        = diseqcPolarity;
            LnbPolarityB          = lnbPolarityB;
            DiseqcSatelliteB      = diseqcSatelliteB;
            DiseqcPolarityB       = diseqcPolarityB;
            InputLoop             = inputLoop;
        }
        
        /// <summary>
        /// Shared by all six combo boxes; any selection change, including ones made by the property
        /// setters, re-evaluates the change state.
        /// </summary>
        private void ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeMade();
        }

        private void InputLoopCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            // The view is updated before the change is reported, so listeners see the B rows
            // already switched for the new checkbox state.
            UpdateInputLoopView();
            ChangeMade();
        }
    }
}
