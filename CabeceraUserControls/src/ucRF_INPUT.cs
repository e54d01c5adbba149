/*
 * A WinForms control that shows and edits the RF input settings held in an S17RfInput, choosing
 * which fields to show by module type. InitializeValues and UpdateValues write a section's values
 * into the text boxes, and GetProgramValues reads them back into a new S17RfInput. The four
 * backing fields act as a saved baseline. Every text change compares the boxes against that
 * baseline and raises ChangesHappened. ChangeParameters adopts the current text as the new
 * baseline, and RestoreParameters writes the baseline back into the boxes.
 */
namespace CabeceraUserControls
{
    using QuanoLix;
    using QuanoLix.Sections;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Utils;

    public class ucRF_INPUT : UserControl, IChangesInParameters, IInitializeLanguage
    {
        private ModuleTypes moduleType;
        private Label inFreqMhzLabel;
        private Label inputLevelDbuvLabel;
        private TextBox inFreqMhzTextBox;
        private TextBox inputLevelDbuvTextBox;
        private TextBox inFreqMhz2TextBox;
        private TextBox inFreqMhz1TextBox;
        private Label inFreqMhz2Label;

        private Label inFreqMhz1Label;

        /// <summary>
        /// The getter parses the box text, so an empty or non-numeric box such as "abc" reads as
        /// -1. The setter stores the value as the baseline before writing the text, so the
        /// TextChanged this write triggers compares against the new value.
        /// </summary>
        public float InFreqMhz 
        { 
            get 
            { 
                float result; 
                return float.TryParse(inFreqMhzTextBox.Text, out result) ? result : -1; 
            } 
            set 
            {
                this.inFreqMhz = value;
                this.inFreqMhzTextBox.Text = this.inFreqMhz.ToString(); 
            } 
        }

        /// <summary>
        /// Unlike the frequencies, the input level is kept as raw text and is never parsed.
        /// </summary>
        public string InputLevelDbuv 
        { 
            get 
            {
                return this.inputLevelDbuvTextBox.Text; 
            } 
            set 
            {
                this.inputLevelDbuv = value;
                this.inputLevelDbuvTextBox.Text = this.inputLevelDbuv; 
            } 
        }

        public float InFreqMhz1 
        {
            get 
            { 
                float result; 
                return float.TryParse(inFreqMhz1TextBox.Text, out result) ? result : -1; 
            } 
            set 
            {
                this.inFreqMhz1 = value;
                this.inFreqMhz1TextBox.Text = this.inFreqMhz1.ToString(); 
            } 
        }

        public float InFreqMhz2 
        { 
            get 
            { 
                float result; 
                return float.TryParse(inFreqMhz2TextBox.Text, out result) ? result : -1; 
            } 
            set 
            {
                this.inFreqMhz2 = value;
                this.inFreqMhz2TextBox.Text = this.inFreqMhz2.ToString(); 
            } 
        }

        public bool WorkingWithoutConnection { get; set; }
        public event ChangesHappenedDelegate ChangesHappened;

        /// <summary>
        /// The -1 defaults match what the getters return for an unparsable box, so an empty
        /// frequency box compares equal to an untouched baseline.
        /// </summary>
        float inFreqMhz = -1;
        string inputLevelDbuv = string.Empty;
        float inFreqMhz1 = -1;
        float inFreqMhz2 = -1;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because InitializeLayout changes the visibility of
        /// the controls it creates.
        /// </summary>
        public ucRF_INPUT(ModuleTypes moduleType)
        {
            this.InitializeComponent();
            this.moduleType = moduleType;
            InitializeLanguage();
            InitializeLayout();
        }

        public void InitializeLanguage()
        {
        }

