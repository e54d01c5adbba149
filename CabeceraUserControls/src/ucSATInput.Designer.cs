namespace CabeceraUserControls
{
    partial class ucSATInput
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dvbModeLabel = new System.Windows.Forms.Label();
            this.dvbModeComboBox = new System.Windows.Forms.ComboBox();
            this.inFreqMhzLabel = new System.Windows.Forms.Label();
            this.inFreqMhzNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.baudRateKbLabel = new System.Windows.Forms.Label();
            this.baudRateKbNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.rollOffLabel = new System.Windows.Forms.Label();
            this.rollOffComboBox = new System.Windows.Forms.ComboBox();
            this.berLabel = new System.Windows.Forms.Label();
            this.berTextBox = new System.Windows.Forms.TextBox();
            this.snDbLabel = new System.Windows.Forms.Label();
            this.snDbTextBox = new System.Windows.Forms.TextBox();
            this.modulationLabel = new System.Windows.Forms.Label();
            this.modulationTextBox = new System.Windows.Forms.TextBox();
            this.inputSelLabel = new System.Windows.Forms.Label();
            this.inputSelComboBox = new System.Windows.Forms.ComboBox();
            this.initTunerButton = new System.Windows.Forms.Button();
            this.autoModeButton = new System.Windows.Forms.Button();
            this.dvbMode2Label = new System.Windows.Forms.Label();
            this.dvbMode2TextBox = new System.Windows.Forms.TextBox();
            this.inFreqMhz2Label = new System.Windows.Forms.Label();
            this.inFreqMhz2NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.baudRateKb2Label = new System.Windows.Forms.Label();
            this.baudRateKb2NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.rollOff2Label = new System.Windows.Forms.Label();
            this.rollOff2TextBox = new System.Windows.Forms.TextBox();
            this.ber2Label = new System.Windows.Forms.Label();
            this.ber2TextBox = new System.Windows.Forms.TextBox();
            this.snDb2Label = new System.Windows.Forms.Label();
            this.snDb2TextBox = new System.Windows.Forms.TextBox();
            this.modulation2Label = new System.Windows.Forms.Label();
            this.modulation2TextBox = new System.Windows.Forms.TextBox();
            this.inputSel2Label = new System.Windows.Forms.Label();
            this.inputSel2ComboBox = new System.Windows.Forms.ComboBox();
            this.initTuner2Button = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.inFreqMhzNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.baudRateKbNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inFreqMhz2NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.baudRateKb2NumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // dvbModeLabel
            // 
            this.dvbModeLabel.AutoSize = true;
            this.dvbModeLabel.Location = new System.Drawing.Point(10, 13);
            this.dvbModeLabel.Name = "dvbModeLabel";
            this.dvbModeLabel.Size = new System.Drawing.Size(90, 13);
            this.dvbModeLabel.TabIndex = 0;
            this.dvbModeLabel.Text = "DVB Mode:";
            // 
            // dvbModeComboBox
            // 
            this.dvbModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dvbModeComboBox.FormattingEnabled = true;
            this.dvbModeComboBox.Location = new System.Drawing.Point(105, 10);
            this.dvbModeComboBox.Name = "dvbModeComboBox";
            this.dvbModeComboBox.Size = new System.Drawing.Size(90, 21);
            this.dvbModeComboBox.TabIndex = 1;
            this.dvbModeComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            // 
            // inFreqMhzLabel
            // 
            this.inFreqMhzLabel.AutoSize = true;
            this.inFreqMhzLabel.Location = new System.Drawing.Point(10, 38);
            this.inFreqMhzLabel.Name = "inFreqMhzLabel";
            this.inFreqMhzLabel.Size = new System.Drawing.Size(90, 13);
            this.inFreqMhzLabel.TabIndex = 2;
            this.inFreqMhzLabel.Text = "In Freq MHz:";
            // 
            // inFreqMhzNumericUpDown
            // 
            this.inFreqMhzNumericUpDown.Location = new System.Drawing.Point(105, 35);
            this.inFreqMhzNumericUpDown.Name = "inFreqMhzNumericUpDown";
            this.inFreqMhzNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.inFreqMhzNumericUpDown.TabIndex = 3;
            this.inFreqMhzNumericUpDown.ValueChanged += new System.EventHandler(this.NumericUpDownValueChanged);
            // 
            // baudRateKbLabel
            // 
            this.baudRateKbLabel.AutoSize = true;
            this.baudRateKbLabel.Location = new System.Drawing.Point(10, 63);
            this.baudRateKbLabel.Name = "baudRateKbLabel";
            this.baudRateKbLabel.Size = new System.Drawing.Size(90, 13);
            this.baudRateKbLabel.TabIndex = 4;
            this.baudRateKbLabel.Text = "Baud Rate Kb/s:";
            // 
            // baudRateKbNumericUpDown
            // 
            this.baudRateKbNumericUpDown.Location = new System.Drawing.Point(105, 60);
            this.baudRateKbNumericUpDown.Name = "baudRateKbNumericUpDown";
            this.baudRateKbNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.baudRateKbNumericUpDown.TabIndex = 5;
            this.baudRateKbNumericUpDown.ValueChanged += new System.EventHandler(this.NumericUpDownValueChanged);
            // 
            // rollOffLabel
            // 
            this.rollOffLabel.AutoSize = true;
            this.rollOffLabel.Location = new System.Drawing.Point(10, 88);
            this.rollOffLabel.Name = "rollOffLabel";
            this.rollOffLabel.Size = new System.Drawing.Size(90, 13);
            this.rollOffLabel.TabIndex = 6;
            this.rollOffLabel.Text = "Roll Off:";
            // 
            // rollOffComboBox
            // 
            this.rollOffComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rollOffComboBox.FormattingEnabled = true;
            this.rollOffComboBox.Location = new System.Drawing.Point(105, 85);
            this.rollOffComboBox.Name = "rollOffComboBox";
            this.rollOffComboBox.Size = new System.Drawing.Size(90, 21);
            this.rollOffComboBox.TabIndex = 7;
            this.rollOffComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            // 
            // berLabel
            // 
            this.berLabel.AutoSize = true;
            this.berLabel.Location = new System.Drawing.Point(10, 113);
            this.berLabel.Name = "berLabel";
            this.berLabel.Size = new System.Drawing.Size(90, 13);
            this.berLabel.TabIndex = 8;
            this.berLabel.Text = "BER:";
            // 
            // berTextBox
            // 
            this.berTextBox.Location = new System.Drawing.Point(105, 110);
            this.berTextBox.Name = "berTextBox";
            this.berTextBox.ReadOnly = true;
            this.berTextBox.Size = new System.Drawing.Size(90, 20);
            this.berTextBox.TabIndex = 9;
            // 
            // snDbLabel
            // 
            this.snDbLabel.AutoSize = true;
            this.snDbLabel.Location = new System.Drawing.Point(10, 138);
            this.snDbLabel.Name = "snDbLabel";
            this.snDbLabel.Size = new System.Drawing.Size(90, 13);
            this.snDbLabel.TabIndex = 10;
            this.snDbLabel.Text = "C/N dB:";
            // 
            // snDbTextBox
            // 
            this.snDbTextBox.Location = new System.Drawing.Point(105, 135);
            this.snDbTextBox.Name = "snDbTextBox";
            this.snDbTextBox.ReadOnly = true;
            this.snDbTextBox.Size = new System.Drawing.Size(90, 20);
            this.snDbTextBox.TabIndex = 11;
            // 
            // modulationLabel
            // 
            this.modulationLabel.AutoSize = true;
            this.modulationLabel.Location = new System.Drawing.Point(10, 163);
            this.modulationLabel.Name = "modulationLabel";
            this.modulationLabel.Size = new System.Drawing.Size(90, 13);
            this.modulationLabel.TabIndex = 12;
            this.modulationLabel.Text = "Modulation:";
            // 
            // modulationTextBox
            // 
            this.modulationTextBox.Location = new System.Drawing.Point(105, 160);
            this.modulationTextBox.Name = "modulationTextBox";
            this.modulationTextBox.ReadOnly = true;
            this.modulationTextBox.Size = new System.Drawing.Size(90, 20);
            this.modulationTextBox.TabIndex = 13;
            // 
            // inputSelLabel
            // 
            this.inputSelLabel.AutoSize = true;
            this.inputSelLabel.Location = new System.Drawing.Point(10, 188);
            this.inputSelLabel.Name = "inputSelLabel";
            this.inputSelLabel.Size = new System.Drawing.Size(90, 13);
            this.inputSelLabel.TabIndex = 14;
            this.inputSelLabel.Text = "Input Sel:";
            // 
            // inputSelComboBox
            // 
            this.inputSelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.inputSelComboBox.FormattingEnabled = true;
            this.inputSelComboBox.Location = new System.Drawing.Point(105, 185);
            this.inputSelComboBox.Name = "inputSelComboBox";
            this.inputSelComboBox.Size = new System.Drawing.Size(90, 21);
            this.inputSelComboBox.TabIndex = 15;
            this.inputSelComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            // 
            // initTunerButton
            // 
            this.initTunerButton.Location = new System.Drawing.Point(10, 210);
            this.initTunerButton.Name = "initTunerButton";
            this.initTunerButton.Size = new System.Drawing.Size(185, 23);
            this.initTunerButton.Text = "Init Tuner";
            this.initTunerButton.UseVisualStyleBackColor = true;
            this.initTunerButton.TabIndex = 16;
            this.initTunerButton.Click += new System.EventHandler(this.InitTunerButtonClick);
            // 
            // autoModeButton
            // 
            this.autoModeButton.Location = new System.Drawing.Point(10, 235);
            this.autoModeButton.Name = "autoModeButton";
            this.autoModeButton.Size = new System.Drawing.Size(185, 23);
            this.autoModeButton.Text = "Auto Mode";
            this.autoModeButton.UseVisualStyleBackColor = true;
            this.autoModeButton.TabIndex = 17;
            this.autoModeButton.Click += new System.EventHandler(this.AutoModeButtonClick);
            // 
            // dvbMode2Label
            // 
            this.dvbMode2Label.AutoSize = true;
            this.dvbMode2Label.Location = new System.Drawing.Point(210, 13);
            this.dvbMode2Label.Name = "dvbMode2Label";
            this.dvbMode2Label.Size = new System.Drawing.Size(90, 13);
            this.dvbMode2Label.TabIndex = 18;
            this.dvbMode2Label.Text = "DVBMode2:";
            // 
            // dvbMode2TextBox
            // 
            this.dvbMode2TextBox.Location = new System.Drawing.Point(305, 10);
            this.dvbMode2TextBox.Name = "dvbMode2TextBox";
            this.dvbMode2TextBox.ReadOnly = true;
            this.dvbMode2TextBox.Size = new System.Drawing.Size(90, 20);
            this.dvbMode2TextBox.TabIndex = 19;
            // 
            // inFreqMhz2Label
            // 
            this.inFreqMhz2Label.AutoSize = true;
            this.inFreqMhz2Label.Location = new System.Drawing.Point(210, 38);
            this.inFreqMhz2Label.Name = "inFreqMhz2Label";
            this.inFreqMhz2Label.Size = new System.Drawing.Size(90, 13);
            this.inFreqMhz2Label.TabIndex = 20;
            this.inFreqMhz2Label.Text = "In Freq2 MHz:";
            // 
            // inFreqMhz2NumericUpDown
            // 
            this.inFreqMhz2NumericUpDown.Location = new System.Drawing.Point(305, 35);
            this.inFreqMhz2NumericUpDown.Name = "inFreqMhz2NumericUpDown";
            this.inFreqMhz2NumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.inFreqMhz2NumericUpDown.TabIndex = 21;
            this.inFreqMhz2NumericUpDown.ValueChanged += new System.EventHandler(this.NumericUpDownValueChanged);
            // 
            // baudRateKb2Label
            // 
            this.baudRateKb2Label.AutoSize = true;
            this.baudRateKb2Label.Location = new System.Drawing.Point(210, 63);
            this.baudRateKb2Label.Name = "baudRateKb2Label";
            this.baudRateKb2Label.Size = new System.Drawing.Size(90, 13);
            this.baudRateKb2Label.TabIndex = 22;
            this.baudRateKb2Label.Text = "Baud Rate2 Kb/s:";
            // 
            // baudRateKb2NumericUpDown
            // 
            this.baudRateKb2NumericUpDown.Location = new System.Drawing.Point(305, 60);
            this.baudRateKb2NumericUpDown.Name = "baudRateKb2NumericUpDown";
            this.baudRateKb2NumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.baudRateKb2NumericUpDown.TabIndex = 23;
            this.baudRateKb2NumericUpDown.ValueChanged += new System.EventHandler(this.NumericUpDownValueChanged);
            // 
            // rollOff2Label
            // 
            this.rollOff2Label.AutoSize = true;
            this.rollOff2Label.Location = new System.Drawing.Point(210, 88);
            this.rollOff2Label.Name = "rollOff2Label";
            this.rollOff2Label.Size = new System.Drawing.Size(90, 13);
            this.rollOff2Label.TabIndex = 24;
            this.rollOff2Label.Text = "Roll Off2:";
            // 
            // rollOff2TextBox
            // 
            this.rollOff2TextBox.Location = new System.Drawing.Point(305, 85);
            this.rollOff2TextBox.Name = "rollOff2TextBox";
            this.rollOff2TextBox.ReadOnly = true;
            this.rollOff2TextBox.Size = new System.Drawing.Size(90, 20);
            this.rollOff2TextBox.TabIndex = 25;
            // 
            // ber2Label
            // 
            this.ber2Label.AutoSize = true;
            this.ber2Label.Location = new System.Drawing.Point(210, 113);
            this.ber2Label.Name = "ber2Label";
            this.ber2Label.Size = new System.Drawing.Size(90, 13);
            this.ber2Label.TabIndex = 26;
            this.ber2Label.Text = "BER2:";
            // 
            // ber2TextBox
            // 
            this.ber2TextBox.Location = new System.Drawing.Point(305, 110);
            this.ber2TextBox.Name = "ber2TextBox";
            this.ber2TextBox.ReadOnly = true;
            this.ber2TextBox.Size = new System.Drawing.Size(90, 20);
            this.ber2TextBox.TabIndex = 27;
            // 
            // snDb2Label
            // 
            this.snDb2Label.AutoSize = true;
            this.snDb2Label.Location = new System.Drawing.Point(210, 138);
            this.snDb2Label.Name = "snDb2Label";
            this.snDb2Label.Size = new System.Drawing.Size(90, 13);
            this.snDb2Label.TabIndex = 28;
            this.snDb2Label.Text = "C/N2 dB:";
            // 
            // snDb2TextBox
            // 
            this.snDb2TextBox.Location = new System.Drawing.Point(305, 135);
            this.snDb2TextBox.Name = "snDb2TextBox";
            this.snDb2TextBox.ReadOnly = true;
            this.snDb2TextBox.Size = new System.Drawing.Size(90, 20);
            this.snDb2TextBox.TabIndex = 29;
            // 
            // modulation2Label
            // 
            this.modulation2Label.AutoSize = true;
            this.modulation2Label.Location = new System.Drawing.Point(210, 163);
            this.modulation2Label.Name = "modulation2Label";
            this.modulation2Label.Size = new System.Drawing.Size(90, 13);
            this.modulation2Label.TabIndex = 30;
            this.modulation2Label.Text = "Modulation2:";
            // 
            // modulation2TextBox
            // 
            this.modulation2TextBox.Location = new System.Drawing.Point(305, 160);
            this.modulation2TextBox.Name = "modulation2TextBox";
            this.modulation2TextBox.ReadOnly = true;
            this.modulation2TextBox.Size = new System.Drawing.Size(90, 20);
            this.modulation2TextBox.TabIndex = 31;
            // 
            // inputSel2Label
            // 
            this.inputSel2Label.AutoSize = true;
            this.inputSel2Label.Location = new System.Drawing.Point(210, 188);
            this.inputSel2Label.Name = "inputSel2Label";
            this.inputSel2Label.Size = new System.Drawing.Size(90, 13);
            this.inputSel2Label.TabIndex = 32;
            this.inputSel2Label.Text = "Input Sel 2:";
            // 
            // inputSel2ComboBox
            // 
            this.inputSel2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.inputSel2ComboBox.FormattingEnabled = true;
            this.inputSel2ComboBox.Location = new System.Drawing.Point(305, 185);
            this.inputSel2ComboBox.Name = "inputSel2ComboBox";
            this.inputSel2ComboBox.Size = new System.Drawing.Size(90, 21);
            this.inputSel2ComboBox.TabIndex = 33;
            this.inputSel2ComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            // 
            // initTuner2Button
            // 
            this.initTuner2Button.Location = new System.Drawing.Point(210, 210);
            this.initTuner2Button.Name = "initTuner2Button";
            this.initTuner2Button.Size = new System.Drawing.Size(185, 23);
            this.initTuner2Button.Text = "InitTuner2";
            this.initTuner2Button.UseVisualStyleBackColor = true;
            this.initTuner2Button.TabIndex = 34;
            this.initTuner2Button.Click += new System.EventHandler(this.InitTuner2ButtonClick);
            // 
            // ucSATInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dvbModeLabel);
            this.Controls.Add(this.dvbModeComboBox);
            this.Controls.Add(this.inFreqMhzLabel);
            this.Controls.Add(this.inFreqMhzNumericUpDown);
            this.Controls.Add(this.baudRateKbLabel);
            this.Controls.Add(this.baudRateKbNumericUpDown);
            this.Controls.Add(this.rollOffLabel);
            this.Controls.Add(this.rollOffComboBox);
            this.Controls.Add(this.berLabel);
            this.Controls.Add(this.berTextBox);
            this.Controls.Add(this.snDbLabel);
            this.Controls.Add(this.snDbTextBox);
            this.Controls.Add(this.modulationLabel);
            this.Controls.Add(this.modulationTextBox);
            this.Controls.Add(this.inputSelLabel);
            this.Controls.Add(this.inputSelComboBox);
            this.Controls.Add(this.initTunerButton);
            this.Controls.Add(this.autoModeButton);
            this.Controls.Add(this.dvbMode2Label);
            this.Controls.Add(this.dvbMode2TextBox);
            this.Controls.Add(this.inFreqMhz2Label);
            this.Controls.Add(this.inFreqMhz2NumericUpDown);
            this.Controls.Add(this.baudRateKb2Label);
            this.Controls.Add(this.baudRateKb2NumericUpDown);
            this.Controls.Add(this.rollOff2Label);
            this.Controls.Add(this.rollOff2TextBox);
            this.Controls.Add(this.ber2Label);
            this.Controls.Add(this.ber2TextBox);
            this.Controls.Add(this.snDb2Label);
            this.Controls.Add(this.snDb2TextBox);
            this.Controls.Add(this.modulation2Label);
            this.Controls.Add(this.modulation2TextBox);
            this.Controls.Add(this.inputSel2Label);
            this.Controls.Add(this.inputSel2ComboBox);
            this.Controls.Add(this.initTuner2Button);
            this.Name = "ucSATInput";
            this.Size = new System.Drawing.Size(414, 259);
            ((System.ComponentModel.ISupportInitialize)(this.inFreqMhzNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.baudRateKbNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inFreqMhz2NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.baudRateKb2NumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label dvbModeLabel;
        private System.Windows.Forms.ComboBox dvbModeComboBox;
        private System.Windows.Forms.Label inFreqMhzLabel;
        private System.Windows.Forms.NumericUpDown inFreqMhzNumericUpDown;
        private System.Windows.Forms.Label baudRateKbLabel;
        private System.Windows.Forms.NumericUpDown baudRateKbNumericUpDown;
        private System.Windows.Forms.Label rollOffLabel;
        private System.Windows.Forms.ComboBox rollOffComboBox;
        private System.Windows.Forms.Label berLabel;
        private System.Windows.Forms.TextBox berTextBox;
        private System.Windows.Forms.Label snDbLabel;
        private System.Windows.Forms.TextBox snDbTextBox;
        private System.Windows.Forms.Label modulationLabel;
        private System.Windows.Forms.TextBox modulationTextBox;
        private System.Windows.Forms.Label inputSelLabel;
        private System.Windows.Forms.ComboBox inputSelComboBox;
        private System.Windows.Forms.Button initTunerButton;
        private System.Windows.Forms.Button autoModeButton;
        private System.Windows.Forms.Label dvbMode2Label;
        private System.Windows.Forms.TextBox dvbMode2TextBox;
        private System.Windows.Forms.Label inFreqMhz2Label;
        private System.Windows.Forms.NumericUpDown inFreqMhz2NumericUpDown;
        private System.Windows.Forms.Label baudRateKb2Label;
        private System.Windows.Forms.NumericUpDown baudRateKb2NumericUpDown;
        private System.Windows.Forms.Label rollOff2Label;
        private System.Windows.Forms.TextBox rollOff2TextBox;
        private System.Windows.Forms.Label ber2Label;
        private System.Windows.Forms.TextBox ber2TextBox;
        private System.Windows.Forms.Label snDb2Label;
        private System.Windows.Forms.TextBox snDb2TextBox;
        private System.Windows.Forms.Label modulation2Label;
        private System.Windows.Forms.TextBox modulation2TextBox;
        private System.Windows.Forms.Label inputSel2Label;
        private System.Windows.Forms.ComboBox inputSel2ComboBox;
        private System.Windows.Forms.Button initTuner2Button;
    }
}
