/*
 * Shows and edits one module's NIT and SDT parameters in a Windows Forms panel, and tracks which
 * edits differ from a committed baseline. InitializeValues and UpdateValues feed an S23PsiEdit
 * through the property setters, which write the committed fields, the boxes and the saved string
 * copies together. Every box's TextChanged runs ChangeMade, which compares the box values with the
 * committed fields and raises ChangesHappened. Choosing a NIT mode saves the box texts and calls
 * UpdateNitView, which locks, blanks or refills the fields. GetProgramValues reads the boxes back
 * into a new S23PsiEdit, and the step buttons repeat on background threads that Invoke back to the
 * UI thread.
 */
using CabeceraUserControls.Utils;
using QuanoLix;
using QuanoLix.Sections;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace CabeceraUserControls
{
    /// <summary>
    /// Committed values live in the private fields and edits live in the controls. The public
    /// getters read the controls, ThereAreChangesInParameters compares the two, ChangeParameters
    /// commits and RestoreParameters reverts. Numeric fields use -1 for an empty box.
    /// </summary>
    public class ucPSIEdit : UserControl, IChangesInParameters, IInitializeLanguage
    {
        // Module type
        private ModuleTypes moduleType;

        /// <summary>
        /// Text saved per field while PASS-THROUGH blanks the boxes; UpdateNitView writes it back
        /// when another mode is chosen.
        /// </summary>
        private string networkNameStringCopy = string.Empty;
        private string networkIdStringCopy = string.Empty;
        private string tsIdStringCopy = string.Empty;
        private string tsId2StringCopy = string.Empty;
        private string origNetworkIdStringCopy = string.Empty;
        private string vrNitStringCopy = string.Empty;
        private string vrSdtStringCopy = string.Empty;
        /// <summary>
        /// The LCN copy is shared by the combo and the integer layouts. UpdateNitView writes it
        /// into lcnModeTextBox when leaving PASS-THROUGH, and also inside PASS-THROUGH when LCN
        /// mode is off, so it must hold display text rather than a parsed number.
        /// </summary>
        private string lcnModeStringCopy = string.Empty;

        /// <summary>
        /// One repeat thread per step button, started on MouseDown and aborted on MouseUp.
        /// </summary>
        private Thread addNetworkIdThread;
        private Thread subtractNetworkIdThread;
        private Thread addTsIdThread;
        private Thread subtractTsIdThread;
        private Thread addTsId2Thread;
        private Thread subtractTsId2Thread;
        private Thread addOrigNetworkIdThread;
        private Thread subtractOrigNetworkIdThread;
        private Thread addVrNitThread;
        private Thread subtractVrNitThread;
        private Thread addVrSdtThread;
        private Thread subtractVrSdtThread;
        private Thread addLcnModeIntThread;
        /// <summary>
        /// Each field keeps only the latest thread for its button. The loops in the thread methods
        /// never end by themselves, so the Abort in the matching MouseUp handler is the only point
        /// where a repeat stops.
        /// </summary>
        private Thread subtractLcnModeIntThread;

        // Properties
        private string nitMode = string.Empty;
        /// <summary>
        /// The getter reads the combo's current text, which is the edited value; the setter stores
        /// the committed mode in nitMode. The setter selects by IndexOf, so a value missing from
        /// NitModeOptions gives index -1 and clears the selection. A change of selection runs the
        /// mode handler.
        /// </summary>
        public string NitMode
        {
            get { return this.nitModeComboBox.Text; }
            set
            {
                this.nitMode = value;
                // The combo uses the DropDownList style, so its Text follows the selected item. An
                // index of -1 therefore makes the NitMode getter return an empty string until a
                // valid option is chosen.
                this.nitModeComboBox.SelectedIndex = this.nitModeComboBox.Items.IndexOf(value);
                // The read-only mode box mirrors the value for the layouts where the combo is
                // hidden, which are the Enabled = false view and the GLOBAL display that
                // UpdateNitView sets up.
                this.nitModeTextBox.Text = value;
            }
        }

        private List<string> nitModeOptions;
        /// <summary>
        /// The items are copied into a new list, so later edits to the caller's list do not reach
        /// this panel. Null gives an empty list, never a null one. Clearing the items drops the
        /// current selection.
        /// </summary>
        public List<string> NitModeOptions
        {
            get { return this.nitModeOptions; }
            set
            {
                // A fresh list is built on every set and the old instance is left untouched, so a
                // caller still holding a list from GetProgramValues keeps its earlier contents.
                this.nitModeOptions = new List<string>();
                this.nitModeComboBox.Items.Clear();
                if (value != null)
                {
                    value.ForEach(this.nitModeOptions.Add);
                }
                // Items are added in list order, so an option's index in the combo matches its
                // index in nitModeOptions. A duplicate option is added twice, and IndexOf in the
                // NitMode setter finds its first copy.
                for (int i = 0; i < this.nitModeOptions.Count; i++)
                {
                    this.nitModeComboBox.Items.Add(this.nitModeOptions[i]);
                }
            }
        }

        private string networkName = string.Empty;
        /// <summary>
        /// Like the numeric getters, this one tests the combo text rather than the committed
        /// nitMode. In PASS-THROUGH or with a global NIT it returns the committed name, because the
        /// box is blanked or locked then.
        /// </summary>
        public string NetworkName
        {
            get
            {
                // Example: in PASS-THROUGH the box is blanked, yet the getter still returns the
                // committed name. ChangeParameters in that mode therefore writes the committed
                // name back onto itself rather than storing the blank text.
                if (this.NitMode == "PASS-THROUGH")
                {
                    return this.networkName;
                }
                else
                {
                    if (this.GlobalNit)
                    {
                        return this.networkName;
                    }
                    else
                    {
                        // Only in this branch does the edited name reach callers. Nothing trims it
                        // or checks its length here beyond the box's MaxLength of 16 characters.
                        return this.networkNameTextBox.Text;
                    }
                }
            }
            set
            {
                // Null is stored as an empty string. The string copy is refreshed too, so leaving
                // PASS-THROUGH later shows this value. Writing the box raises TextChanged and
                // ChangeMade.
                if (value == null)
                {
                    this.networkName = "";
                    this.networkNameStringCopy = "";
                }
                else
                {
                    this.networkName = value;
                    this.networkNameStringCopy = value;
                }
                this.networkNameTextBox.Text = this.networkName;
            }
        }

        /// <summary>
        /// -1 stands for no value; the getters return it for an empty or non-numeric box.
        /// </summary>
        private int networkId = -1;

        /// <summary>
        /// Returns the committed field in PASS-THROUGH or with a global NIT, and otherwise parses
        /// the box. The mode test uses the combo text, so right after the combo switches mode the
        /// getter follows the new mode.
        /// </summary>
        public int NetworkId
        {
            get
            {
                if (this.NitMode == "PASS-THROUGH")
                {
                    return this.networkId;
                }
                else
                {
                    if (this.GlobalNit)
                    {
                        return this.networkId;
                    }
                    else
                    {
                        int id;
                        // With its default style, TryParse accepts a leading sign and surrounding
                        // spaces. Typed input cannot contain these, because KeyPress blocks them,
                        // but text written by other means is parsed the same way, so "-5" yields
                        // -5.
                        if (Int32.TryParse(this.networkIdTextBox.Text, out id))
                        {
                            return id;
                        }
                        else
                        {
                            // -1 is also the initial value of the committed field, so an empty box
                            // compares equal to a field that was never loaded and reports no
                            // change.
                            return -1;
                        }
                    }
                }
            }
            set
            {
                this.networkId = value;
                this.networkIdStringCopy = value.ToString();
                // A negative value shows as an empty box, but the string copy keeps the number's
                // text, for example "-1".
                if (value >= 0)
                {
                    // The committed field is written before the box, and writing the box raises
                    // TextChanged and then ChangeMade. In this order the comparison sees matching
                    // values, so a setter call by itself reports no change for this field.
                    this.networkIdTextBox.Text = this.networkId.ToString();
                }
                else
                {
                    this.networkIdTextBox.Text = "";
                }
            }
        }
        /// <summary>
        /// Limits used by the check and by the step buttons, loaded by InitializeValues.
        /// NetworkIdInc must be non-zero.
        /// </summary>
        public int NetworkIdMin { get; set; }
        public int NetworkIdMax { get; set; }
        /// <summary>
        /// NetworkIdInc serves as the step of the plus and minus buttons and as the divisor of the
        /// step test in CheckNetworkIdTextBox. Only InitializeValues loads these three limits;
        /// UpdateValues leaves them as they are.
        /// </summary>
        public int NetworkIdInc { get; set; }

        private int tsId = -1;
        /// <summary>
        /// There is no global NIT case here: outside PASS-THROUGH the value is always parsed from
        /// the box.
        /// </summary>
        public int TsId
        {
            get
            {
                if (this.NitMode == "PASS-THROUGH")
                {
                    return this.tsId;
                }
                else
                {
                    int id;
                    // With a global NIT the TS ID box stays editable, as UpdateNitView shows. That
                    // is why this getter has no branch that returns the committed field for that
                    // case.
                    if (Int32.TryParse(this.tsIdTextBox.Text, out id))
                    {
                        return id;
                    }
                    else
                    {
                        return -1;
                    }
                }
            }
            set
            {
                this.tsId = value;
                this.tsIdStringCopy = value.ToString();
                // Zero counts as a value to show: only negatives blank the box, so a committed 0
                // appears as "0" and parses back to 0.
                if (value >= 0)
                {
                    this.tsIdTextBox.Text = this.tsId.ToString();
                }
                else
                {
                    this.tsIdTextBox.Text = "";
                }
            }
        }
        public int TsIdMin { get; set; }
        public int TsIdMax { get; set; }
        public int TsIdInc { get; set; }

        private int tsId2 = -1;
        /// <summary>
        /// Same rules as TsId: committed value in PASS-THROUGH, otherwise the box, with -1 for
        /// empty.
        /// </summary>
        public int TsId2
        {
            get
            {
                // For module types that never load TS ID 2, the box stays empty unless a setter
                // writes it. Outside PASS-THROUGH this getter then returns -1, which equals the
                // field's initial -1.
                if (this.NitMode == "PASS-THROUGH")
                {
                    return this.tsId2;
                }
                else
                {
                    int id;
                    if (Int32.TryParse(this.tsId2TextBox.Text, out id))
                    {
                        return id;
                    }
                    else
                    {
                        return -1;
                    }
                }
            }
            set
            {
                // InitializeValues and UpdateValues call this setter only for the TS2 group and
                // QuatroTuner. RestoreParameters and CheckTsId2TextBox call it for every module
                // type.
                this.tsId2 = value;
                this.tsId2StringCopy = value.ToString();
                if (value >= 0)
                {
                    this.tsId2TextBox.Text = this.tsId2.ToString();
                }
                else
                {
                    this.tsId2TextBox.Text = "";
                }
            }
        }
        public int TsId2Min { get; set; }
        public int TsId2Max { get; set; }
        public int TsId2Inc { get; set; }

        private int origNetworkId = -1;
        /// <summary>
        /// Same rules as TsId.
        /// </summary>
        public int OrigNetworkId
        {
            get
            {
                if (this.NitMode == "PASS-THROUGH")
                {
                    return this.origNetworkId;
                }
                else
                {
                    int id;
                    // An empty box gives -1 here, so a cleared original network ID counts as a
                    // change against a committed non-negative value.
                    if (Int32.TryParse(this.origNetworkIdTextBox.Text, out id))
                    {
                        return id;
                    }
                    else
                    {
                        return -1;
                    }
                }
            }
            set
            {
                this.origNetworkId = value;
                this.origNetworkIdStringCopy = value.ToString();
                if (value >= 0)
                {
                    this.origNetworkIdTextBox.Text = this.origNetworkId.ToString();
                }
                else
                {
                    this.origNetworkIdTextBox.Text = "";
                }
            }
        }
        /// <summary>
        /// These limits are loaded once by InitializeValues and are read by
        /// CheckOrigNetworkIDTextBox and the step methods; UpdateValues does not refresh them.
        /// </summary>
        public int OrigNetworkIdMin { get; set; }
        public int OrigNetworkIdMax { get; set; }
        public int OrigNetworkIdInc { get; set; }

        public bool DefaultValues { get; set; }

        private int vrNit = -1;
        /// <summary>
        /// Same rules as TsId; outside PASS-THROUGH the box is read even when a global NIT has
        /// locked it.
        /// </summary>
        public int VrNit
        {
            get
            {
                if (this.NitMode == "PASS-THROUGH")
                {
                    return this.vrNit;
                }
                else
                {
                    int id;
                    // Because this getter has no GlobalNit branch, ThereAreChangesInParameters
                    // still compares the NIT version in the global case, even though UpdateNitView
                    // keeps the box read-only then.
                    if (Int32.TryParse(this.vrNitTextBox.Text, out id))
                    {
                        return id;
                    }
                    else
                    {
                        return -1;
                    }
                }
            }
            set
            {
                this.vrNit = value;
                this.vrNitStringCopy = value.ToString();
                if (value >= 0)
                {
                    this.vrNitTextBox.Text = this.vrNit.ToString();
                }
                else
                {
                    this.vrNitTextBox.Text = "";
                }
            }
        }
        public int VrNitMin { get; set; }
        public int VrNitMax { get; set; }
        public int VrNitInc { get; set; }

        private int vrSdt = -1;
        /// <summary>
        /// Same rules as TsId.
        /// </summary>
        public int VrSdt
        {
            get
            {
                if (this.NitMode == "PASS-THROUGH")
                {
                    return this.vrSdt;
                }
                else
                {
                    int id;
                    // An empty or non-numeric SDT version box gives -1, the same marker the
                    // committed field holds before anything is loaded.
                    if (Int32.TryParse(this.vrSdtTextBox.Text, out id))
                    {
                        return id;
                    }
                    else
                    {
                        return -1;
                    }
                }
            }
            set
            {
                this.vrSdt = value;
                this.vrSdtStringCopy = value.ToString();
                if (value >= 0)
                {
                    this.vrSdtTextBox.Text = this.vrSdt.ToString();
                }
                else
                {
                    this.vrSdtTextBox.Text = "";
                }
            }
        }
        public int VrSdtMin { get; set; }
        public int VrSdtMax { get; set; }
        public int VrSdtInc { get; set; }

        private bool hasLcnMode = false;
        /// <summary>
        /// Twin S18/S19/S21 types and TwinModuleWithXde show an integer box with step buttons and
        /// the info picture; other types show the combo. The LCN value setters only act after this
        /// flag is true.
        /// </summary>
        public bool HasLcnMode
        {
            get
            {
                return this.hasLcnMode;
            }
            set
            {
                this.hasLcnMode = value;
                if (this.hasLcnMode)
                {
                    // The same two-part test picks the integer layout in Enabled and UpdateNitView
                    // as well. A module type added here must be added in those places too, or the
                    // layouts will disagree.
                    if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(this.moduleType) ||
                        this.moduleType == ModuleTypes.TwinModuleWithXde)
                    {
                        this.lcnModeLabel.Visible = true;
                        this.lcnModeComboBox.Visible = false;
                        this.lcnModeTextBox.Visible = false;
                        this.lcnModeIntTextBox.Visible = true;
                        this.lcnModeIntPlusButton.Visible = true;
                        this.lcnModeIntMinusButton.Visible = true;
                        // The picture carries the tooltip that InitializeLanguage sets. Only this
                        // branch shows it.
                        this.lcnModeIntPictureBox.Visible = true;
                    }
                    else
                    {
                        this.lcnModeLabel.Visible = true;
                        this.lcnModeComboBox.Visible = true;
                        this.lcnModeTextBox.Visible = false;
                        this.lcnModeIntTextBox.Visible = false;
                        this.lcnModeIntPlusButton.Visible = false;
                        // This branch leaves the info picture alone, so it keeps the visibility
                        // InitializeLayout gave it, which is hidden for every type that reaches
                        // this branch.
                        this.lcnModeIntMinusButton.Visible = false;
                    }
                }
                else
                {
                    this.lcnModeLabel.Visible = false;
                    this.lcnModeComboBox.Visible = false;
                    this.lcnModeTextBox.Visible = false;
                    this.lcnModeIntTextBox.Visible = false;
                    this.lcnModeIntPlusButton.Visible = false;
                    this.lcnModeIntMinusButton.Visible = false;
                }
            }
        }

        private string lcnMode = string.Empty;
        /// <summary>
        /// The getter reads the combo text. The setter stores the committed value but touches the
        /// controls and the string copy only while HasLcnMode is true. The options must already
        /// hold the value for IndexOf to select it.
        /// </summary>
        public string LcnMode
        {
            get
            {
                return this.lcnModeComboBox.Text;
            }
            set
            {
                this.lcnMode = value;
                if (this.HasLcnMode)
                {
                    // Selecting the item raises the combo's SelectedValueChanged, which runs
                    // UserControlValueChanged. Because lcnMode was assigned first, that comparison
                    // finds no LCN change.
                    this.lcnModeComboBox.SelectedIndex = this.lcnModeComboBox.Items.IndexOf(value);
                    this.lcnModeTextBox.Text = value;
                    // Saving the text here lets UpdateNitView put the mode back into
                    // lcnModeTextBox when the panel leaves PASS-THROUGH.
                    this.lcnModeStringCopy = value;
                }
            }
        }

        /// <summary>
        /// Same copy and null rules as NitModeOptions.
        /// </summary>
        private List<string> lcnModeOptions;
        public List<string> LcnModeOptions
        {
            get { return this.lcnModeOptions; }
            set
            {
                this.lcnModeOptions = new List<string>();
                this.lcnModeComboBox.Items.Clear();
                if (value != null)
                {
                    value.ForEach(this.lcnModeOptions.Add);
                }
                // As with the NIT options, the combo keeps the list's order and its duplicates,
                // and IndexOf in the LcnMode setter finds the first match.
                for (int i = 0; i < this.lcnModeOptions.Count; i++)
                {
                    this.lcnModeComboBox.Items.Add(this.lcnModeOptions[i]);
                }
            }
        }

        private int lcnModeInt = -1;
        /// <summary>
        /// The getter reads the box and returns -1 when it is empty or non-numeric. The setter
        /// writes the box only while HasLcnMode is true, and it writes negatives as text, unlike
        /// the other numeric setters.
        /// </summary>
        public int LcnModeInt
        {
            get
            {
                int id;
                // For the combo layout, InitializeValues and UpdateValues never load this box. The
                // getter returns -1 whether the box is empty or RestoreParameters has written the
                // committed -1 into it, so the comparison stays equal.
                if (Int32.TryParse(this.lcnModeIntTextBox.Text, out id))
                {
                    return id;
                }
                else
                {
                    return -1;
                }
            }
            set
            {
                this.lcnModeInt = value;
                if (this.HasLcnMode)
                {
                    this.lcnModeIntTextBox.Text = value.ToString();
                    // LcnMode writes the same copy, so whichever of the two setters runs last
                    // decides the text that UpdateNitView later restores into lcnModeTextBox.
                    this.lcnModeStringCopy = value.ToString();
                }
            }
        }
        public int LcnModeIntMin { get; set; }
        public int LcnModeIntMax { get; set; }
        /// <summary>
        /// Only the Xde type and the TS2 group, with LCN mode on, load these limits. For other
        /// types they keep the int default of 0.
        /// </summary>
        public int LcnModeIntInc { get; set; }

        /// <summary>
        /// Read by the getters and by UpdateNitView. After changing it, callers must call
        /// UpdateNitView for the layout to follow.
        /// </summary>
        public bool GlobalNit { get; set; }

        private bool workingWithoutConnection = false;
        /// <summary>
        /// For twin S18/S19/S21 types the default values button is left as InitializeLayout set it,
        /// which is hidden. For other types it is hidden while offline.
        /// </summary>
        public bool WorkingWithoutConnection
        {
            get { return this.workingWithoutConnection; }
            set
            {
                this.workingWithoutConnection = value;
                if (!ModuleBase.IsTwinModuleWithS18OrS19AndS21(this.moduleType))
                {
                    // Setting this flag does not lock any field by itself. InitializeValues reads
                    // it after UpdateNitView and then sets Enabled to false.
                    this.defaultValuesButton.Visible = !value;
                }
            }
        }

        private bool enabled = false;
        /// <summary>
        /// Hides Control.Enabled with new, so the panel itself stays enabled and only its fields
        /// change. A call through a Control or UserControl reference reaches the base property
        /// instead. This ignores the NIT mode, and a later UpdateNitView unlocks fields again.
        /// </summary>
        public new bool Enabled
        {
            get { return this.enabled; }
            set
            {
                this.enabled = value;

                // The combo and the read-only mode box trade visibility, so a disabled panel shows
                // the NIT mode as plain text that cannot be changed.
                this.nitModeComboBox.Visible = value;
                this.nitModeTextBox.Visible = !value;

                // ReadOnly is used rather than Enabled, so the text stays selectable. The Leave
                // handlers return early on ReadOnly, which skips the range check for every locked
                // box.
                this.vrNitTextBox.ReadOnly = !value;
                this.vrNitPlusButton.Enabled = value;
                this.vrNitMinusButton.Enabled = value;

                this.networkNameTextBox.ReadOnly = !value;
                this.networkIdTextBox.ReadOnly = !value;
                this.networkIdPlusButton.Enabled = value;
                this.networkIdMinusButton.Enabled = value;

                this.vrSdtTextBox.ReadOnly = !value;
                this.vrSdtPlusButton.Enabled = value;
                this.vrSdtMinusButton.Enabled = value;

                this.tsIdTextBox.ReadOnly = !value;
                this.tsIdPlusButton.Enabled = value;
                this.tsIdMinusButton.Enabled = value;

                this.origNetworkIdTextBox.ReadOnly = !value;
                this.origNetworkIdPlusButton.Enabled = value;
                this.origNetworkIdMinusButton.Enabled = value;

                if (this.HasLcnMode)
                {
                    if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(this.moduleType) ||
                        this.moduleType == ModuleTypes.TwinModuleWithXde)
                    {
                        // The integer LCN box uses ReadOnly here, whereas UpdateNitView toggles
                        // its Enabled. The two flags are independent, so either one alone can
                        // block editing.
                        this.lcnModeIntTextBox.ReadOnly = !value;
                        this.lcnModeIntPlusButton.Enabled = value;
                        this.lcnModeIntMinusButton.Enabled = value;
                    }
                    else
                    {
                        // For the combo layout, the read-only lcnModeTextBox takes the combo's
                        // place and shows whatever text UpdateNitView or LcnMode last wrote into
                        // it.
                        this.lcnModeComboBox.Visible = value;
                        this.lcnModeTextBox.Visible = !value;
                    }
                }

                // TS ID 2 is toggled only for twin S18/S19/S21 types, the only ones where
                // InitializeLayout shows it.
                if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(this.moduleType))
                {
                    this.tsId2TextBox.ReadOnly = !value;
                    this.tsId2PlusButton.Enabled = value;
                    this.tsId2MinusButton.Enabled = value;
                }
            }
        }

        // Events
        public event ChangesHappenedDelegate ChangesHappened;
        /// <summary>
        /// Raised by the default values button; the panel itself changes no values when it fires.
        /// </summary>
        public event Action DefaultValuesCommanded;

        // Constructor
        public ucPSIEdit(ModuleTypes moduleType)
        {
            // The controls must exist before the constructor sets anything on them.
            InitializeComponent();

            this.moduleType = moduleType;

            InitializeLanguage();
            // moduleType must be assigned before these two calls, since both branch on it.
            InitializeLayout();
        }

        /// <summary>
        /// Label texts come from the entry assembly's resources for the current culture and
        /// overwrite the designer texts. A missing key yields null from GetString.
        /// </summary>
        public void InitializeLanguage()
        {
            // Application.CurrentCulture is the current thread's culture, so resource lookup
            // follows the formatting culture rather than a separate UI culture setting.
            System.Globalization.CultureInfo ci = Application.CurrentCulture;
            // A new ResourceManager is built on every call. Its base name must match a resources
            // file embedded in the entry assembly, because GetString throws
            // MissingManifestResourceException when no resource set is found for the culture or
            // its fallbacks.
            ResourceManager rm = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetEntryAssembly());

            this.nitModeLabel.Text = rm.GetString("ucPSIEdit_NITMode", ci);
            this.networkNameLabel.Text = rm.GetString("ucPSIEdit_NetworkName", ci);
            this.networkIdLabel.Text = rm.GetString("ucPSIEdit_NetworkID", ci);
            // Twin S18/S19/S21 types number their two transport stream labels 1 and 2. Every other
            // type shows a single TS ID label from the plain key.
            if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(this.moduleType))
            {
                this.tsIdLabel.Text = rm.GetString("ucPSIEdit_TSID1", ci);
                this.tsId2Label.Text = rm.GetString("ucPSIEdit_TSID2", ci);
            }
            else
            {
                this.tsIdLabel.Text = rm.GetString("ucPSIEdit_TSID", ci);
            }
            this.origNetworkIdLabel.Text = rm.GetString("ucPSIEdit_OrigNetworkID", ci);
            this.defaultValuesButton.Text = rm.GetString("ucPSIEdit_DefaultValues", ci);
            this.lcnModeLabel.Text = rm.GetString("ucPSIEdit_LCNMode", ci);

            // LCN mode tooltip
            this.toolTip1.SetToolTip(this.lcnModeIntPictureBox,
                                     "Generic\t: 40" + Environment.NewLine +
                                     "UK\t: 9018" + Environment.NewLine +
                                     "Malaysia\t: 25");
        }

        /// <summary>
        /// This runs from the constructor while hasLcnMode still holds its initial false. The Xde
        /// and default branches therefore always take their no-LCN path here, and the HasLcnMode
        /// setter sets the LCN visibility later.
        /// </summary>
        private void InitializeLayout()
        {
            // There are three layouts: Xde, twin S18/S19/S21, and all other types. Each one sets
            // the default values button and the TS ID 2 row explicitly, so no designer state leaks
            // through.
            if (this.moduleType == ModuleTypes.TwinModuleWithXde)
            {
                this.defaultValuesButton.Visible = true;
                this.tsId2Label.Visible = false;
                this.tsId2TextBox.Visible = false;
                this.tsId2PlusButton.Visible = false;
                this.tsId2MinusButton.Visible = false;
                if (this.hasLcnMode)
                {
                    this.lcnModeLabel.Visible = true;
                    this.lcnModeIntTextBox.Visible = true;
                    this.lcnModeIntPlusButton.Visible = true;
                    this.lcnModeIntMinusButton.Visible = true;
                    this.lcnModeIntPictureBox.Visible = true;
                }
                else
                {
                    this.lcnModeLabel.Visible = false;
                    this.lcnModeIntPictureBox.Visible = false;
                }
            }
            else if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(this.moduleType))
            {
                this.defaultValuesButton.Visible = false; // Siempre oculto
                this.tsId2Label.Visible = true;
                this.tsId2TextBox.Visible = true;
                this.tsId2PlusButton.Visible = true;
                this.tsId2MinusButton.Visible = true;
                // Twin S18/S19/S21 types show the integer LCN controls from the start, before any
                // HasLcnMode value is known. The HasLcnMode setter may hide them later.
                this.lcnModeLabel.Visible = true;
                this.lcnModeIntTextBox.Visible = true;
                this.lcnModeIntPlusButton.Visible = true;
                this.lcnModeIntMinusButton.Visible = true;
                this.lcnModeIntPictureBox.Visible = true;
            }
            else
            {
                this.defaultValuesButton.Visible = true;
                this.tsId2Label.Visible = false;
                this.tsId2TextBox.Visible = false;
                this.tsId2PlusButton.Visible = false;
                this.tsId2MinusButton.Visible = false;
                if (this.hasLcnMode)
                {
                    this.lcnModeLabel.Visible = true;
                }
                else
                {
                    this.lcnModeLabel.Visible = false;
                }
                // Outside the twin types the info picture is always hidden here, whatever the LCN
                // flag holds.
                this.lcnModeIntPictureBox.Visible = false;
            }
        }

        /// <summary>
        /// Loads a full S23PsiEdit, limits included, and then settles the view. The order of the
        /// setters below matters, because several of them raise events that read other fields, as
        /// the comments on the later steps explain.
        /// </summary>
        public void InitializeValues(S23PsiEdit psiEdit,
                                     bool globalNit)
        {
            // A null argument leaves every control and committed value as it was.
            if (psiEdit == null)
            {
                return;
            }

            // Options go in before NitMode so that its IndexOf lookup can find the item. A mode
            // missing from the list leaves nothing selected and the combo text empty.
            this.NitModeOptions = psiEdit.NitModeOptions;
            // Each setter writes a box and so raises ChangesHappened through TextChanged.
            // Subscribers therefore receive a burst of events while the panel loads.
            this.NetworkName = psiEdit.NetworkName;

            // The value is set before its limits, and neither the setter nor this method checks
            // the range, so an out-of-range value from psiEdit appears as it is.
            this.NetworkId = psiEdit.NetworkId;
            this.NetworkIdMin = psiEdit.NetworkIdMin;
            this.NetworkIdMax = psiEdit.NetworkIdMax;
            this.NetworkIdInc = psiEdit.NetworkIdInc;

            this.TsId = psiEdit.TsId;
            this.TsIdMin = psiEdit.TsIdMin;
            this.TsIdMax = psiEdit.TsIdMax;
            this.TsIdInc = psiEdit.TsIdInc;

            this.OrigNetworkId = psiEdit.OrigNetworkId;
            this.OrigNetworkIdMin = psiEdit.OrigNetworkIdMin;
            this.OrigNetworkIdMax = psiEdit.OrigNetworkIdMax;
            this.OrigNetworkIdInc = psiEdit.OrigNetworkIdInc;

            this.VrNit = psiEdit.VrNit;
            this.VrNitMin = psiEdit.VrNitMin;
            this.VrNitMax = psiEdit.VrNitMax;
            this.VrNitInc = psiEdit.VrNitInc;

            this.VrSdt = psiEdit.VrSdt;
            this.VrSdtMin = psiEdit.VrSdtMin;
            this.VrSdtMax = psiEdit.VrSdtMax;
            this.VrSdtInc = psiEdit.VrSdtInc;

            // HasLcnMode is set before the LCN values because the LcnMode and LcnModeInt setters
            // touch the controls only while it is true.
            this.HasLcnMode = psiEdit.HasLcnMode;

            // Module types not listed here load no LCN or TS ID 2 values. Only the TS2 group and
            // QuatroTuner load TsId2, and only the first group uses LcnModeOptions.
            switch (this.moduleType)
            {
                case ModuleTypes.Single:
                case ModuleTypes.AmuX:
                case ModuleTypes.hVXDI18T:
                case ModuleTypes.hVXDI18T_S:
                case ModuleTypes.hVXD_SB14:
                case ModuleTypes.hVXD_S14:
                case ModuleTypes.hVXD_SB21:
                case ModuleTypes.hVXD_S21:
                case ModuleTypes.hVXD_SB18:
                case ModuleTypes.hVXD_S18:
                    // With LCN mode on, the options go in before LcnMode for the same IndexOf
                    // reason as the NIT mode. With it off, the LCN combo keeps whatever options it
                    // already had.
                    if (psiEdit.HasLcnMode)
                    {
                        this.LcnModeOptions = psiEdit.LcnModeOptions;
                        this.LcnMode = psiEdit.LcnMode;
                    }
                    break;
                case ModuleTypes.TwinModuleWithXde:
                    if (psiEdit.HasLcnMode)
                    {
                        // For Xde, the value goes in before its limits. Nothing here checks the
                        // value against them; only CheckLcnModeIntTextBox does, on Leave or Enter.
                        this.LcnModeInt = psiEdit.LcnModeInt;
                        this.LcnModeIntMin = psiEdit.LcnModeIntMin;
                        this.LcnModeIntMax = psiEdit.LcnModeIntMax;
                        this.LcnModeIntInc = psiEdit.LcnModeIntInc;
                    }
                    break;
                case ModuleTypes.hVXD_SB14_FC_TS2:
                case ModuleTypes.hVXD_S14_FC_TS2:
                case ModuleTypes.hVXDI18T_FC_TS2:
                case ModuleTypes.hVXDI18T_S_FC_TS2:
                case ModuleTypes.AmuX_FC_TS2:
                case ModuleTypes.QuatroTuner:
                case ModuleTypes.hVXD_SB18_FC_TS2:
                case ModuleTypes.hVXD_S18_FC_TS2:
                    // TS ID 2 and its limits load whether or not LCN mode is on. Only the integer
                    // LCN values depend on HasLcnMode.
                    this.TsId2 = psiEdit.TsId2;
                    this.TsId2Min = psiEdit.TsId2Min;
                    this.TsId2Max = psiEdit.TsId2Max;
                    this.TsId2Inc = psiEdit.TsId2Inc;
                    if (psiEdit.HasLcnMode)
                    {
                        this.LcnModeInt = psiEdit.LcnModeInt;
                        this.LcnModeIntMin = psiEdit.LcnModeIntMin;
                        this.LcnModeIntMax = psiEdit.LcnModeIntMax;
                        this.LcnModeIntInc = psiEdit.LcnModeIntInc;
                    }
                    break;
            }

            // NitMode is set only after every value and its string copy are in place, because
            // changing the selection can raise SelectedValueChanged, whose handler saves box texts
            // and calls UpdateNitView. GlobalNit is assigned after it, so that handler still sees
            // the old flag; the explicit UpdateNitView below redraws with the new one.
            this.NitMode = psiEdit.NitMode;
            this.GlobalNit = globalNit;

            UpdateNitView();

            // This runs after UpdateNitView because that method unlocks fields according to the
            // NIT mode. Calling it last keeps the panel read-only while working without a
            // connection.
            if (this.workingWithoutConnection)
            {
                this.Enabled = false;
            }
        }

        /// <summary>
        /// newPsiEdit must not be null; unlike InitializeValues there is no guard. Only values are
        /// refreshed. The Min, Max and Inc limits stay as InitializeValues set them, except the
        /// integer LCN limits of the TS2 group.
        /// </summary>
        public void UpdateValues(S23PsiEdit newPsiEdit,
                                 bool globalNit)
        {
            // Values go through the same setters as in InitializeValues, which refresh the
            // committed fields, the boxes and the string copies together. Any edit not yet
            // committed is overwritten and the new values become the baseline.
            this.NetworkName = newPsiEdit.NetworkName;
            this.NetworkId = newPsiEdit.NetworkId;
            this.TsId = newPsiEdit.TsId;
            this.OrigNetworkId = newPsiEdit.OrigNetworkId;
            this.VrNit = newPsiEdit.VrNit;
            this.VrSdt = newPsiEdit.VrSdt;

            // The options are replaced after the values, and then NitMode reselects from the new
            // list. The mode is set before GlobalNit, so the UpdateNitView call below is what
            // applies the new flag.
            this.NitModeOptions = newPsiEdit.NitModeOptions;
            this.NitMode = newPsiEdit.NitMode;

            // Setting HasLcnMode again redoes the LCN visibility. It runs before the LCN values so
            // that their setters write the controls.
            this.HasLcnMode = newPsiEdit.HasLcnMode;

            switch (this.moduleType)
            {
                case ModuleTypes.Single:
                case ModuleTypes.AmuX:
                case ModuleTypes.hVXDI18T:
                case ModuleTypes.hVXDI18T_S:
                case ModuleTypes.hVXD_SB14:
                case ModuleTypes.hVXD_S14:
                case ModuleTypes.hVXD_SB21:
                case ModuleTypes.hVXD_S21:
                case ModuleTypes.hVXD_SB18:
                case ModuleTypes.hVXD_S18:
                    if (newPsiEdit.HasLcnMode)
                    {
                        this.LcnModeOptions = newPsiEdit.LcnModeOptions;
                        this.LcnMode = newPsiEdit.LcnMode;
                    }
                    break;
                case ModuleTypes.TwinModuleWithXde:
                    if (newPsiEdit.HasLcnMode)
                    {
                        // The Xde type refreshes only the integer value here; its Min, Max and Inc
                        // keep the values InitializeValues gave them.
                        this.LcnModeInt = newPsiEdit.LcnModeInt;
                    }
                    break;
                case ModuleTypes.hVXD_SB14_FC_TS2:
                case ModuleTypes.hVXD_S14_FC_TS2:
                case ModuleTypes.hVXDI18T_FC_TS2:
                case ModuleTypes.hVXDI18T_S_FC_TS2:
                case ModuleTypes.AmuX_FC_TS2:
                case ModuleTypes.QuatroTuner:
                case ModuleTypes.hVXD_SB18_FC_TS2:
                case ModuleTypes.hVXD_S18_FC_TS2:
                    this.TsId2 = newPsiEdit.TsId2;
                    if (newPsiEdit.HasLcnMode)
                    {
                        this.LcnModeInt = newPsiEdit.LcnModeInt;
                        // These are plain auto-properties, so assigning Max before Min has no
                        // effect on the result.
                        this.LcnModeIntMax = newPsiEdit.LcnModeIntMax;
                        this.LcnModeIntMin = newPsiEdit.LcnModeIntMin;
                        this.LcnModeIntInc = newPsiEdit.LcnModeIntInc;
                    }
                    break;
            }

            this.GlobalNit = globalNit;
            UpdateNitView();
        }

        /// <summary>
        /// Builds a new S23PsiEdit from the edits on screen, not from the committed fields.
        /// NitModeOptions is handed over as this panel's own list instance.
        /// </summary>
        public S23PsiEdit GetProgramValues()
        {
            // Each call returns a new object. Fields not assigned below keep whatever the
            // S23PsiEdit constructor gives them; these include the Copy members read further down
            // and, outside the TS2 LCN case, the Min, Max and Inc limits.
            S23PsiEdit psiEdit = new S23PsiEdit();

            psiEdit.NitModeOptions = this.NitModeOptions;

            // NitMode here is the combo text, so an empty combo selection sends an empty mode, and
            // the PASS-THROUGH tests below follow the selection on screen.
            psiEdit.NitMode = this.NitMode;
            psiEdit.HasLcnMode = this.HasLcnMode;

            // In PASS-THROUGH every value field and its Copy member go out as -1, and the name and
            // its copy as empty, whatever the boxes held.
            if (psiEdit.NitMode == "PASS-THROUGH")
            {
                psiEdit.NetworkName = "";
                psiEdit.NetworkNameCopy = "";
                psiEdit.NetworkId = -1;
                psiEdit.NetworkIdCopy = -1;
                psiEdit.TsId = -1;
                psiEdit.TsIdCopy = -1;
                psiEdit.OrigNetworkId = -1;
                psiEdit.OrigNetworkIdCopy = -1;
                psiEdit.VrNit = -1;
                psiEdit.VrNitCopy = -1;
                psiEdit.VrSdt = -1;
                psiEdit.VrSdtCopy = -1;
            }
            else
            {
                psiEdit.NetworkName = this.NetworkName;
                // Outside PASS-THROUGH, these getters still return the committed network name and
                // ID while GlobalNit is set, since those boxes are locked then.
                psiEdit.NetworkId = this.NetworkId;
                // These fields are parsed from their boxes, so an empty or non-numeric box goes
                // out as -1. TsId, OrigNetworkId and VrSdt are parsed even with a global NIT.
                psiEdit.TsId = this.TsId;
                psiEdit.OrigNetworkId = this.OrigNetworkId;
                psiEdit.VrNit = this.VrNit;
                psiEdit.VrSdt = this.VrSdt;
            }

            // The switch follows the grouping in InitializeValues. Types outside the three groups
            // send no LCN or TS ID 2 values, so those fields keep the new object's defaults.
            switch (this.moduleType)
            {
                case ModuleTypes.Single:
                case ModuleTypes.AmuX:
                case ModuleTypes.hVXDI18T:
                case ModuleTypes.hVXDI18T_S:
                case ModuleTypes.hVXD_SB14:
                case ModuleTypes.hVXD_S14:
                case ModuleTypes.hVXD_SB21:
                case ModuleTypes.hVXD_S21:
                case ModuleTypes.hVXD_SB18:
                case ModuleTypes.hVXD_S18:
                    if (psiEdit.NitMode == "PASS-THROUGH")
                    {
                        if (psiEdit.HasLcnMode)
                        {
                            // LcnModeCopy is read from the freshly built object itself, not from
                            // anything this panel holds.
                            psiEdit.LcnMode = psiEdit.LcnModeCopy;
                        }
                    }
                    else
                    {
                        if (psiEdit.HasLcnMode)
                        {
                            // Outside PASS-THROUGH, the LCN mode sent is the combo text, which is
                            // empty when nothing is selected.
                            psiEdit.LcnMode = this.LcnMode;
                        }
                    }
                    break;
                case ModuleTypes.TwinModuleWithXde:
                    if (psiEdit.NitMode == "PASS-THROUGH")
                    {
                        if (psiEdit.HasLcnMode)
                        {
                            // As above, the copy comes from the new object.
                            psiEdit.LcnModeInt = psiEdit.LcnModeIntCopy;
                        }
                    }
                    else
                    {
                        if (psiEdit.HasLcnMode)
                        {
                            // The Xde type sends only the integer value; its limits are not copied
                            // into the new object.
                            psiEdit.LcnModeInt = this.LcnModeInt;
                        }
                    }
                    break;
                case ModuleTypes.hVXD_SB14_FC_TS2:
                case ModuleTypes.hVXD_S14_FC_TS2:
                case ModuleTypes.hVXDI18T_FC_TS2:
                case ModuleTypes.hVXDI18T_S_FC_TS2:
                case ModuleTypes.AmuX_FC_TS2:
                case ModuleTypes.QuatroTuner:
                case ModuleTypes.hVXD_SB18_FC_TS2:
                case ModuleTypes.hVXD_S18_FC_TS2:
                    if (psiEdit.NitMode == "PASS-THROUGH")
                    {
                        // In PASS-THROUGH, TS ID 2 and its Copy member go out as -1, like the
                        // other identifiers.
                        psiEdit.TsId2 = -1;
                        psiEdit.TsId2Copy = -1;
                        if (psiEdit.HasLcnMode)
                        {
                            // As above, the value and its limits come from the Copy members of the
                            // new object.
                            psiEdit.LcnModeInt = psiEdit.LcnModeIntCopy;
                            psiEdit.LcnModeIntMax = psiEdit.LcnModeIntMaxCopy;
                            psiEdit.LcnModeIntMin = psiEdit.LcnModeIntMinCopy;
                            psiEdit.LcnModeIntInc = psiEdit.LcnModeIntIncCopy;
                        }
                    }
                    else
                    {
                        // The edited TS ID 2 is parsed from its box, so a box that was never
                        // loaded sends -1.
                        psiEdit.TsId2 = this.TsId2;
                        if (psiEdit.HasLcnMode)
                        {
                            psiEdit.LcnModeInt = this.LcnModeInt;
                            // Outside PASS-THROUGH, the limits sent are those this panel holds,
                            // which InitializeValues and UpdateValues loaded for this group.
                            psiEdit.LcnModeIntMax = this.LcnModeIntMax;
                            psiEdit.LcnModeIntMin = this.LcnModeIntMin;
                            psiEdit.LcnModeIntInc = this.LcnModeIntInc;
                        }
                    }
                    break;
            }

            return psiEdit;
        }

        /// <summary>
        /// Lays out three states from the combo text, not from the committed nitMode. PASS-THROUGH
        /// locks and blanks every field. A global NIT locks the NIT version, network name and
        /// network ID but leaves the rest editable. Any other state leaves everything editable.
        /// Every Text write here raises TextChanged and so ChangeMade.
        /// </summary>
        public void UpdateNitView()
        {
            if (this.nitModeComboBox.Text == "PASS-THROUGH")
            {
                if (this.GlobalNit)
                {
                    // The combo is both disabled and hidden, so it cannot take focus while GLOBAL
                    // is shown in its place.
                    this.nitModeComboBox.Enabled = false;
                    this.nitModeComboBox.Visible = false;
                    this.nitModeTextBox.Visible = true;
                    // While the NIT is global, the mode box shows "GLOBAL" in place of the
                    // selected mode.
                    this.nitModeTextBox.Text = "GLOBAL";
                }
                else
                {
                    this.nitModeComboBox.Enabled = true;
                    this.nitModeComboBox.Visible = true;
                    this.nitModeTextBox.Visible = false;
                    // The mode box receives the committed mode, which may differ from the combo's
                    // PASS-THROUGH selection. It is hidden in this branch, so the text only
                    // matters when Enabled shows it later.
                    this.nitModeTextBox.Text = this.nitMode;
                }

                // Each locked field becomes read-only. This also makes its Leave handler return
                // before any range check, so the blanked text raises no limits message.
                this.vrNitTextBox.ReadOnly = true;
                this.vrNitPlusButton.Enabled = false;
                this.vrNitMinusButton.Enabled = false;

                this.networkNameTextBox.ReadOnly = true;
                this.networkIdTextBox.ReadOnly = true;
                this.networkIdPlusButton.Enabled = false;
                this.networkIdMinusButton.Enabled = false;

                this.vrSdtTextBox.ReadOnly = true;
                this.vrSdtPlusButton.Enabled = false;
                this.vrSdtMinusButton.Enabled = false;

                this.tsIdTextBox.ReadOnly = true;
                this.tsIdPlusButton.Enabled = false;
                this.tsIdMinusButton.Enabled = false;

                this.origNetworkIdTextBox.ReadOnly = true;
                this.origNetworkIdPlusButton.Enabled = false;
                this.origNetworkIdMinusButton.Enabled = false;

                if (this.HasLcnMode)
                {
                    if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(this.moduleType) ||
                        this.moduleType == ModuleTypes.TwinModuleWithXde)
                    {
                        this.lcnModeIntTextBox.Visible = true;
                        this.lcnModeIntPlusButton.Visible = true;
                        this.lcnModeIntMinusButton.Visible = true;
                        // The integer LCN box is disabled here rather than made read-only, unlike
                        // the other fields.
                        this.lcnModeIntTextBox.Enabled = false;
                        this.lcnModeIntPlusButton.Enabled = false;
                        this.lcnModeIntMinusButton.Enabled = false;

                        this.lcnModeComboBox.Visible = false;
                        this.lcnModeTextBox.Visible = false;
                    }
                    else
                    {
                        this.lcnModeIntTextBox.Visible = false;
                        this.lcnModeIntPlusButton.Visible = false;
                        this.lcnModeIntMinusButton.Visible = false;

                        // For the combo layout, the LCN combo is disabled and hidden, and the
                        // read-only lcnModeTextBox takes its place with the committed mode.
                        this.lcnModeComboBox.Enabled = false;
                        this.lcnModeComboBox.Visible = false;
                        this.lcnModeTextBox.Visible = true;
                        this.lcnModeTextBox.Text = this.lcnMode;
                    }
                }

                // In PASS-THROUGH the default values button stays visible but disabled, so
                // DefaultValuesCommanded cannot fire.
                this.defaultValuesButton.Enabled = false;

                // Blanking relies on the combo handler having saved the box texts into the string
                // copies first.
                this.networkNameTextBox.Text = "";
                this.networkIdTextBox.Text = "";
                this.tsIdTextBox.Text = "";
                // TS ID 2 is blanked for every module type, including those where the row is
                // hidden; its saved copy brings the text back later.
                this.tsId2TextBox.Text = "";
                this.origNetworkIdTextBox.Text = "";
                this.vrNitTextBox.Text = "";
                this.vrSdtTextBox.Text = "";
                // With LCN mode on, this empties lcnModeTextBox after the branch above filled it
                // with the committed mode, so the visible LCN box ends up as blank as the other
                // fields. With LCN mode off, the hidden box gets the saved copy.
                if (this.hasLcnMode)
                    this.lcnModeTextBox.Text = "";
                else
                    this.lcnModeTextBox.Text = this.lcnModeStringCopy;
            }
            else
            {
                // With a global NIT, GLOBAL is shown and the mode combo is hidden and disabled, so
                // the NIT mode cannot be changed until the flag is cleared and UpdateNitView runs
                // again.
                if (this.GlobalNit)
                {
                    this.nitModeComboBox.Enabled = false;
                    this.nitModeComboBox.Visible = false;
                    this.nitModeTextBox.Visible = true;
                    this.nitModeTextBox.Text = "GLOBAL";

                    // A global NIT locks the NIT version, network name and network ID.
                    this.vrNitTextBox.ReadOnly = true;
                    this.vrNitPlusButton.Enabled = false;
                    this.vrNitMinusButton.Enabled = false;

                    this.networkNameTextBox.ReadOnly = true;
                    this.networkIdTextBox.ReadOnly = true;
                    this.networkIdPlusButton.Enabled = false;
                    this.networkIdMinusButton.Enabled = false;

                    // With a global NIT, the SDT version, TS ID and original network ID stay
                    // editable.
                    this.vrSdtTextBox.ReadOnly = false;
                    this.vrSdtPlusButton.Enabled = true;
                    this.vrSdtMinusButton.Enabled = true;

                    this.tsIdTextBox.ReadOnly = false;
                    this.tsIdPlusButton.Enabled = true;
                    this.tsIdMinusButton.Enabled = true;

                    this.origNetworkIdTextBox.ReadOnly = false;
                    this.origNetworkIdPlusButton.Enabled = true;
                    this.origNetworkIdMinusButton.Enabled = true;

                    if (this.HasLcnMode)
                    {
                        if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(this.moduleType) ||
                            this.moduleType == ModuleTypes.TwinModuleWithXde)
                        {
                            this.lcnModeIntTextBox.Visible = true;
                            this.lcnModeIntPlusButton.Visible = true;
                            this.lcnModeIntMinusButton.Visible = true;
                            // Enabled is turned back on because the PASS-THROUGH branch disabled
                            // these controls; ReadOnly alone would not undo that.
                            this.lcnModeIntTextBox.Enabled = true;
                            this.lcnModeIntPlusButton.Enabled = true;
                            this.lcnModeIntMinusButton.Enabled = true;

                            this.lcnModeComboBox.Visible = false;
                            this.lcnModeTextBox.Visible = false;
                        }
                        else
                        {
                            this.lcnModeIntTextBox.Visible = false;
                            this.lcnModeIntPlusButton.Visible = false;
                            this.lcnModeIntMinusButton.Visible = false;

                            // The LCN combo is re-enabled for the same reason: the PASS-THROUGH
                            // branch disabled it.
                            this.lcnModeComboBox.Enabled = true;
                            this.lcnModeComboBox.Visible = true;
                            this.lcnModeTextBox.Visible = false;
                        }
                    }

                    this.defaultValuesButton.Enabled = true;
                }
                else
                {
                    this.nitModeComboBox.Enabled = true;
                    this.nitModeComboBox.Visible = true;
                    this.nitModeTextBox.Visible = false;
                    // The hidden mode box gets the committed mode, so the Enabled = false view,
                    // which shows this box, displays that mode.
                    this.nitModeTextBox.Text = this.nitMode;

                    this.vrNitTextBox.ReadOnly = false;
                    this.vrNitPlusButton.Enabled = true;
                    this.vrNitMinusButton.Enabled = true;

                    this.networkNameTextBox.ReadOnly = false;
                    this.networkIdTextBox.ReadOnly = false;
                    this.networkIdPlusButton.Enabled = true;
                    this.networkIdMinusButton.Enabled = true;

                    this.vrSdtTextBox.ReadOnly = false;
                    this.vrSdtPlusButton.Enabled = true;
                    this.vrSdtMinusButton.Enabled = true;

                    this.tsIdTextBox.ReadOnly = false;
                    this.tsIdPlusButton.Enabled = true;
                    this.tsIdMinusButton.Enabled = true;

                    this.origNetworkIdTextBox.ReadOnly = false;
                    this.origNetworkIdPlusButton.Enabled = true;
                    this.origNetworkIdMinusButton.Enabled = true;

                    if (this.HasLcnMode)
                    {
                        if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(this.moduleType) ||
                            this.moduleType == ModuleTypes.TwinModuleWithXde)
                        {
                            this.lcnModeIntTextBox.Visible = true;
                            this.lcnModeIntPlusButton.Visible = true;
                            this.lcnModeIntMinusButton.Visible = true;
                            this.lcnModeIntTextBox.Enabled = true;
                            this.lcnModeIntPlusButton.Enabled = true;
                            this.lcnModeIntMinusButton.Enabled = true;

                            this.lcnModeComboBox.Visible = false;
                            this.lcnModeTextBox.Visible = false;
                        }
                        else
                        {
                            this.lcnModeIntTextBox.Visible = false;
                            this.lcnModeIntPlusButton.Visible = false;
                            this.lcnModeIntMinusButton.Visible = false;

                            this.lcnModeComboBox.Enabled = true;
                            this.lcnModeComboBox.Visible = true;
                            this.lcnModeTextBox.Visible = false;
                        }
                    }

                    // Outside PASS-THROUGH the default values button is enabled in both the global
                    // and the free state.
                    this.defaultValuesButton.Enabled = true;
                }

                // Outside PASS-THROUGH the boxes get back the texts saved in the string copies,
                // which the setters and the combo handler keep current.
                this.networkNameTextBox.Text = this.networkNameStringCopy;
                this.networkIdTextBox.Text = this.networkIdStringCopy;
                this.tsIdTextBox.Text = this.tsIdStringCopy;
                // The boxes are refilled even from empty copies. A field whose copy was never set,
                // such as TS ID 2 for types that do not load it, therefore stays blank.
                this.tsId2TextBox.Text = this.tsId2StringCopy;
                this.origNetworkIdTextBox.Text = this.origNetworkIdStringCopy;
                this.vrNitTextBox.Text = this.vrNitStringCopy;
                this.vrSdtTextBox.Text = this.vrSdtStringCopy;
                // lcnModeTextBox gets the shared LCN copy, which LcnMode, LcnModeInt or the NIT
                // combo handler wrote most recently.
                this.lcnModeTextBox.Text = this.lcnModeStringCopy;
            }
        }

        /// <summary>
        /// Recomputes the full comparison on every call; with no subscriber the result is dropped.
        /// </summary>
        private void ChangeMade()
        {
            // This runs on every TextChanged, including the programmatic writes during loading and
            // redrawing, so subscribers may see results for states in between.
            bool thereAreChanges = this.ThereAreChangesInParameters();

            if (this.ChangesHappened != null)
            {
                // Subscribers receive only the overall result, not which field changed.
                this.ChangesHappened(thereAreChanges);
            }
        }

        #region IChangesInParameters

        /// <summary>
        /// NITMode
        /// NetworkName
        /// NetworkID
        /// TSID
        /// OrigNetworkID
        /// VrNIT
        /// VrSDT
        /// LcnModeInt
        /// </summary>
        public bool ThereAreChangesInParameters()
        {
            // Branches on the combo text. In PASS-THROUGH only a change of mode counts, since
            // every value field is blanked and locked.
            if (this.NitMode == "PASS-THROUGH")
            {
                // Example: with a committed mode of "PASS-THROUGH" and that mode selected, the
                // result is false whatever the boxes hold. If another mode was committed, choosing
                // PASS-THROUGH gives true.
                return this.nitMode != this.NitMode;
            }
            else
            {
                // With a global NIT, the network name and ID are left out because their getters
                // return the committed fields and cannot differ.
                if (this.GlobalNit)
                {
                    // The defaults line up so that untouched fields compare equal: -1 matches an
                    // empty numeric box, and an empty string matches a combo with nothing
                    // selected. This covers module types that never show TS ID 2 or LCN.
                    return (this.nitMode != this.NitMode ||
                            this.tsId != this.TsId ||
                            this.tsId2 != this.TsId2 ||
                            this.origNetworkId != this.OrigNetworkId ||
                            this.vrNit != this.VrNit ||
                            this.vrSdt != this.VrSdt ||
                            this.lcnMode != this.LcnMode) ||
                            this.lcnModeInt != this.LcnModeInt;
                }
                else
                {
                    // Example: with a committed tsId of 5 and "5" in the box, the values are
                    // equal. Typing "6" makes TsId 6 and the result true, and clearing the box
                    // makes TsId -1, which is also true.
                    return (this.nitMode != this.NitMode ||
                            this.networkName != this.NetworkName ||
                            this.networkId != this.NetworkId ||
                            this.tsId != this.TsId ||
                            this.tsId2 != this.TsId2 ||
                            this.origNetworkId != this.OrigNetworkId ||
                            this.vrNit != this.VrNit ||
                            this.vrSdt != this.VrSdt ||
                            this.lcnMode != this.LcnMode) ||
                            this.lcnModeInt != this.LcnModeInt;
                }
            }
        }

        /// <summary>
        /// Takes the values on screen as the new baseline that ThereAreChangesInParameters compares
        /// against. The string copies are not touched here.
        /// </summary>
        public void ChangeParameters()
        {
            // The mode is taken first. The numeric getters still branch on the combo text, so in
            // PASS-THROUGH they return the committed fields and those fields keep their values.
            this.nitMode = this.NitMode;
            this.networkName = this.NetworkName;
            this.networkId = this.NetworkId;
            this.tsId = this.TsId;
            // TS ID 2 and the integer LCN value are committed for every module type. For types
            // without those boxes, the getters return -1, which matches the initial fields.
            this.tsId2 = this.TsId2;
            this.origNetworkId = this.OrigNetworkId;
            this.vrNit = this.VrNit;
            this.vrSdt = this.VrSdt;
            // LcnMode is the combo text, so with nothing selected the committed LCN mode becomes
            // an empty string.
            this.lcnMode = this.LcnMode;
            this.lcnModeInt = this.LcnModeInt;
        }

        /// <summary>
        /// Pushes the committed values back through the setters, which refresh both the boxes and
        /// the string copies. NitMode comes last so that its change handler sees the restored boxes
        /// when it saves texts and redraws.
        /// </summary>
        public void RestoreParameters()
        {
            // Each setter writes its committed field back onto itself and refreshes the box and
            // the string copy from it, so any unsaved text in the boxes is replaced.
            this.NetworkName = this.networkName;
            this.NetworkId = this.networkId;
            this.TsId = this.tsId;
            this.TsId2 = this.tsId2;
            this.OrigNetworkId = this.origNetworkId;
            this.VrNit = this.vrNit;
            this.VrSdt = this.vrSdt;
            // LcnMode and LcnModeInt write their controls only while HasLcnMode is true; otherwise
            // they only reassign their fields.
            this.LcnMode = this.lcnMode;
            this.LcnModeInt = this.lcnModeInt;
            this.NitMode = this.nitMode;
            this.GlobalNit = this.GlobalNit;
        }

        #endregion IChangesInParameters

        /// <summary>
        /// Wired to TextChanged of every value box and to the LCN combo. Each keystroke, step or
        /// programmatic write therefore recomputes the change state.
        /// </summary>
        private void UserControlValueChanged(object sender, EventArgs e)
        {
            // The sender and arguments are ignored: which box changed does not matter, because
            // ChangeMade recomputes the comparison for every field.
            this.ChangeMade();
        }

        #region NIT mode

        /// <summary>
        /// On every mode change, each non-empty box is saved into its string copy before
        /// UpdateNitView blanks or refills it. The empty test stops a box that is already blank
        /// from wiping a saved value.
        /// </summary>
        private void NitModeComboBoxSelectedValueChanged(object sender, EventArgs e)
        {
            // Example: on a switch to PASS-THROUGH with "42" in the network ID box, "42" is saved
            // here, UpdateNitView blanks the box, and a later switch to another mode writes "42"
            // back.
            if (this.networkNameTextBox.Text != "")
                this.networkNameStringCopy = this.networkNameTextBox.Text;

            if (this.networkIdTextBox.Text != "")
                this.networkIdStringCopy = this.networkIdTextBox.Text;

            if (this.tsIdTextBox.Text != "")
                this.tsIdStringCopy = this.tsIdTextBox.Text;

            // The TS ID 2 box is saved like the others even for types where it is hidden.
            if (this.tsId2TextBox.Text != "")
                this.tsId2StringCopy = this.tsId2TextBox.Text;

            if (this.origNetworkIdTextBox.Text != "")
                this.origNetworkIdStringCopy = this.origNetworkIdTextBox.Text;

            if (this.vrNitTextBox.Text != "")
                this.vrNitStringCopy = this.vrNitTextBox.Text;

            if (this.vrSdtTextBox.Text != "")
                this.vrSdtStringCopy = this.vrSdtTextBox.Text;

            // The LCN combo value is saved only while LCN mode is on.
            if (this.hasLcnMode && (string)this.lcnModeComboBox.SelectedItem != "")
                this.lcnModeStringCopy = (string)this.lcnModeComboBox.SelectedItem;

            if (this.nitModeComboBox.Text == "PASS-THROUGH")
            {
                // The read-only mode box mirrors the selected item, so the mode still shows when
                // the combo is hidden.
                this.nitModeTextBox.Text = (string)this.nitModeComboBox.SelectedItem;
            }

            this.UpdateNitView();
            // ChangeMade runs once more after the redraw, so the last event reflects the new mode
            // and the refilled boxes. The box writes inside UpdateNitView have already raised it
            // several times.
            this.ChangeMade();
        }

        #endregion NIT mode

        #region Network Name

        /// <summary>
        /// Enter only moves the caret to the end; the name has no range check.
        /// </summary>
        private void NetworkNameTextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                TextBox txtBox = ((TextBox)sender);
                // Unlike in the numeric boxes, Enter is not marked handled here, and no other key
                // is filtered, so any character can be typed into the name.
                txtBox.SelectionStart = txtBox.Text.Length;
            }
        }

        #endregion Network Name

        #region Network ID and arrows

        /// <summary>
        /// Checks the network ID when focus leaves the box, unless the box is read-only or the
        /// cancel button of the enclosing ucEquipo has focus.
        /// </summary>
        private void NetworkIdTextBoxLeave(object sender, EventArgs e)
        {
            // Read-only boxes, as in PASS-THROUGH or for the fields locked by a global NIT, are
            // never checked, so their blanked or committed text raises no message.
            if (this.networkIdTextBox.ReadOnly)
                return;

            // The panel must sit exactly three parents below a ucEquipo. Any other nesting makes
            // this cast throw InvalidCastException.
            ucEquipo ucEq = ((ucEquipo)this.Parent.Parent.Parent);
            // While the cancel button has focus no check runs, so no limits message appears on the
            // way to it.
            if (!ucEq.CancelButtonIsFocused)
            {
                this.CheckNetworkIdTextBox();
            }
        }

        /// <summary>
        /// Filters typed characters and runs the check on Enter, so a value can be checked without
        /// leaving the box.
        /// </summary>
        private void NetworkIdTextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, backspace and Enter get through, so a minus sign cannot be typed.
            // Pasted text does not raise KeyPress, which is why the Leave check still parses and
            // bounds the value.
            switch (e.KeyChar)
            {
                case '\r':
                    // The check runs before the caret moves, because a rejection rewrites the
                    // text; the caret then goes to the end of the new text.
                    this.CheckNetworkIdTextBox();
                    this.networkIdTextBox.SelectionStart = this.networkIdTextBox.Text.Length;
                    // Marking Enter handled keeps the character out of the box after the check has
                    // run.
                    e.Handled = true;
                    break;

                case (char)8: // Es el backspace
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                    break;
                default:
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Parses the box, rejects values outside Min to Max or off the step, and on rejection
        /// shows the limits and restores the committed value. A value that passes is only
        /// normalised in the box; nothing is committed until ChangeParameters.
        /// </summary>
        private void CheckNetworkIdTextBox()
        {
            int value;
            bool valuesAreOK = true;

            if (Int32.TryParse(this.networkIdTextBox.Text, out value))
            {
                // Both bounds are inclusive. Example: with Min 0 and Max 65535, 65535 passes and
                // 65536 fails.
                if (value > this.NetworkIdMax || value < this.NetworkIdMin)
                    valuesAreOK = false;
            }
            else
                valuesAreOK = false;

            if (!valuesAreOK)
            {
                MessageBoxHelper.ShowLimits(this.NetworkIdMin, this.NetworkIdMax, this.NetworkIdInc);
                // A rejected entry goes back to the committed networkId, not to the last valid
                // text, and the setter rewrites the string copy as well. An empty or non-numeric
                // box lands here too, since TryParse fails on it. So does a digit string past
                // Int32.MaxValue, which MaxLength 16 still lets the user type.
                this.NetworkId = this.networkId;
                return;
            }

            // Writes back the parsed number, so leading zeros drop ("007" becomes "7"). This write
            // raises TextChanged and so ChangeMade.
            this.networkIdTextBox.Text = value.ToString();

            // The remainder is taken in int and only then widened to float, so the step counts
            // from zero and not from NetworkIdMin. With Min 1 and Inc 2, the value 3 is rejected
            // and 4 is accepted. NetworkIdInc must be non-zero, because an int remainder by zero
            // throws DivideByZeroException.
            float resultValue = value % this.NetworkIdInc;
            // Example: with Inc 5, 25 % 5 is 0 and passes, while 27 % 5 is 2 and fails.
            if (resultValue != 0)
            {
                MessageBoxHelper.ShowLimits(this.NetworkIdMin, this.NetworkIdMax, this.NetworkIdInc);
                // The box was already normalised above, so a step rejection overwrites that text
                // with the committed value.
                this.NetworkId = this.networkId;
                return;
            }
        }

        /// <summary>
        /// Click fires on release in addition to the repeat thread started on MouseDown. A press
        /// held past the first 300 ms therefore ends with one more step from Click.
        /// </summary>
        private void NetworkIdPlusButtonClick(object sender, EventArgs e)
        {
            this.AddNetworkId();
        }

        /// <summary>
        /// Each press creates a new thread and overwrites this field; MouseUp aborts only the
        /// thread stored here.
        /// </summary>
        private void NetworkIdPlusButtonMouseDown(object sender, MouseEventArgs e)
        {
            // A press whose release was taken by the message of the text box's Leave check has
            // ended already: a thread started now would never get its MouseUp.
            if (Control.MouseButtons == MouseButtons.None) return;
            // Lowest priority keeps the sleeping loop from competing with the UI thread. Each text
            // change still runs on the UI thread through Invoke in AddNetworkId.
            this.addNetworkIdThread = new Thread(this.AddNetworkIdThreadMethod);
            this.addNetworkIdThread.Priority = ThreadPriority.Lowest;
            this.addNetworkIdThread.Start();
        }

        private void NetworkIdPlusButtonMouseUp(object sender, MouseEventArgs e)
        {
            // The field is null until the first press, hence the test before Abort.
            if (this.addNetworkIdThread != null)
                this.addNetworkIdThread.Abort();
        }

        private void AddNetworkIdThreadMethod()
        {
            // The delay shrinks by 50 ms per step until it reaches 50 ms. Steps land about 300,
            // 550, 750, 900, 1000 and 1050 ms after the press, then every 50 ms. Because the first
            // sleep comes before any step, a short click produces only the Click step.
            int waitTime = 300;
            while (true)
            {
                Thread.Sleep(waitTime);
                if (waitTime > 50)
                    waitTime -= 50;
                // Invoke blocks until the UI thread has run the step, so steps from this thread
                // never pile up in the message queue.
                this.AddNetworkId();
            }
        }

        /// <summary>
        /// Steps the box up by NetworkIdInc and clamps it to NetworkIdMax. Click calls it on the UI
        /// thread, and the repeat thread calls it and is redirected through Invoke. Example: with
        /// Max 100 and Inc 3, "99" gives 102, which is shown as "100".
        /// </summary>
        private void AddNetworkId()
        {
            // The test is made on the box but the call goes through the panel's Invoke. Both
            // belong to the UI thread, so the redirection reaches the same place.
            if (this.networkIdTextBox.InvokeRequired)
                this.Invoke(new Action(this.AddNetworkId));
            else
            {
                int value;
                try
                {
                    // Int32.Parse throws on empty, non-numeric or out-of-range text, and the catch
                    // replaces any such failure with the fallback below.
                    value = Int32.Parse(this.networkIdTextBox.Text) + this.NetworkIdInc;
                }
                catch
                {
                    // An empty or unparsable box starts from NetworkIdInc rather than
                    // NetworkIdMin, and the result is not raised to the minimum. With Min 10 and
                    // Inc 1, an empty box becomes 1.
                    value = this.NetworkIdInc;
                }
                // Stepping clamps to the maximum but does not snap to a multiple of NetworkIdInc;
                // the Leave or Enter check is what enforces the step.
                if (value <= this.NetworkIdMax)
                    this.networkIdTextBox.Text = value.ToString();
                else
                    this.networkIdTextBox.Text = this.NetworkIdMax.ToString();
            }
        }

        private void NetworkIdMinusButtonClick(object sender, EventArgs e)
        {
            this.SubtractNetworkId();
        }

        private void NetworkIdMinusButtonMouseDown(object sender, MouseEventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.None) return;
            // Like the plus button, each press starts a fresh thread and keeps only the newest one
            // in the field.
            this.subtractNetworkIdThread = new Thread(this.SubtractNetworkIdThreadMethod);
            this.subtractNetworkIdThread.Priority = ThreadPriority.Lowest;
            this.subtractNetworkIdThread.Start();
        }

        private void NetworkIdMinusButtonMouseUp(object sender, MouseEventArgs e)
        {
            if (this.subtractNetworkIdThread != null)
                this.subtractNetworkIdThread.Abort();
        }

        private void SubtractNetworkIdThreadMethod()
        {
            int waitTime = 300;
            while (true)
            {
                Thread.Sleep(waitTime);
                if (waitTime > 50)
                    waitTime -= 50;
                this.SubtractNetworkId();
            }
        }

        /// <summary>
        /// Steps the box down by NetworkIdInc and clamps it to NetworkIdMin. Example: with Min 0
        /// and Inc 5, "3" gives -2, which is shown as "0".
        /// </summary>
        private void SubtractNetworkId()
        {
            if (this.networkIdTextBox.InvokeRequired)
                this.Invoke(new Action(this.SubtractNetworkId));
            else
            {
                int value;
                try
                {
                    value = Int32.Parse(this.networkIdTextBox.Text) - this.NetworkIdInc;
                }
                catch
                {
                    // An empty or unparsable box becomes NetworkIdMin directly, with nothing
                    // subtracted.
                    value = this.NetworkIdMin;
                }
                if (value >= this.NetworkIdMin)
                    this.networkIdTextBox.Text = value.ToString();
                else
                    this.networkIdTextBox.Text = this.NetworkIdMin.ToString();
            }
        }

        #endregion Network ID and arrows

        #region TS iD and  arrows

        /// <summary>
        /// Runs the same Leave check as the network ID box for TS ID. With a global NIT this box
        /// stays editable, so the check runs then too.
        /// </summary>
        private void TsIdTextBoxLeave(object sender, EventArgs e)
        {
            if (this.tsIdTextBox.ReadOnly)
                return;

            // Same parent chain requirement as for the network ID box.
            ucEquipo ucEq = ((ucEquipo)this.Parent.Parent.Parent);
            if (!ucEq.CancelButtonIsFocused)
            {
                this.CheckTsIdTextBox();
            }
        }

        /// <summary>
        /// Uses the same key filter as the network ID box; Enter runs CheckTsIdTextBox and keeps
        /// the character out of the box.
        /// </summary>
        private void TsIdTextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case '\r':
                    this.CheckTsIdTextBox();
                    this.tsIdTextBox.SelectionStart = this.tsIdTextBox.Text.Length;
                    e.Handled = true;
                    break;

                case (char)8: // Es el backspace
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                    break;
                default:
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Same rules as CheckNetworkIdTextBox: the range is checked first, then the value must be
        /// a multiple of TsIdInc counted from zero. A rejection restores the committed tsId.
        /// </summary>
        private void CheckTsIdTextBox()
        {
            int value;
            bool valuesAreOK = true;

            if (Int32.TryParse(this.tsIdTextBox.Text, out value))
            {
                // Example: with TsIdMin 1 and TsIdMax 65535, "0" is rejected and the committed
                // tsId is written back.
                if (value > this.TsIdMax || value < this.TsIdMin)
                    valuesAreOK = false;
            }
            else
                valuesAreOK = false;

            if (!valuesAreOK)
            {
                MessageBoxHelper.ShowLimits(this.TsIdMin, this.TsIdMax, this.TsIdInc);
                this.TsId = this.tsId;
                return;
            }

            this.tsIdTextBox.Text = value.ToString();

            // Example: an Inc of 1 accepts every value in range, since any int % 1 is 0.
            float resultValue = value % this.TsIdInc;
            if (resultValue != 0)
            {
                MessageBoxHelper.ShowLimits(this.TsIdMin, this.TsIdMax, this.TsIdInc);
                this.TsId = this.tsId;
                return;
            }
        }

        private void TsIdPlusButtonClick(object sender, EventArgs e)
        {
            this.AddTsId();
        }

        private void TsIdPlusButtonMouseDown(object sender, MouseEventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.None) return;
            // Each press starts a fresh repeat thread, which only MouseUp stops.
            this.addTsIdThread = new Thread(this.AddTsIdThreadMethod);
            this.addTsIdThread.Priority = ThreadPriority.Lowest;
            this.addTsIdThread.Start();
        }

        private void TsIdPlusButtonMouseUp(object sender, MouseEventArgs e)
        {
            if (this.addTsIdThread != null)
                this.addTsIdThread.Abort();
        }

        private void AddTsIdThreadMethod()
        {
            // Same timing as AddNetworkIdThreadMethod; it runs until MouseUp aborts it.
            int waitTime = 300;
            while (true)
            {
                Thread.Sleep(waitTime);
                if (waitTime > 50)
                    waitTime -= 50;
                this.AddTsId();
            }
        }

        /// <summary>
        /// Steps TS ID up by TsIdInc and clamps it at TsIdMax, marshalling to the UI thread when
        /// the repeat thread calls it.
        /// </summary>
        private void AddTsId()
        {
            if (this.tsIdTextBox.InvokeRequired)
                this.Invoke(new Action(this.AddTsId));
            else
            {
                int value;
                try
                {
                    value = Int32.Parse(this.tsIdTextBox.Text) + this.TsIdInc;
                }
                catch
                {
                    // An empty box starts from TsIdInc, not TsIdMin.
                    value = this.TsIdInc;
                }
                if (value <= this.TsIdMax)
                    this.tsIdTextBox.Text = value.ToString();
                else
                    this.tsIdTextBox.Text = this.TsIdMax.ToString();
            }
        }

        private void TsIdMinusButtonClick(object sender, EventArgs e)
        {
            this.SubtractTsId();
        }

        private void TsIdMinusButtonMouseDown(object sender, MouseEventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.None) return;
            this.subtractTsIdThread = new Thread(this.SubtractTsIdThreadMethod);
            this.subtractTsIdThread.Priority = ThreadPriority.Lowest;
            this.subtractTsIdThread.Start();
        }

        private void TsIdMinusButtonMouseUp(object sender, MouseEventArgs e)
        {
            if (this.subtractTsIdThread != null)
                this.subtractTsIdThread.Abort();
        }

        private void SubtractTsIdThreadMethod()
        {
            int waitTime = 300;
            while (true)
            {
                Thread.Sleep(waitTime);
                if (waitTime > 50)
                    waitTime -= 50;
                this.SubtractTsId();
            }
        }

        /// <summary>
        /// Steps TS ID down by TsIdInc and clamps it at TsIdMin. Example: with Min 1 and Inc 1, "1"
        /// gives 0, which is shown as "1".
        /// </summary>
        private void SubtractTsId()
        {
            if (this.tsIdTextBox.InvokeRequired)
                this.Invoke(new Action(this.SubtractTsId));
            else
            {
                int value;
                try
                {
                    value = Int32.Parse(this.tsIdTextBox.Text) - this.TsIdInc;
                }
                catch
                {
                    // An empty box becomes TsIdMin.
                    value = this.TsIdMin;
                }
                if (value >= this.TsIdMin)
                    this.tsIdTextBox.Text = value.ToString();
                else
                    this.tsIdTextBox.Text = this.TsIdMin.ToString();
            }
        }

        #endregion TS iD and  arrows

        #region TS iD2 and  arrows

        /// <summary>
        /// The TS ID 2 box becomes read-only only through Enabled or UpdateNitView. For types where
        /// the row is hidden, the box cannot take focus, so this handler does not run.
        /// </summary>
        private void TsId2TextBoxLeave(object sender, EventArgs e)
        {
            if (this.tsId2TextBox.ReadOnly)
                return;

            // Same parent chain requirement as for the network ID box.
            ucEquipo ucEq = ((ucEquipo)this.Parent.Parent.Parent);
            if (!ucEq.CancelButtonIsFocused)
            {
                this.CheckTsId2TextBox();
            }
        }

        /// <summary>
        /// Uses the same digit, backspace and Enter filter as the other numeric boxes.
        /// </summary>
        private void TsId2TextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case '\r':
                    this.CheckTsId2TextBox();
                    this.tsId2TextBox.SelectionStart = this.tsId2TextBox.Text.Length;
                    e.Handled = true;
                    break;

                case (char)8: // Es el backspace
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                    break;
                default:
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Same rules as CheckNetworkIdTextBox, using the TS ID 2 limits; a rejection restores the
        /// committed tsId2.
        /// </summary>
        private void CheckTsId2TextBox()
        {
            int value;
            bool valuesAreOK = true;

            if (Int32.TryParse(this.tsId2TextBox.Text, out value))
            {
                // Example: with TsId2Min 0 and TsId2Max 10, "11" is rejected and the committed
                // tsId2 comes back; for types that never loaded it, that value is -1, which shows
                // as an empty box.
                if (value > this.TsId2Max || value < this.TsId2Min)
                    valuesAreOK = false;
            }
            else
                valuesAreOK = false;

            if (!valuesAreOK)
            {
                MessageBoxHelper.ShowLimits(this.TsId2Min, this.TsId2Max, this.TsId2Inc);
                this.TsId2 = this.tsId2;
                return;
            }

            this.tsId2TextBox.Text = value.ToString();

            // The step is counted from zero here too. Example: with Inc 4, 8 passes and 10 fails.
            float resultValue = value % this.TsId2Inc;
            if (resultValue != 0)
            {
                MessageBoxHelper.ShowLimits(this.TsId2Min, this.TsId2Max, this.TsId2Inc);
                this.TsId2 = this.tsId2;
                return;
            }
        }

        private void TsId2PlusButtonClick(object sender, EventArgs e)
        {
            this.AddTsId2();
        }

        private void TsId2PlusButtonMouseDown(object sender, MouseEventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.None) return;
            // Each press starts a fresh repeat thread; MouseUp aborts only the one stored here.
            this.addTsId2Thread = new Thread(this.AddTsId2ThreadMethod);
            this.addTsId2Thread.Priority = ThreadPriority.Lowest;
            this.addTsId2Thread.Start();
        }

        private void TsId2PlusButtonMouseUp(object sender, MouseEventArgs e)
        {
            if (this.addTsId2Thread != null)
                this.addTsId2Thread.Abort();
        }

        private void AddTsId2ThreadMethod()
        {
            int waitTime = 300;
            while (true)
            {
                Thread.Sleep(waitTime);
                if (waitTime > 50)
                    waitTime -= 50;
                this.AddTsId2();
            }
        }

        /// <summary>
        /// Steps TS ID 2 up by TsId2Inc and clamps it at TsId2Max; an empty box starts from the
        /// step itself.
        /// </summary>
        private void AddTsId2()
        {
            if (this.tsId2TextBox.InvokeRequired)
                this.Invoke(new Action(this.AddTsId2));
            else
            {
                int value;
                try
                {
                    value = Int32.Parse(this.tsId2TextBox.Text) + this.TsId2Inc;
                }
                catch
                {
                    // An empty box starts from TsId2Inc, not TsId2Min.
                    value = this.TsId2Inc;
                }
                if (value <= this.TsId2Max)
                    this.tsId2TextBox.Text = value.ToString();
                else
                    this.tsId2TextBox.Text = this.TsId2Max.ToString();
            }
        }

        /// <summary>
        /// Wired to tsId2MinusButton in InitializeComponent.
        /// </summary>
        private void btTSID2Menos_Click(object sender, EventArgs e)
        {
            this.SubtractTsId2();
        }

        /// <summary>
        /// These handlers are named differently from the other minus buttons but behave the same
        /// way.
        /// </summary>
        private void btTSID2Menos_MouseDown(object sender, MouseEventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.None) return;
            this.subtractTsId2Thread = new Thread(this.SubtractTsId2ThreadMethod);
            this.subtractTsId2Thread.Priority = ThreadPriority.Lowest;
            this.subtractTsId2Thread.Start();
        }

        private void btTSID2Menos_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.subtractTsId2Thread != null)
                this.subtractTsId2Thread.Abort();
        }

        private void SubtractTsId2ThreadMethod()
        {
            int waitTime = 300;
            while (true)
            {
                Thread.Sleep(waitTime);
                if (waitTime > 50)
                    waitTime -= 50;
                this.SubtractTsId2();
            }
        }

        /// <summary>
        /// Steps TS ID 2 down by TsId2Inc and clamps it at TsId2Min, marshalling to the UI thread
        /// when the repeat thread calls it.
        /// </summary>
        private void SubtractTsId2()
        {
            if (this.tsId2TextBox.InvokeRequired)
                this.Invoke(new Action(this.SubtractTsId2));
            else
            {
                int value;
                try
                {
                    value = Int32.Parse(this.tsId2TextBox.Text) - this.TsId2Inc;
                }
                catch
                {
                    // An empty box becomes TsId2Min.
                    value = this.TsId2Min;
                }
                if (value >= this.TsId2Min)
                    this.tsId2TextBox.Text = value.ToString();
                else
                    this.tsId2TextBox.Text = this.TsId2Min.ToString();
            }
        }

        #endregion TS iD2 and  arrows

        #region Orig Network ID and arrows

        /// <summary>
        /// Runs the range and step check for the original network ID on Leave. The box stays
        /// editable with a global NIT, so only PASS-THROUGH or Enabled = false skips the check.
        /// </summary>
        private void OrigNetworkIDTextBoxLeave(object sender, EventArgs e)
        {
            if (this.origNetworkIdTextBox.ReadOnly)
                return;

            // Same parent chain requirement as for the network ID box.
            ucEquipo ucEq = ((ucEquipo)this.Parent.Parent.Parent);
            if (!ucEq.CancelButtonIsFocused)
            {
                this.CheckOrigNetworkIDTextBox();
            }
        }

        /// <summary>
        /// Enter runs the check at once; every character other than a digit or backspace is
        /// dropped.
        /// </summary>
        private void OrigNetworkIDTextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case '\r':
                    this.CheckOrigNetworkIDTextBox();
                    this.origNetworkIdTextBox.SelectionStart = this.origNetworkIdTextBox.Text.Length;
                    e.Handled = true;
                    break;

                case (char)8: // Es el backspace
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                    break;
                default:
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Same rules as CheckNetworkIdTextBox, using the original network ID limits; a rejection
        /// restores the committed origNetworkId.
        /// </summary>
        private void CheckOrigNetworkIDTextBox()
        {
            int value;
            bool valuesAreOK = true;

            if (Int32.TryParse(this.origNetworkIdTextBox.Text, out value))
            {
                // Example: with OrigNetworkIdMin 1 and OrigNetworkIdMax 65280, "65281" is rejected
                // and the committed value is restored.
                if (value > this.OrigNetworkIdMax || value < this.OrigNetworkIdMin)
                    valuesAreOK = false;
            }
            else
                valuesAreOK = false;

            if (!valuesAreOK)
            {
                MessageBoxHelper.ShowLimits(this.OrigNetworkIdMin, this.OrigNetworkIdMax, this.OrigNetworkIdInc);
                this.OrigNetworkId = this.origNetworkId;
                return;
            }

            this.origNetworkIdTextBox.Text = value.ToString();

            // Example: with Inc 2 and Min 1, the value 3 fails because 3 % 2 is 1, although it
            // lies inside the range.
            float resultValue = value % this.OrigNetworkIdInc;
            if (resultValue != 0)
            {
                MessageBoxHelper.ShowLimits(this.OrigNetworkIdMin, this.OrigNetworkIdMax, this.OrigNetworkIdInc);
                this.OrigNetworkId = this.origNetworkId;
                return;
            }
        }

        private void OrigNetworkIdPlusButtonClick(object sender, EventArgs e)
        {
            this.AddOrigNetworkId();
        }

        private void OrigNetworkIdPlusButtonMouseDown(object sender, MouseEventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.None) return;
            // Each press starts a fresh repeat thread with the shrinking delay of the other step
            // buttons.
            this.addOrigNetworkIdThread = new Thread(this.AddOrigNetworkIdThreadMethod);
            this.addOrigNetworkIdThread.Priority = ThreadPriority.Lowest;
            this.addOrigNetworkIdThread.Start();
        }

        private void OrigNetworkIdPlusButtonMouseUp(object sender, MouseEventArgs e)
        {
            if (this.addOrigNetworkIdThread != null)
                this.addOrigNetworkIdThread.Abort();
        }

        private void AddOrigNetworkIdThreadMethod()
        {
            int waitTime = 300;
            while (true)
            {
                Thread.Sleep(waitTime);
                if (waitTime > 50)
                    waitTime -= 50;
                this.AddOrigNetworkId();
            }
        }

        /// <summary>
        /// Steps the original network ID up by OrigNetworkIdInc and clamps it at OrigNetworkIdMax.
        /// </summary>
        private void AddOrigNetworkId()
        {
            if (this.origNetworkIdTextBox.InvokeRequired)
                this.Invoke(new Action(this.AddOrigNetworkId));
            else
            {
                int value;
                try
                {
                    value = Int32.Parse(this.origNetworkIdTextBox.Text) + this.OrigNetworkIdInc;
                }
                catch
                {
                    // An empty box starts from OrigNetworkIdInc, not OrigNetworkIdMin.
                    value = this.OrigNetworkIdInc;
                }
                if (value <= this.OrigNetworkIdMax)
                    this.origNetworkIdTextBox.Text = value.ToString();
                else
                    this.origNetworkIdTextBox.Text = this.OrigNetworkIdMax.ToString();
            }
        }

        private void OrigNetworkIdMinusButtonClick(object sender, EventArgs e)
        {
            this.SubtractOrigNetworkId();
        }

        private void OrigNetworkIdMinusButtonMouseDown(object sender, MouseEventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.None) return;
            this.subtractOrigNetworkIdThread = new Thread(this.SubtractOrigNetworkIdThreadMethod);
            this.subtractOrigNetworkIdThread.Priority = ThreadPriority.Lowest;
            this.subtractOrigNetworkIdThread.Start();
        }

        private void OrigNetworkIdMinusButtonMouseUp(object sender, MouseEventArgs e)
        {
            if (this.subtractOrigNetworkIdThread != null)
                this.subtractOrigNetworkIdThread.Abort();
        }

        private void SubtractOrigNetworkIdThreadMethod()
        {
            int waitTime = 300;
            while (true)
            {
                Thread.Sleep(waitTime);
                if (waitTime > 50)
                    waitTime -= 50;
                this.SubtractOrigNetworkId();
            }
        }

        /// <summary>
        /// Steps the original network ID down by OrigNetworkIdInc and clamps it at
        /// OrigNetworkIdMin; an empty box becomes the minimum.
        /// </summary>
        private void SubtractOrigNetworkId()
        {
            if (this.origNetworkIdTextBox.InvokeRequired)
                this.Invoke(new Action(this.SubtractOrigNetworkId));
            else
            {
                int value;
                try
                {
                    value = Int32.Parse(this.origNetworkIdTextBox.Text) - this.OrigNetworkIdInc;
                }
                catch
                {
                    // An empty box becomes OrigNetworkIdMin.
                    value = this.OrigNetworkIdMin;
                }
                if (value >= this.OrigNetworkIdMin)
                    this.origNetworkIdTextBox.Text = value.ToString();
                else
                    this.origNetworkIdTextBox.Text = this.OrigNetworkIdMin.ToString();
            }
        }

        #endregion Orig Network ID and arrows

        #region VR NIT and arrows

        /// <summary>
        /// With a global NIT or in PASS-THROUGH this box is read-only, so the early return skips
        /// the check there.
        /// </summary>
        private void VrNitTextBoxLeave(object sender, EventArgs e)
        {
            if (this.vrNitTextBox.ReadOnly)
                return;

            // Same parent chain requirement as for the network ID box.
            ucEquipo ucEq = ((ucEquipo)this.Parent.Parent.Parent);
            if (!ucEq.CancelButtonIsFocused)
            {
                this.CheckVrNitTextBox();
            }
        }

        /// <summary>
        /// Uses the same key filter as the other numeric boxes; Enter runs CheckVrNitTextBox.
        /// </summary>
        private void VrNitTextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case '\r':
                    this.CheckVrNitTextBox();
                    this.vrNitTextBox.SelectionStart = this.vrNitTextBox.Text.Length;
                    e.Handled = true;
                    break;

                case (char)8: // Es el backspace
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                    break;
                default:
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Same rules as CheckNetworkIdTextBox, using the NIT version limits; a rejection restores
        /// the committed vrNit.
        /// </summary>
        private void CheckVrNitTextBox()
        {
            int value;
            bool valuesAreOK = true;

            if (Int32.TryParse(this.vrNitTextBox.Text, out value))
            {
                // Example: with VrNitMin 0 and VrNitMax 31, "32" is rejected and the committed
                // vrNit returns to the box.
                if (value > this.VrNitMax || value < this.VrNitMin)
                    valuesAreOK = false;
            }
            else
                valuesAreOK = false;

            if (!valuesAreOK)
            {
                MessageBoxHelper.ShowLimits(this.VrNitMin, this.VrNitMax, this.VrNitInc);
                this.VrNit = this.vrNit;
                return;
            }

            this.vrNitTextBox.Text = value.ToString();

            // Example: with Inc 1, any in-range version passes the step test.
            float resultValue = value % this.VrNitInc;
            if (resultValue != 0)
            {
                MessageBoxHelper.ShowLimits(this.VrNitMin, this.VrNitMax, this.VrNitInc);
                this.VrNit = this.vrNit;
                return;
            }
        }

        private void VrNitPlusButtonClick(object sender, EventArgs e)
        {
            this.AddVrNit();
        }

        private void VrNitPlusButtonMouseDown(object sender, MouseEventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.None) return;
            // Each press starts a fresh repeat thread; MouseUp aborts the one stored here.
            this.addVrNitThread = new Thread(this.AddVrNitThreadMethod);
            this.addVrNitThread.Priority = ThreadPriority.Lowest;
            this.addVrNitThread.Start();
        }

        private void VrNitPlusButtonMouseUp(object sender, MouseEventArgs e)
        {
            if (this.addVrNitThread != null)
                this.addVrNitThread.Abort();
        }

        private void AddVrNitThreadMethod()
        {
            int waitTime = 300;
            while (true)
            {
                Thread.Sleep(waitTime);
                if (waitTime > 50)
                    waitTime -= 50;
                this.AddVrNit();
            }
        }

        /// <summary>
        /// Steps the NIT version up by VrNitInc and clamps it at VrNitMax. Example: with Max 31 and
        /// Inc 1, "31" stays "31".
        /// </summary>
        private void AddVrNit()
        {
            if (this.vrNitTextBox.InvokeRequired)
                this.Invoke(new Action(this.AddVrNit));
            else
            {
                int value;
                try
                {
                    value = Int32.Parse(this.vrNitTextBox.Text) + this.VrNitInc;
                }
                catch
                {
                    // An empty box starts from VrNitInc, not VrNitMin.
                    value = this.VrNitInc;
                }
                if (value <= this.VrNitMax)
                    this.vrNitTextBox.Text = value.ToString();
                else
                    this.vrNitTextBox.Text = this.VrNitMax.ToString();
            }
        }

        private void VrNitMinusButtonClick(object sender, EventArgs e)
        {
            this.SubtractVrNit();
        }

        private void VrNitMinusButtonMouseDown(object sender, MouseEventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.None) return;
            this.subtractVrNitThread = new Thread(this.SubtractVrNitThreadMethod);
            this.subtractVrNitThread.Priority = ThreadPriority.Lowest;
            this.subtractVrNitThread.Start();
        }

        private void VrNitMinusButtonMouseUp(object sender, MouseEventArgs e)
        {
            if (this.subtractVrNitThread != null)
                this.subtractVrNitThread.Abort();
        }

        private void SubtractVrNitThreadMethod()
        {
            int waitTime = 300;
            while (true)
            {
                Thread.Sleep(waitTime);
                if (waitTime > 50)
                    waitTime -= 50;
                this.SubtractVrNit();
            }
        }

        /// <summary>
        /// Steps the NIT version down by VrNitInc and clamps it at VrNitMin. Example: with Min 0
        /// and Inc 1, "0" stays "0".
        /// </summary>
        private void SubtractVrNit()
        {
            if (this.vrNitTextBox.InvokeRequired)
                this.Invoke(new Action(this.SubtractVrNit));
            else
            {
                int value;
                try
                {
                    value = Int32.Parse(this.vrNitTextBox.Text) - this.VrNitInc;
                }
                catch
                {
                    // An empty box becomes VrNitMin.
                    value = this.VrNitMin;
                }
                if (value >= this.VrNitMin)
                    this.vrNitTextBox.Text = value.ToString();
                else
                    this.vrNitTextBox.Text = this.VrNitMin.ToString();
            }
        }

        #endregion VR NIT and arrows

        #region VR SDT and arrows

        /// <summary>
        /// The SDT version box stays editable with a global NIT, so this check runs in that state
        /// and is skipped only when the box is read-only.
        /// </summary>
        private void VrSdtTextBoxLeave(object sender, EventArgs e)
        {
            if (this.vrSdtTextBox.ReadOnly)
                return;

            // Same parent chain requirement as for the network ID box.
            ucEquipo ucEq = ((ucEquipo)this.Parent.Parent.Parent);
            if (!ucEq.CancelButtonIsFocused)
            {
                this.CheckVrSdtTextBox();
            }
        }

        /// <summary>
        /// Uses the same key filter as the other numeric boxes; Enter runs CheckVrSdtTextBox.
        /// </summary>
        private void VrSdtTextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case '\r':
                    this.CheckVrSdtTextBox();
                    this.vrSdtTextBox.SelectionStart = this.vrSdtTextBox.Text.Length;
                    e.Handled = true;
                    break;

                case (char)8: // Es el backspace
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                    break;
                default:
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Same rules as CheckNetworkIdTextBox, using the SDT version limits; a rejection restores
        /// the committed vrSdt.
        /// </summary>
        private void CheckVrSdtTextBox()
        {
            int value;
            bool valuesAreOK = true;

            if (Int32.TryParse(this.vrSdtTextBox.Text, out value))
            {
                // Example: with VrSdtMin 0 and VrSdtMax 31, "40" is rejected and the committed
                // vrSdt returns.
                if (value > this.VrSdtMax || value < this.VrSdtMin)
                    valuesAreOK = false;
            }
            else
                valuesAreOK = false;

            if (!valuesAreOK)
            {
                MessageBoxHelper.ShowLimits(this.VrSdtMin, this.VrSdtMax, this.VrSdtInc);
                this.VrSdt = this.vrSdt;
                return;
            }

            this.vrSdtTextBox.Text = value.ToString();

            // The step test counts from zero, as in CheckNetworkIdTextBox.
            float resultValue = value % this.VrSdtInc;
            if (resultValue != 0)
            {
                MessageBoxHelper.ShowLimits(this.VrSdtMin, this.VrSdtMax, this.VrSdtInc);
                this.VrSdt = this.vrSdt;
                return;
            }
        }

        private void VrSdtPlusButtonClick(object sender, EventArgs e)
        {
            this.AddVrSdt();
        }

        private void VrSdtPlusButtonMouseDown(object sender, MouseEventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.None) return;
            // Each press starts a fresh repeat thread; only MouseUp ends it.
            this.addVrSdtThread = new Thread(this.AddVrSdtThreadMethod);
            this.addVrSdtThread.Priority = ThreadPriority.Lowest;
            this.addVrSdtThread.Start();
        }

        private void VrSdtPlusButtonMouseUp(object sender, MouseEventArgs e)
        {
            if (this.addVrSdtThread != null)
                this.addVrSdtThread.Abort();
        }

        private void AddVrSdtThreadMethod()
        {
            int waitTime = 300;
            while (true)
            {
                Thread.Sleep(waitTime);
                if (waitTime > 50)
                    waitTime -= 50;
                this.AddVrSdt();
            }
        }

        /// <summary>
        /// Steps the SDT version up by VrSdtInc and clamps it at VrSdtMax; an empty box starts from
        /// the step.
        /// </summary>
        private void AddVrSdt()
        {
            if (this.vrSdtTextBox.InvokeRequired)
                this.Invoke(new Action(this.AddVrSdt));
            else
            {
                int value;
                try
                {
                    value = Int32.Parse(this.vrSdtTextBox.Text) + this.VrSdtInc;
                }
                catch
                {
                    // An empty box starts from VrSdtInc, not VrSdtMin.
                    value = this.VrSdtInc;
                }
                if (value <= this.VrSdtMax)
                    this.vrSdtTextBox.Text = value.ToString();
                else
                    this.vrSdtTextBox.Text = this.VrSdtMax.ToString();
            }
        }

        private void VrSdtMinusButtonClick(object sender, EventArgs e)
        {
            this.SubtractVrSdt();
        }

        private void VrSdtMinusButtonMouseDown(object sender, MouseEventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.None) return;
            this.subtractVrSdtThread = new Thread(this.SubtractVrSdtThreadMethod);
            this.subtractVrSdtThread.Priority = ThreadPriority.Lowest;
            this.subtractVrSdtThread.Start();
        }

        private void VrSdtMinusButtonMouseUp(object sender, MouseEventArgs e)
        {
            if (this.subtractVrSdtThread != null)
                this.subtractVrSdtThread.Abort();
        }

        private void SubtractVrSdtThreadMethod()
        {
            int waitTime = 300;
            while (true)
            {
                Thread.Sleep(waitTime);
                if (waitTime > 50)
                    waitTime -= 50;
                this.SubtractVrSdt();
            }
        }

        /// <summary>
        /// Steps the SDT version down by VrSdtInc and clamps it at VrSdtMin; an empty box becomes
        /// the minimum.
        /// </summary>
        private void SubtractVrSdt()
        {
            if (this.vrSdtTextBox.InvokeRequired)
                this.Invoke(new Action(this.SubtractVrSdt));
            else
            {
                int value;
                try
                {
                    value = Int32.Parse(this.vrSdtTextBox.Text) - this.VrSdtInc;
                }
                catch
                {
                    // An empty box becomes VrSdtMin.
                    value = this.VrSdtMin;
                }
                if (value >= this.VrSdtMin)
                    this.vrSdtTextBox.Text = value.ToString();
                else
                    this.vrSdtTextBox.Text = this.VrSdtMin.ToString();
            }
        }

        #endregion VR SDT and arrows

        #region LcnMode

        /// <summary>
        /// In PASS-THROUGH this box is disabled rather than read-only. A disabled control cannot
        /// take focus, so this handler does not run in that mode.
        /// </summary>
        private void LcnModeIntTextBoxLeave(object sender, EventArgs e)
        {
            if (this.lcnModeIntTextBox.ReadOnly)
                return;

            // Same parent chain requirement as for the network ID box.
            ucEquipo ucEq = ((ucEquipo)this.Parent.Parent.Parent);
            if (!ucEq.CancelButtonIsFocused)
            {
                this.CheckLcnModeIntTextBox();
            }
        }

        /// <summary>
        /// Uses the same key filter as the other numeric boxes; Enter runs CheckLcnModeIntTextBox.
        /// </summary>
        private void LcnModeIntTextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case '\r':
                    this.CheckLcnModeIntTextBox();
                    this.lcnModeIntTextBox.SelectionStart = this.lcnModeIntTextBox.Text.Length;
                    e.Handled = true;
                    break;

                case (char)8: // Es el backspace
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                    break;
                default:
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Same rules as CheckNetworkIdTextBox, using the integer LCN limits; a rejection goes
        /// through LcnModeInt, which writes the box only while HasLcnMode is true.
        /// </summary>
        private void CheckLcnModeIntTextBox()
        {
            int value;
            bool valuesAreOK = true;

            if (Int32.TryParse(this.lcnModeIntTextBox.Text, out value))
            {
                // Example: with LcnModeIntMin 0 and LcnModeIntMax 65535, "70000" is rejected and
                // the committed lcnModeInt is written back through LcnModeInt.
                if (value > this.LcnModeIntMax || value < this.LcnModeIntMin)
                    valuesAreOK = false;
            }
            else
                valuesAreOK = false;

            if (!valuesAreOK)
            {
                MessageBoxHelper.ShowLimits(this.LcnModeIntMin, this.LcnModeIntMax, this.LcnModeIntInc);
                this.LcnModeInt = this.lcnModeInt;
                return;
            }

            this.lcnModeIntTextBox.Text = value.ToString();

            // The step test counts from zero, as in the other checks. Example: with Inc 1, every
            // value in range passes.
            float resultValue = value % this.LcnModeIntInc;
            if (resultValue != 0)
            {
                MessageBoxHelper.ShowLimits(this.LcnModeIntMin, this.LcnModeIntMax, this.LcnModeIntInc);
                this.LcnModeInt = this.lcnModeInt;
                return;
            }
        }

        private void LcnModeIntPlusButtonClick(object sender, EventArgs e)
        {
            this.AddLcnModeInt();
        }

        private void LcnModeIntPlusButtonMouseDown(object sender, MouseEventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.None) return;
            // Each press starts a fresh repeat thread with the same timing as the other step
            // buttons.
            this.addLcnModeIntThread = new Thread(this.AddLcnModeIntThreadMethod);
            this.addLcnModeIntThread.Priority = ThreadPriority.Lowest;
            this.addLcnModeIntThread.Start();
        }

        private void LcnModeIntPlusButtonMouseUp(object sender, MouseEventArgs e)
        {
            if (this.addLcnModeIntThread != null)
                this.addLcnModeIntThread.Abort();
        }

        private void AddLcnModeIntThreadMethod()
        {
            int waitTime = 300;
            while (true)
            {
                Thread.Sleep(waitTime);
                if (waitTime > 50)
                    waitTime -= 50;
                this.AddLcnModeInt();
            }
        }

        /// <summary>
        /// Steps the integer LCN value up by LcnModeIntInc and clamps it at LcnModeIntMax; an empty
        /// box starts from the step.
        /// </summary>
        private void AddLcnModeInt()
        {
            if (this.lcnModeIntTextBox.InvokeRequired)
                this.Invoke(new Action(this.AddLcnModeInt));
            else
            {
                int value;
                try
                {
                    value = Int32.Parse(this.lcnModeIntTextBox.Text) + this.LcnModeIntInc;
                }
                catch
                {
                    // An empty box starts from LcnModeIntInc, not LcnModeIntMin.
                    value = this.LcnModeIntInc;
                }
                if (value <= this.LcnModeIntMax)
                    this.lcnModeIntTextBox.Text = value.ToString();
                else
                    this.lcnModeIntTextBox.Text = this.LcnModeIntMax.ToString();
            }
        }

        private void LcnModeIntMinusButtonClick(object sender, EventArgs e)
        {
            this.SubtractLcnModeInt();
        }

        private void LcnModeIntMinusButtonMouseDown(object sender, MouseEventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.None) return;
            this.subtractLcnModeIntThread = new Thread(this.SubtractLcnModeIntThreadMethod);
            this.subtractLcnModeIntThread.Priority = ThreadPriority.Lowest;
            this.subtractLcnModeIntThread.Start();
        }

        private void LcnModeIntMinusButtonMouseUp(object sender, MouseEventArgs e)
        {
            if (this.subtractLcnModeIntThread != null)
                this.subtractLcnModeIntThread.Abort();
        }

        private void SubtractLcnModeIntThreadMethod()
        {
            int waitTime = 300;
            while (true)
            {
                Thread.Sleep(waitTime);
                if (waitTime > 50)
                    waitTime -= 50;
                this.SubtractLcnModeInt();
            }
        }

        /// <summary>
        /// Steps the integer LCN value down by LcnModeIntInc and clamps it at LcnModeIntMin; an
        /// empty box becomes the minimum.
        /// </summary>
        private void SubtractLcnModeInt()
        {
            if (this.lcnModeIntTextBox.InvokeRequired)
                this.Invoke(new Action(this.SubtractLcnModeInt));
            else
            {
                int value;
                try
                {
                    value = Int32.Parse(this.lcnModeIntTextBox.Text) - this.LcnModeIntInc;
                }
                catch
                {
                    // An empty box becomes LcnModeIntMin.
                    value = this.LcnModeIntMin;
                }
                if (value >= this.LcnModeIntMin)
                    this.lcnModeIntTextBox.Text = value.ToString();
                else
                    this.lcnModeIntTextBox.Text = this.LcnModeIntMin.ToString();
            }
        }

        #endregion LcnMode

        #region DefaultValues

        /// <summary>
        /// Does nothing when there is no subscriber.
        /// </summary>
        private void DefaultValuesButtonClick(object sender, EventArgs e)
        {
            if (this.DefaultValuesCommanded != null)
            {
                this.DefaultValuesCommanded();
            }
        }

        #endregion DefaultValues

        #region Designer

        private IContainer components = null;

        private Label nitModeLabel;
        private Label networkNameLabel;
        private Label networkIdLabel;
        private Label tsIdLabel;
        /// <summary>
        /// In the DropDownList style the combo's Text is always one of its items or empty, which
        /// the PASS-THROUGH string tests rely on.
        /// </summary>
        private ComboBox nitModeComboBox;
        private TextBox networkNameTextBox;
        private TextBox networkIdTextBox;
        private TextBox tsIdTextBox;
        private Button networkIdPlusButton;
        private Button networkIdMinusButton;
        private Button tsIdPlusButton;
        private Button tsIdMinusButton;
        private Label origNetworkIdLabel;
        private TextBox origNetworkIdTextBox;
        private Button origNetworkIdPlusButton;
        private Button origNetworkIdMinusButton;
        private Button defaultValuesButton;
        private Label vrNitLabel;
        private Label vrSdtLabel;
        private TextBox vrNitTextBox;
        private TextBox vrSdtTextBox;
        private Button vrSdtPlusButton;
        private Button vrSdtMinusButton;
        private Button vrNitPlusButton;
        private Button vrNitMinusButton;
        /// <summary>
        /// Read-only box that UpdateNitView and Enabled show in place of the mode combo.
        /// </summary>
        private TextBox nitModeTextBox;
        /// <summary>
        /// Read-only box shown in place of the LCN combo in PASS-THROUGH or when Enabled is false.
        /// </summary>
        private TextBox lcnModeTextBox;
        private ComboBox lcnModeComboBox;
        private Label lcnModeLabel;
        private Button lcnModeIntPlusButton;
        private Button lcnModeIntMinusButton;
        /// <summary>
        /// Integer LCN entry, placed at the same spot as the LCN combo and its text box.
        /// </summary>
        private TextBox lcnModeIntTextBox;
        private Button tsId2PlusButton;
        private Button tsId2MinusButton;
        private TextBox tsId2TextBox;
        private Label tsId2Label;
        /// <summary>
        /// Info picture that carries the LCN tooltip; only the integer layouts show it.
        /// </summary>
        private PictureBox lcnModeIntPictureBox;
        private ToolTip toolTip1;

        /// <summary>
        /// Child controls are disposed by the base call; components holds the tool tip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Several controls share one spot, and visibility decides which shows. nitModeComboBox and
        /// nitModeTextBox sit at (142,27), and lcnModeComboBox, lcnModeTextBox and
        /// lcnModeIntTextBox sit at (410,27). The label texts set here are replaced by
        /// InitializeLanguage.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucPSIEdit));
            this.nitModeLabel = new Label();
            this.networkNameLabel = new Label();
            this.networkIdLabel = new Label();
            this.tsIdLabel = new Label();
            this.nitModeComboBox = new ComboBox();
            this.networkNameTextBox = new TextBox();
            this.networkIdTextBox = new TextBox();
            this.tsIdTextBox = new TextBox();
            this.networkIdPlusButton = new Button();
            this.networkIdMinusButton = new Button();
            this.tsIdPlusButton = new Button();
            this.tsIdMinusButton = new Button();
            this.origNetworkIdLabel = new Label();
            this.origNetworkIdTextBox = new TextBox();
            this.origNetworkIdPlusButton = new Button();
            this.origNetworkIdMinusButton = new Button();
            this.defaultValuesButton = new Button();
            this.vrNitLabel = new Label();
            this.vrSdtLabel = new Label();
            this.vrNitTextBox = new TextBox();
            this.vrSdtTextBox = new TextBox();
            this.vrSdtPlusButton = new Button();
            this.vrSdtMinusButton = new Button();
            this.vrNitPlusButton = new Button();
            this.vrNitMinusButton = new Button();
            this.nitModeTextBox = new TextBox();
            this.lcnModeTextBox = new TextBox();
            this.lcnModeComboBox = new ComboBox();
            this.lcnModeLabel = new Label();
            this.lcnModeIntPlusButton = new Button();
            this.lcnModeIntMinusButton = new Button();
            this.lcnModeIntTextBox = new TextBox();
            this.tsId2PlusButton = new Button();
            this.tsId2MinusButton = new Button();
            this.tsId2TextBox = new TextBox();
            this.tsId2Label = new Label();
            this.lcnModeIntPictureBox = new PictureBox();
            this.toolTip1 = new ToolTip(this.components);
            ((ISupportInitialize)(this.lcnModeIntPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // nitModeLabel
            // 
            this.nitModeLabel.AutoSize = true;
            this.nitModeLabel.Location = new Point(30, 30);
            this.nitModeLabel.Name = "nitModeLabel";
            this.nitModeLabel.Size = new Size(55, 13);
            this.nitModeLabel.TabIndex = 0;
            this.nitModeLabel.Text = "NIT Mode";
            // 
            // networkNameLabel
            // 
            this.networkNameLabel.AutoSize = true;
            this.networkNameLabel.Location = new Point(30, 120);
            this.networkNameLabel.Name = "networkNameLabel";
            this.networkNameLabel.Size = new Size(85, 13);
            this.networkNameLabel.TabIndex = 3;
            this.networkNameLabel.Text = "Nombre de Red:";
            // 
            // networkIdLabel
            // 
            this.networkIdLabel.AutoSize = true;
            this.networkIdLabel.Location = new Point(30, 90);
            this.networkIdLabel.Name = "networkIdLabel";
            this.networkIdLabel.Size = new Size(101, 13);
            this.networkIdLabel.TabIndex = 2;
            this.networkIdLabel.Text = "Identificador de red:";
            // 
            // tsIdLabel
            // 
            this.tsIdLabel.AutoSize = true;
            this.tsIdLabel.Location = new Point(290, 120);
            this.tsIdLabel.Name = "tsIdLabel";
            this.tsIdLabel.Size = new Size(105, 13);
            this.tsIdLabel.TabIndex = 7;
            this.tsIdLabel.Text = "Transport Stream ID:";
            // 
            // nitModeComboBox
            // 
            this.nitModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.nitModeComboBox.FormattingEnabled = true;
            this.nitModeComboBox.Location = new Point(142, 27);
            this.nitModeComboBox.Name = "nitModeComboBox";
            this.nitModeComboBox.Size = new Size(122, 21);
            this.nitModeComboBox.TabIndex = 9;
            this.nitModeComboBox.SelectedValueChanged += new EventHandler(this.NitModeComboBoxSelectedValueChanged);
            // 
            // networkNameTextBox
            // 
            this.networkNameTextBox.Location = new Point(142, 117);
            this.networkNameTextBox.MaxLength = 16;
            this.networkNameTextBox.Name = "networkNameTextBox";
            this.networkNameTextBox.Size = new Size(100, 20);
            this.networkNameTextBox.TabIndex = 17;
            this.networkNameTextBox.TextChanged += new EventHandler(this.UserControlValueChanged);
            this.networkNameTextBox.KeyPress += new KeyPressEventHandler(this.NetworkNameTextBoxKeyPress);
            // 
            // networkIdTextBox
            // 
            this.networkIdTextBox.Location = new Point(142, 87);
            this.networkIdTextBox.MaxLength = 16;
            this.networkIdTextBox.Name = "networkIdTextBox";
            this.networkIdTextBox.Size = new Size(100, 20);
            this.networkIdTextBox.TabIndex = 14;
            this.networkIdTextBox.TextChanged += new EventHandler(this.UserControlValueChanged);
            this.networkIdTextBox.KeyPress += new KeyPressEventHandler(this.NetworkIdTextBoxKeyPress);
            this.networkIdTextBox.Leave += new EventHandler(this.NetworkIdTextBoxLeave);
            // 
            // tsIdTextBox
            // 
            this.tsIdTextBox.Location = new Point(410, 117);
            this.tsIdTextBox.MaxLength = 16;
            this.tsIdTextBox.Name = "tsIdTextBox";
            this.tsIdTextBox.Size = new Size(70, 20);
            this.tsIdTextBox.TabIndex = 29;
            this.tsIdTextBox.TextChanged += new EventHandler(this.UserControlValueChanged);
            this.tsIdTextBox.KeyPress += new KeyPressEventHandler(this.TsIdTextBoxKeyPress);
            this.tsIdTextBox.Leave += new EventHandler(this.TsIdTextBoxLeave);
            // 
            // networkIdPlusButton
            // 
            this.networkIdPlusButton.Image = ((Image)(resources.GetObject("networkIdPlusButton.Image")));
            this.networkIdPlusButton.Location = new Point(243, 83);
            this.networkIdPlusButton.Name = "networkIdPlusButton";
            this.networkIdPlusButton.Size = new Size(22, 14);
            this.networkIdPlusButton.TabIndex = 15;
            this.networkIdPlusButton.TabStop = false;
            this.networkIdPlusButton.UseVisualStyleBackColor = true;
            this.networkIdPlusButton.Click += new EventHandler(this.NetworkIdPlusButtonClick);
            this.networkIdPlusButton.MouseDown += new MouseEventHandler(this.NetworkIdPlusButtonMouseDown);
            this.networkIdPlusButton.MouseUp += new MouseEventHandler(this.NetworkIdPlusButtonMouseUp);
            // 
            // networkIdMinusButton
            // 
            this.networkIdMinusButton.Image = ((Image)(resources.GetObject("networkIdMinusButton.Image")));
            this.networkIdMinusButton.Location = new Point(243, 96);
            this.networkIdMinusButton.Name = "networkIdMinusButton";
            this.networkIdMinusButton.Size = new Size(22, 14);
            this.networkIdMinusButton.TabIndex = 16;
            this.networkIdMinusButton.TabStop = false;
            this.networkIdMinusButton.UseVisualStyleBackColor = true;
            this.networkIdMinusButton.Click += new EventHandler(this.NetworkIdMinusButtonClick);
            this.networkIdMinusButton.MouseDown += new MouseEventHandler(this.NetworkIdMinusButtonMouseDown);
            this.networkIdMinusButton.MouseUp += new MouseEventHandler(this.NetworkIdMinusButtonMouseUp);
            // 
            // tsIdPlusButton
            // 
            this.tsIdPlusButton.Image = ((Image)(resources.GetObject("tsIdPlusButton.Image")));
            this.tsIdPlusButton.Location = new Point(481, 113);
            this.tsIdPlusButton.Name = "tsIdPlusButton";
            this.tsIdPlusButton.Size = new Size(22, 14);
            this.tsIdPlusButton.TabIndex = 30;
            this.tsIdPlusButton.TabStop = false;
            this.tsIdPlusButton.UseVisualStyleBackColor = true;
            this.tsIdPlusButton.Click += new EventHandler(this.TsIdPlusButtonClick);
            this.tsIdPlusButton.MouseDown += new MouseEventHandler(this.TsIdPlusButtonMouseDown);
            this.tsIdPlusButton.MouseUp += new MouseEventHandler(this.TsIdPlusButtonMouseUp);
            // 
            // tsIdMinusButton
            // 
            this.tsIdMinusButton.Image = ((Image)(resources.GetObject("tsIdMinusButton.Image")));
            this.tsIdMinusButton.Location = new Point(481, 126);
            this.tsIdMinusButton.Name = "tsIdMinusButton";
            this.tsIdMinusButton.Size = new Size(22, 14);
            this.tsIdMinusButton.TabIndex = 31;
            this.tsIdMinusButton.TabStop = false;
            this.tsIdMinusButton.UseVisualStyleBackColor = true;
            this.tsIdMinusButton.Click += new EventHandler(this.TsIdMinusButtonClick);
            this.tsIdMinusButton.MouseDown += new MouseEventHandler(this.TsIdMinusButtonMouseDown);
            this.tsIdMinusButton.MouseUp += new MouseEventHandler(this.TsIdMinusButtonMouseUp);
            // 
            // origNetworkIdLabel
            // 
            this.origNetworkIdLabel.AutoSize = true;
            this.origNetworkIdLabel.Location = new Point(290, 90);
            this.origNetworkIdLabel.Name = "origNetworkIdLabel";
            this.origNetworkIdLabel.Size = new Size(97, 13);
            this.origNetworkIdLabel.TabIndex = 6;
            this.origNetworkIdLabel.Text = "Ident. de Red Orig:";
            // 
            // origNetworkIdTextBox
            // 
            this.origNetworkIdTextBox.Location = new Point(410, 87);
            this.origNetworkIdTextBox.MaxLength = 16;
            this.origNetworkIdTextBox.Name = "origNetworkIdTextBox";
            this.origNetworkIdTextBox.Size = new Size(70, 20);
            this.origNetworkIdTextBox.TabIndex = 26;
            this.origNetworkIdTextBox.TextChanged += new EventHandler(this.UserControlValueChanged);
            this.origNetworkIdTextBox.KeyPress += new KeyPressEventHandler(this.OrigNetworkIDTextBoxKeyPress);
            this.origNetworkIdTextBox.Leave += new EventHandler(this.OrigNetworkIDTextBoxLeave);
            // 
            // origNetworkIdPlusButton
            // 
            this.origNetworkIdPlusButton.Image = ((Image)(resources.GetObject("origNetworkIdPlusButton.Image")));
            this.origNetworkIdPlusButton.Location = new Point(481, 83);
            this.origNetworkIdPlusButton.Name = "origNetworkIdPlusButton";
            this.origNetworkIdPlusButton.Size = new Size(22, 14);
            this.origNetworkIdPlusButton.TabIndex = 27;
            this.origNetworkIdPlusButton.TabStop = false;
            this.origNetworkIdPlusButton.UseVisualStyleBackColor = true;
            this.origNetworkIdPlusButton.Click += new EventHandler(this.OrigNetworkIdPlusButtonClick);
            this.origNetworkIdPlusButton.MouseDown += new MouseEventHandler(this.OrigNetworkIdPlusButtonMouseDown);
            this.origNetworkIdPlusButton.MouseUp += new MouseEventHandler(this.OrigNetworkIdPlusButtonMouseUp);
            // 
            // origNetworkIdMinusButton
            // 
            this.origNetworkIdMinusButton.Image = ((Image)(resources.GetObject("origNetworkIdMinusButton.Image")));
            this.origNetworkIdMinusButton.Location = new Point(481, 96);
            this.origNetworkIdMinusButton.Name = "origNetworkIdMinusButton";
            this.origNetworkIdMinusButton.Size = new Size(22, 14);
            this.origNetworkIdMinusButton.TabIndex = 28;
            this.origNetworkIdMinusButton.TabStop = false;
            this.origNetworkIdMinusButton.UseVisualStyleBackColor = true;
            this.origNetworkIdMinusButton.Click += new EventHandler(this.OrigNetworkIdMinusButtonClick);
            this.origNetworkIdMinusButton.MouseDown += new MouseEventHandler(this.OrigNetworkIdMinusButtonMouseDown);
            this.origNetworkIdMinusButton.MouseUp += new MouseEventHandler(this.OrigNetworkIdMinusButtonMouseUp);
            // 
            // defaultValuesButton
            // 
            this.defaultValuesButton.Location = new Point(103, 205);
            this.defaultValuesButton.Name = "defaultValuesButton";
            this.defaultValuesButton.Size = new Size(160, 23);
            this.defaultValuesButton.TabIndex = 18;
            this.defaultValuesButton.Text = "Valores por defecto";
            this.defaultValuesButton.UseVisualStyleBackColor = true;
            this.defaultValuesButton.Click += new EventHandler(this.DefaultValuesButtonClick);
            // 
            // vrNitLabel
            // 
            this.vrNitLabel.AutoSize = true;
            this.vrNitLabel.Location = new Point(30, 60);
            this.vrNitLabel.Name = "vrNitLabel";
            this.vrNitLabel.Size = new Size(44, 13);
            this.vrNitLabel.TabIndex = 1;
            this.vrNitLabel.Text = "Vr. NIT:";
            // 
            // vrSdtLabel
            // 
            this.vrSdtLabel.AutoSize = true;
            this.vrSdtLabel.Location = new Point(290, 60);
            this.vrSdtLabel.Name = "vrSdtLabel";
            this.vrSdtLabel.Size = new Size(48, 13);
            this.vrSdtLabel.TabIndex = 5;
            this.vrSdtLabel.Text = "Vr. SDT:";
            // 
            // vrNitTextBox
            // 
            this.vrNitTextBox.Location = new Point(142, 57);
            this.vrNitTextBox.MaxLength = 16;
            this.vrNitTextBox.Name = "vrNitTextBox";
            this.vrNitTextBox.Size = new Size(100, 20);
            this.vrNitTextBox.TabIndex = 11;
            this.vrNitTextBox.TextChanged += new EventHandler(this.UserControlValueChanged);
            this.vrNitTextBox.KeyPress += new KeyPressEventHandler(this.VrNitTextBoxKeyPress);
            this.vrNitTextBox.Leave += new EventHandler(this.VrNitTextBoxLeave);
            // 
            // vrSdtTextBox
            // 
            this.vrSdtTextBox.Location = new Point(410, 57);
            this.vrSdtTextBox.MaxLength = 16;
            this.vrSdtTextBox.Name = "vrSdtTextBox";
            this.vrSdtTextBox.Size = new Size(70, 20);
            this.vrSdtTextBox.TabIndex = 23;
            this.vrSdtTextBox.TextChanged += new EventHandler(this.UserControlValueChanged);
            this.vrSdtTextBox.KeyPress += new KeyPressEventHandler(this.VrSdtTextBoxKeyPress);
            this.vrSdtTextBox.Leave += new EventHandler(this.VrSdtTextBoxLeave);
            // 
            // vrSdtPlusButton
            // 
            this.vrSdtPlusButton.Image = ((Image)(resources.GetObject("vrSdtPlusButton.Image")));
            this.vrSdtPlusButton.Location = new Point(481, 53);
            this.vrSdtPlusButton.Name = "vrSdtPlusButton";
            this.vrSdtPlusButton.Size = new Size(22, 14);
            this.vrSdtPlusButton.TabIndex = 24;
            this.vrSdtPlusButton.TabStop = false;
            this.vrSdtPlusButton.UseVisualStyleBackColor = true;
            this.vrSdtPlusButton.Click += new EventHandler(this.VrSdtPlusButtonClick);
            this.vrSdtPlusButton.MouseDown += new MouseEventHandler(this.VrSdtPlusButtonMouseDown);
            this.vrSdtPlusButton.MouseUp += new MouseEventHandler(this.VrSdtPlusButtonMouseUp);
            // 
            // vrSdtMinusButton
            // 
            this.vrSdtMinusButton.Image = ((Image)(resources.GetObject("vrSdtMinusButton.Image")));
            this.vrSdtMinusButton.Location = new Point(481, 66);
            this.vrSdtMinusButton.Name = "vrSdtMinusButton";
            this.vrSdtMinusButton.Size = new Size(22, 14);
            this.vrSdtMinusButton.TabIndex = 25;
            this.vrSdtMinusButton.TabStop = false;
            this.vrSdtMinusButton.UseVisualStyleBackColor = true;
            this.vrSdtMinusButton.Click += new EventHandler(this.VrSdtMinusButtonClick);
            this.vrSdtMinusButton.MouseDown += new MouseEventHandler(this.VrSdtMinusButtonMouseDown);
            this.vrSdtMinusButton.MouseUp += new MouseEventHandler(this.VrSdtMinusButtonMouseUp);
            // 
            // vrNitPlusButton
            // 
            this.vrNitPlusButton.Image = ((Image)(resources.GetObject("vrNitPlusButton.Image")));
            this.vrNitPlusButton.Location = new Point(243, 53);
            this.vrNitPlusButton.Name = "vrNitPlusButton";
            this.vrNitPlusButton.Size = new Size(22, 14);
            this.vrNitPlusButton.TabIndex = 12;
            this.vrNitPlusButton.TabStop = false;
            this.vrNitPlusButton.UseVisualStyleBackColor = true;
            this.vrNitPlusButton.Click += new EventHandler(this.VrNitPlusButtonClick);
            this.vrNitPlusButton.MouseDown += new MouseEventHandler(this.VrNitPlusButtonMouseDown);
            this.vrNitPlusButton.MouseUp += new MouseEventHandler(this.VrNitPlusButtonMouseUp);
            // 
            // vrNitMinusButton
            // 
            this.vrNitMinusButton.Image = ((Image)(resources.GetObject("vrNitMinusButton.Image")));
            this.vrNitMinusButton.Location = new Point(243, 66);
            this.vrNitMinusButton.Name = "vrNitMinusButton";
            this.vrNitMinusButton.Size = new Size(22, 14);
            this.vrNitMinusButton.TabIndex = 13;
            this.vrNitMinusButton.TabStop = false;
            this.vrNitMinusButton.UseVisualStyleBackColor = true;
            this.vrNitMinusButton.Click += new EventHandler(this.VrNitMinusButtonClick);
            this.vrNitMinusButton.MouseDown += new MouseEventHandler(this.VrNitMinusButtonMouseDown);
            this.vrNitMinusButton.MouseUp += new MouseEventHandler(this.VrNitMinusButtonMouseUp);
            // 
            // nitModeTextBox
            // 
            this.nitModeTextBox.Location = new Point(142, 27);
            this.nitModeTextBox.Name = "nitModeTextBox";
            this.nitModeTextBox.ReadOnly = true;
            this.nitModeTextBox.Size = new Size(100, 20);
            this.nitModeTextBox.TabIndex = 10;
            // 
            // lcnModeTextBox
            // 
            this.lcnModeTextBox.Location = new Point(410, 27);
            this.lcnModeTextBox.Name = "lcnModeTextBox";
            this.lcnModeTextBox.ReadOnly = true;
            this.lcnModeTextBox.Size = new Size(70, 20);
            this.lcnModeTextBox.TabIndex = 35;
            this.lcnModeTextBox.Visible = false;
            // 
            // lcnModeComboBox
            // 
            this.lcnModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lcnModeComboBox.FormattingEnabled = true;
            this.lcnModeComboBox.Location = new Point(410, 27);
            this.lcnModeComboBox.Name = "lcnModeComboBox";
            this.lcnModeComboBox.Size = new Size(93, 21);
            this.lcnModeComboBox.TabIndex = 22;
            this.lcnModeComboBox.Visible = false;
            this.lcnModeComboBox.SelectedValueChanged += new EventHandler(this.UserControlValueChanged);
            // 
            // lcnModeLabel
            // 
            this.lcnModeLabel.AutoSize = true;
            this.lcnModeLabel.Location = new Point(290, 30);
            this.lcnModeLabel.Name = "lcnModeLabel";
            this.lcnModeLabel.Size = new Size(61, 13);
            this.lcnModeLabel.TabIndex = 4;
            this.lcnModeLabel.Text = "LCN Mode:";
            this.lcnModeLabel.Visible = false;
            // 
            // lcnModeIntPlusButton
            // 
            this.lcnModeIntPlusButton.Image = ((Image)(resources.GetObject("lcnModeIntPlusButton.Image")));
            this.lcnModeIntPlusButton.Location = new Point(481, 23);
            this.lcnModeIntPlusButton.Name = "lcnModeIntPlusButton";
            this.lcnModeIntPlusButton.Size = new Size(22, 14);
            this.lcnModeIntPlusButton.TabIndex = 20;
            this.lcnModeIntPlusButton.TabStop = false;
            this.lcnModeIntPlusButton.UseVisualStyleBackColor = true;
            this.lcnModeIntPlusButton.Click += new EventHandler(this.LcnModeIntPlusButtonClick);
            this.lcnModeIntPlusButton.MouseDown += new MouseEventHandler(this.LcnModeIntPlusButtonMouseDown);
            this.lcnModeIntPlusButton.MouseUp += new MouseEventHandler(this.LcnModeIntPlusButtonMouseUp);
            // 
            // lcnModeIntMinusButton
            // 
            this.lcnModeIntMinusButton.Image = ((Image)(resources.GetObject("lcnModeIntMinusButton.Image")));
            this.lcnModeIntMinusButton.Location = new Point(481, 36);
            this.lcnModeIntMinusButton.Name = "lcnModeIntMinusButton";
            this.lcnModeIntMinusButton.Size = new Size(22, 14);
            this.lcnModeIntMinusButton.TabIndex = 21;
            this.lcnModeIntMinusButton.TabStop = false;
            this.lcnModeIntMinusButton.UseVisualStyleBackColor = true;
            this.lcnModeIntMinusButton.Click += new EventHandler(this.LcnModeIntMinusButtonClick);
            this.lcnModeIntMinusButton.MouseDown += new MouseEventHandler(this.LcnModeIntMinusButtonMouseDown);
            this.lcnModeIntMinusButton.MouseUp += new MouseEventHandler(this.LcnModeIntMinusButtonMouseUp);
            // 
            // lcnModeIntTextBox
            // 
            this.lcnModeIntTextBox.Location = new Point(410, 27);
            this.lcnModeIntTextBox.MaxLength = 16;
            this.lcnModeIntTextBox.Name = "lcnModeIntTextBox";
            this.lcnModeIntTextBox.Size = new Size(70, 20);
            this.lcnModeIntTextBox.TabIndex = 19;
            this.lcnModeIntTextBox.TextChanged += new EventHandler(this.UserControlValueChanged);
            this.lcnModeIntTextBox.KeyPress += new KeyPressEventHandler(this.LcnModeIntTextBoxKeyPress);
            this.lcnModeIntTextBox.Leave += new EventHandler(this.LcnModeIntTextBoxLeave);
            // 
            // tsId2PlusButton
            // 
            this.tsId2PlusButton.Image = ((Image)(resources.GetObject("tsId2PlusButton.Image")));
            this.tsId2PlusButton.Location = new Point(481, 143);
            this.tsId2PlusButton.Name = "tsId2PlusButton";
            this.tsId2PlusButton.Size = new Size(22, 14);
            this.tsId2PlusButton.TabIndex = 33;
            this.tsId2PlusButton.TabStop = false;
            this.tsId2PlusButton.UseVisualStyleBackColor = true;
            this.tsId2PlusButton.Click += new EventHandler(this.TsId2PlusButtonClick);
            this.tsId2PlusButton.MouseDown += new MouseEventHandler(this.TsId2PlusButtonMouseDown);
            this.tsId2PlusButton.MouseUp += new MouseEventHandler(this.TsId2PlusButtonMouseUp);
            // 
            // tsId2MinusButton
            // 
            this.tsId2MinusButton.Image = ((Image)(resources.GetObject("tsId2MinusButton.Image")));
            this.tsId2MinusButton.Location = new Point(481, 156);
            this.tsId2MinusButton.Name = "tsId2MinusButton";
            this.tsId2MinusButton.Size = new Size(22, 14);
            this.tsId2MinusButton.TabIndex = 34;
            this.tsId2MinusButton.TabStop = false;
            this.tsId2MinusButton.UseVisualStyleBackColor = true;
            this.tsId2MinusButton.Click += new EventHandler(this.btTSID2Menos_Click);
            this.tsId2MinusButton.MouseDown += new MouseEventHandler(this.btTSID2Menos_MouseDown);
            this.tsId2MinusButton.MouseUp += new MouseEventHandler(this.btTSID2Menos_MouseUp);
            // 
            // tsId2TextBox
            // 
            this.tsId2TextBox.Location = new Point(410, 147);
            this.tsId2TextBox.MaxLength = 16;
            this.tsId2TextBox.Name = "tsId2TextBox";
            this.tsId2TextBox.Size = new Size(70, 20);
            this.tsId2TextBox.TabIndex = 32;
            this.tsId2TextBox.TextChanged += new EventHandler(this.UserControlValueChanged);
            this.tsId2TextBox.KeyPress += new KeyPressEventHandler(this.TsId2TextBoxKeyPress);
            this.tsId2TextBox.Leave += new EventHandler(this.TsId2TextBoxLeave);
            // 
            // tsId2Label
            // 
            this.tsId2Label.AutoSize = true;
            this.tsId2Label.Location = new Point(290, 150);
            this.tsId2Label.Name = "tsId2Label";
            this.tsId2Label.Size = new Size(114, 13);
            this.tsId2Label.TabIndex = 8;
            this.tsId2Label.Text = "Transport Stream ID 2:";
            // 
            // lcnModeIntPictureBox
            // 
            this.lcnModeIntPictureBox.Image = ((Image)(resources.GetObject("lcnModeIntPictureBox.Image")));
            this.lcnModeIntPictureBox.Location = new Point(510, 30);
            this.lcnModeIntPictureBox.Name = "lcnModeIntPictureBox";
            this.lcnModeIntPictureBox.Size = new Size(16, 16);
            this.lcnModeIntPictureBox.TabIndex = 48;
            this.lcnModeIntPictureBox.TabStop = false;
            // 
            // ucPSIEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lcnModeIntPictureBox);
            this.Controls.Add(this.tsId2PlusButton);
            this.Controls.Add(this.tsId2MinusButton);
            this.Controls.Add(this.tsId2TextBox);
            this.Controls.Add(this.tsId2Label);
            this.Controls.Add(this.lcnModeIntPlusButton);
            this.Controls.Add(this.lcnModeIntMinusButton);
            this.Controls.Add(this.lcnModeIntTextBox);
            this.Controls.Add(this.lcnModeTextBox);
            this.Controls.Add(this.lcnModeComboBox);
            this.Controls.Add(this.lcnModeLabel);
            this.Controls.Add(this.nitModeTextBox);
            this.Controls.Add(this.vrSdtPlusButton);
            this.Controls.Add(this.vrSdtMinusButton);
            this.Controls.Add(this.vrNitPlusButton);
            this.Controls.Add(this.vrNitMinusButton);
            this.Controls.Add(this.vrSdtTextBox);
            this.Controls.Add(this.vrNitTextBox);
            this.Controls.Add(this.vrSdtLabel);
            this.Controls.Add(this.vrNitLabel);
            this.Controls.Add(this.defaultValuesButton);
            this.Controls.Add(this.origNetworkIdPlusButton);
            this.Controls.Add(this.origNetworkIdMinusButton);
            this.Controls.Add(this.origNetworkIdTextBox);
            this.Controls.Add(this.origNetworkIdLabel);
            this.Controls.Add(this.tsIdPlusButton);
            this.Controls.Add(this.tsIdMinusButton);
            this.Controls.Add(this.networkIdPlusButton);
            this.Controls.Add(this.networkIdMinusButton);
            this.Controls.Add(this.tsIdTextBox);
            this.Controls.Add(this.networkIdTextBox);
            this.Controls.Add(this.networkNameTextBox);
            this.Controls.Add(this.nitModeComboBox);
            this.Controls.Add(this.tsIdLabel);
            this.Controls.Add(this.networkIdLabel);
            this.Controls.Add(this.networkNameLabel);
            this.Controls.Add(this.nitModeLabel);
            this.Name = "ucPSIEdit";
            this.Size = new Size(539, 245);
            ((ISupportInitialize)(this.lcnModeIntPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Designer
    }
}