        /// <summary>
        /// DemodulatorDvbT2Drx5xx shows the single frequency and the level. FeC435QSplus and every
        /// other type fall to the default branch and show the two frequency boxes.
        /// </summary>
        private void InitializeLayout()
        {
            switch(this.moduleType)
            {
                case ModuleTypes.DemodulatorDvbT2Drx5xx:
                    this.inFreqMhzLabel.Visible = true;
                    this.inputLevelDbuvLabel.Visible = true;
                    this.inFreqMhzTextBox.Visible = true;
                    this.inputLevelDbuvTextBox.Visible = true;
                    this.inFreqMhz1Label.Visible = false;
                    this.inFreqMhz2Label.Visible = false;
                    this.inFreqMhz1TextBox.Visible = false;
                    this.inFreqMhz2TextBox.Visible = false;
                    break;
                case ModuleTypes.FeC435QSplus:
                default:
                    this.inFreqMhzLabel.Visible = false;
                    this.inputLevelDbuvLabel.Visible = false;
                    this.inFreqMhzTextBox.Visible = false;
                    this.inputLevelDbuvTextBox.Visible = false;
                    this.inFreqMhz1Label.Visible = true;
                    this.inFreqMhz2Label.Visible = true;
                    this.inFreqMhz1TextBox.Visible = true;
                    this.inFreqMhz2TextBox.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// A null section leaves the boxes and baseline untouched. Only the two listed module types
        /// copy values. Going through the property setters updates both the text and the baseline.
        /// </summary>
        public void InitializeValues(S17RfInput rfInput)
        {
            if (rfInput == null)
                return;

            switch (moduleType)
            {
                case ModuleTypes.DemodulatorDvbT2Drx5xx:
                    this.InFreqMhz = rfInput.InFreqMhz;
                    this.InputLevelDbuv = rfInput.InputLevelDbuv;
                    break;
                case ModuleTypes.FeC435QSplus:
                    this.InFreqMhz1 = rfInput.InFreqMhz1;
                    this.InFreqMhz2 = rfInput.InFreqMhz2;
                    break;
            }

            // Here the control is only disabled; nothing in this method sets Enabled back to true.
            if (WorkingWithoutConnection)
                Enabled = false;
        }

        public void UpdateValues(S17RfInput newRfInput)
        {
            InitializeValues(newRfInput);
        }

        /// <summary>
        /// Fields that don't belong to the module type keep whatever S17RfInput's constructor gives
        /// them. Mcpu8MPLUS and unlisted types get the object back unfilled.
        /// </summary>
        public S17RfInput GetProgramValues()
        {
            S17RfInput rfInput = new S17RfInput();

            switch(moduleType)
            {
                case ModuleTypes.DemodulatorDvbT2Drx5xx:
                    rfInput.InFreqMhz = InFreqMhz;
                    rfInput.InputLevelDbuv = InputLevelDbuv;
                    break;
                case ModuleTypes.FeC435QSplus:
                    rfInput.InFreqMhz1 = InFreqMhz1;
                    rfInput.InFreqMhz2 = InFreqMhz2;
                    break;
                case ModuleTypes.Mcpu8MPLUS:
                    break;
            }

            return rfInput;
        }

        /// <summary>
        /// The computed flag is passed on either way, so editing a box back to its saved value
        /// notifies listeners with false.
        /// </summary>
        private void ChangeMade()
        {
            bool changesMade = this.ThereAreChangesInParameters();

            if (this.ChangesHappened != null)
                this.ChangesHappened(changesMade);
        }

        /// <summary>
        /// All four pairs are compared whatever the module type, so hidden boxes count too. For
        /// example, a baseline of 474 with the box showing "474.5" gives 474 != 474.5, which is
        /// true.
        /// </summary>
        public bool ThereAreChangesInParameters()
        {
           return 
                this.inFreqMhz != this.InFreqMhz ||
                this.inputLevelDbuv != this.InputLevelDbuv ||
                this.inFreqMhz1 != this.InFreqMhz1 ||
                this.inFreqMhz2 != this.InFreqMhz2;
        }

        /// <summary>
        /// After this call, ThereAreChangesInParameters returns false until the next edit. No event
        /// is raised here.
        /// </summary>
        public void ChangeParameters()
        {
            this.inFreqMhz = this.InFreqMhz;
            this.inputLevelDbuv = this.InputLevelDbuv;
            this.inFreqMhz1 = this.InFreqMhz1;
            this.inFreqMhz2 = this.InFreqMhz2;
        }

        /// <summary>
        /// Each setter reassigns the baseline to itself and rewrites the text, firing TextChanged
        /// and ChangesHappened four times. A -1 baseline is written back as the text "-1", not as
        /// an empty box.
        /// </summary>
        public void RestoreParameters()
        {
            this.InFreqMhz = this.inFreqMhz;
            this.InputLevelDbuv = this.inputLevelDbuv;
            this.InFreqMhz1 = this.inFreqMhz1;
            this.InFreqMhz2 = this.inFreqMhz2;
        }

        /// <summary>
        /// All four text boxes share this handler.
        /// </summary>
        private void TextBoxTextChanged(object sender, EventArgs e)
        {
            this.ChangeMade();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.inFreqMhzLabel = new System.Windows.Forms.Label();
            this.inputLevelDbuvLabel = new System.Windows.Forms.Label();
            this.inFreqMhzTextBox = new System.Windows.Forms.TextBox();
            this.inputLevelDbuvTextBox = new System.Windows.Forms.TextBox();
            this.inFreqMhz2TextBox = new System.Windows.Forms.TextBox();
            this.inFreqMhz1TextBox = new System.Windows.Forms.TextBox();
            this.inFreqMhz2Label = new System.Windows.Forms.Label();
            this.inFreqMhz1Label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // inFreqMhzLabel
            // 
            this.inFreqMhzLabel.AutoSize = true;
            this.inFreqMhzLabel.Location = new System.Drawing.Point(50, 50);
            this.inFreqMhzLabel.Name = "inFreqMhzLabel";
            this.inFreqMhzLabel.Size = new System.Drawing.Size(74, 13);
            this.inFreqMhzLabel.TabIndex = 0;
            this.inFreqMhzLabel.Text = "In Freq (MHz):";
            // 
            // inputLevelDbuvLabel
            // 
            this.inputLevelDbuvLabel.AutoSize = true;
            this.inputLevelDbuvLabel.Location = new System.Drawing.Point(50, 80);
            this.inputLevelDbuvLabel.Name = "inputLevelDbuvLabel";
            this.inputLevelDbuvLabel.Size = new System.Drawing.Size(59, 13);
            this.inputLevelDbuvLabel.TabIndex = 1;
            this.inputLevelDbuvLabel.Text = "Input level:";
            // 
            // inFreqMhzTextBox
            // 
            this.inFreqMhzTextBox.Location = new System.Drawing.Point(144, 47);
            this.inFreqMhzTextBox.Name = "inFreqMhzTextBox";
            this.inFreqMhzTextBox.Size = new System.Drawing.Size(100, 20);
            this.inFreqMhzTextBox.TabIndex = 4;
            this.inFreqMhzTextBox.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // inputLevelDbuvTextBox
            // 
            this.inputLevelDbuvTextBox.Location = new System.Drawing.Point(144, 77);
            this.inputLevelDbuvTextBox.Name = "inputLevelDbuvTextBox";
            this.inputLevelDbuvTextBox.Size = new System.Drawing.Size(100, 20);
            this.inputLevelDbuvTextBox.TabIndex = 5;
            this.inputLevelDbuvTextBox.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // inFreqMhz2TextBox
            // 
            this.inFreqMhz2TextBox.Location = new System.Drawing.Point(144, 137);
            this.inFreqMhz2TextBox.Name = "inFreqMhz2TextBox";
            this.inFreqMhz2TextBox.Size = new System.Drawing.Size(100, 20);
            this.inFreqMhz2TextBox.TabIndex = 7;
            this.inFreqMhz2TextBox.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // inFreqMhz1TextBox
            // 
            this.inFreqMhz1TextBox.Location = new System.Drawing.Point(144, 107);
            this.inFreqMhz1TextBox.Name = "inFreqMhz1TextBox";
            this.inFreqMhz1TextBox.Size = new System.Drawing.Size(100, 20);
            this.inFreqMhz1TextBox.TabIndex = 6;
            this.inFreqMhz1TextBox.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // inFreqMhz2Label
            // 
            this.inFreqMhz2Label.AutoSize = true;
            this.inFreqMhz2Label.Location = new System.Drawing.Point(50, 140);
            this.inFreqMhz2Label.Name = "inFreqMhz2Label";
            this.inFreqMhz2Label.Size = new System.Drawing.Size(80, 13);
            this.inFreqMhz2Label.TabIndex = 3;
            this.inFreqMhz2Label.Text = "In Freq2 (MHz):";
            // 
            // inFreqMhz1Label
            // 
            this.inFreqMhz1Label.AutoSize = true;
            this.inFreqMhz1Label.Location = new System.Drawing.Point(50, 110);
            this.inFreqMhz1Label.Name = "inFreqMhz1Label";
            this.inFreqMhz1Label.Size = new System.Drawing.Size(80, 13);
            this.inFreqMhz1Label.TabIndex = 2;
            this.inFreqMhz1Label.Text = "In Freq1 (MHz):";
            // 
            // ucRF_INPUT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.inFreqMhz2TextBox);
            this.Controls.Add(this.inFreqMhz1TextBox);
            this.Controls.Add(this.inFreqMhz2Label);
            this.Controls.Add(this.inFreqMhz1Label);
            this.Controls.Add(this.inputLevelDbuvTextBox);
            this.Controls.Add(this.inFreqMhzTextBox);
            this.Controls.Add(this.inputLevelDbuvLabel);
            this.Controls.Add(this.inFreqMhzLabel);
            this.Name = "ucRF_INPUT";
            this.Size = new System.Drawing.Size(341, 252);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
