namespace CabeceraUserControls
{
    partial class ucRFOutput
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
            this.outFreqMhzLabel = new System.Windows.Forms.Label();
            this.outFreqMhzNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.outLevelDbuvLabel = new System.Windows.Forms.Label();
            this.outLevelDbuvNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.outputRfCheckBox = new System.Windows.Forms.CheckBox();
            this.outputChannelLabel = new System.Windows.Forms.Label();
            this.outputChannelComboBox = new System.Windows.Forms.ComboBox();
            this.channelBwLabel = new System.Windows.Forms.Label();
            this.channelBwNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.outFreqMhz2Label = new System.Windows.Forms.Label();
            this.outFreqMhz2NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.outputRf2CheckBox = new System.Windows.Forms.CheckBox();
            this.outputChannel2Label = new System.Windows.Forms.Label();
            this.outputChannel2TextBox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.outFreqMhzNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.outLevelDbuvNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.channelBwNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.outFreqMhz2NumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // outFreqMhzLabel
            // 
            this.outFreqMhzLabel.AutoSize = true;
            this.outFreqMhzLabel.Location = new System.Drawing.Point(10, 13);
            this.outFreqMhzLabel.Name = "outFreqMhzLabel";
            this.outFreqMhzLabel.Size = new System.Drawing.Size(90, 13);
            this.outFreqMhzLabel.TabIndex = 0;
            this.outFreqMhzLabel.Text = "Out Freq MHz:";
            // 
            // outFreqMhzNumericUpDown
            // 
            this.outFreqMhzNumericUpDown.Location = new System.Drawing.Point(105, 10);
            this.outFreqMhzNumericUpDown.Name = "outFreqMhzNumericUpDown";
            this.outFreqMhzNumericUpDown.DecimalPlaces = 3;
            this.outFreqMhzNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.outFreqMhzNumericUpDown.TabIndex = 1;
            this.outFreqMhzNumericUpDown.ValueChanged += new System.EventHandler(this.NumericUpDownValueChanged);
            // 
            // outLevelDbuvLabel
            // 
            this.outLevelDbuvLabel.AutoSize = true;
            this.outLevelDbuvLabel.Location = new System.Drawing.Point(10, 38);
            this.outLevelDbuvLabel.Name = "outLevelDbuvLabel";
            this.outLevelDbuvLabel.Size = new System.Drawing.Size(90, 13);
            this.outLevelDbuvLabel.TabIndex = 2;
            this.outLevelDbuvLabel.Text = "OutLevel dBuV:";
            // 
            // outLevelDbuvNumericUpDown
            // 
            this.outLevelDbuvNumericUpDown.Location = new System.Drawing.Point(105, 35);
            this.outLevelDbuvNumericUpDown.Name = "outLevelDbuvNumericUpDown";
            this.outLevelDbuvNumericUpDown.DecimalPlaces = 2;
            this.outLevelDbuvNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.outLevelDbuvNumericUpDown.TabIndex = 3;
            this.outLevelDbuvNumericUpDown.ValueChanged += new System.EventHandler(this.NumericUpDownValueChanged);
            // 
            // outputRfCheckBox
            // 
            this.outputRfCheckBox.Location = new System.Drawing.Point(10, 60);
            this.outputRfCheckBox.Name = "outputRfCheckBox";
            this.outputRfCheckBox.AutoSize = true;
            this.outputRfCheckBox.Size = new System.Drawing.Size(185, 17);
            this.outputRfCheckBox.Text = "Output RF";
            this.outputRfCheckBox.UseVisualStyleBackColor = true;
            this.outputRfCheckBox.TabIndex = 4;
            this.outputRfCheckBox.CheckedChanged += new System.EventHandler(this.OutputRfCheckBoxCheckedChanged);
            // 
            // outputChannelLabel
            // 
            this.outputChannelLabel.AutoSize = true;
            this.outputChannelLabel.Location = new System.Drawing.Point(10, 88);
            this.outputChannelLabel.Name = "outputChannelLabel";
            this.outputChannelLabel.Size = new System.Drawing.Size(90, 13);
            this.outputChannelLabel.TabIndex = 5;
            this.outputChannelLabel.Text = "Output channel:";
            // 
            // outputChannelComboBox
            // 
            this.outputChannelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.outputChannelComboBox.FormattingEnabled = true;
            this.outputChannelComboBox.Location = new System.Drawing.Point(105, 85);
            this.outputChannelComboBox.Name = "outputChannelComboBox";
            this.outputChannelComboBox.Size = new System.Drawing.Size(90, 21);
            this.outputChannelComboBox.TabIndex = 6;
            this.outputChannelComboBox.SelectedIndexChanged += new System.EventHandler(this.OutputChannelComboBoxSelectedIndexChanged);
            // 
            // channelBwLabel
            // 
            this.channelBwLabel.AutoSize = true;
            this.channelBwLabel.Location = new System.Drawing.Point(10, 113);
            this.channelBwLabel.Name = "channelBwLabel";
            this.channelBwLabel.Size = new System.Drawing.Size(90, 13);
            this.channelBwLabel.TabIndex = 7;
            this.channelBwLabel.Text = "BandWidth MHz:";
            // 
            // channelBwNumericUpDown
            // 
            this.channelBwNumericUpDown.Location = new System.Drawing.Point(105, 110);
            this.channelBwNumericUpDown.Name = "channelBwNumericUpDown";
            this.channelBwNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.channelBwNumericUpDown.TabIndex = 8;
            this.channelBwNumericUpDown.ValueChanged += new System.EventHandler(this.NumericUpDownValueChanged);
            // 
            // outFreqMhz2Label
            // 
            this.outFreqMhz2Label.AutoSize = true;
            this.outFreqMhz2Label.Location = new System.Drawing.Point(210, 13);
            this.outFreqMhz2Label.Name = "outFreqMhz2Label";
            this.outFreqMhz2Label.Size = new System.Drawing.Size(90, 13);
            this.outFreqMhz2Label.TabIndex = 9;
            this.outFreqMhz2Label.Text = "Out Freq MHz 2:";
            // 
            // outFreqMhz2NumericUpDown
            // 
            this.outFreqMhz2NumericUpDown.Location = new System.Drawing.Point(305, 10);
            this.outFreqMhz2NumericUpDown.Name = "outFreqMhz2NumericUpDown";
            this.outFreqMhz2NumericUpDown.DecimalPlaces = 3;
            this.outFreqMhz2NumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.outFreqMhz2NumericUpDown.TabIndex = 10;
            this.outFreqMhz2NumericUpDown.ValueChanged += new System.EventHandler(this.NumericUpDownValueChanged);
            // 
            // outputRf2CheckBox
            // 
            this.outputRf2CheckBox.Location = new System.Drawing.Point(210, 60);
            this.outputRf2CheckBox.Name = "outputRf2CheckBox";
            this.outputRf2CheckBox.AutoSize = true;
            this.outputRf2CheckBox.Size = new System.Drawing.Size(185, 17);
            this.outputRf2CheckBox.Text = "Output RF 2";
            this.outputRf2CheckBox.UseVisualStyleBackColor = true;
            this.outputRf2CheckBox.TabIndex = 11;
            this.outputRf2CheckBox.CheckedChanged += new System.EventHandler(this.CheckBoxCheckedChanged);
            // 
            // outputChannel2Label
            // 
            this.outputChannel2Label.AutoSize = true;
            this.outputChannel2Label.Location = new System.Drawing.Point(210, 88);
            this.outputChannel2Label.Name = "outputChannel2Label";
            this.outputChannel2Label.Size = new System.Drawing.Size(90, 13);
            this.outputChannel2Label.TabIndex = 12;
            this.outputChannel2Label.Text = "Output Channel 2:";
            // 
            // outputChannel2TextBox
            // 
            this.outputChannel2TextBox.Location = new System.Drawing.Point(305, 85);
            this.outputChannel2TextBox.Name = "outputChannel2TextBox";
            this.outputChannel2TextBox.ReadOnly = true;
            this.outputChannel2TextBox.Size = new System.Drawing.Size(90, 20);
            this.outputChannel2TextBox.TabIndex = 13;
            // 
            // ucRFOutput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.outFreqMhzLabel);
            this.Controls.Add(this.outFreqMhzNumericUpDown);
            this.Controls.Add(this.outLevelDbuvLabel);
            this.Controls.Add(this.outLevelDbuvNumericUpDown);
            this.Controls.Add(this.outputRfCheckBox);
            this.Controls.Add(this.outputChannelLabel);
            this.Controls.Add(this.outputChannelComboBox);
            this.Controls.Add(this.channelBwLabel);
            this.Controls.Add(this.channelBwNumericUpDown);
            this.Controls.Add(this.outFreqMhz2Label);
            this.Controls.Add(this.outFreqMhz2NumericUpDown);
            this.Controls.Add(this.outputRf2CheckBox);
            this.Controls.Add(this.outputChannel2Label);
            this.Controls.Add(this.outputChannel2TextBox);
            this.Name = "ucRFOutput";
            this.Size = new System.Drawing.Size(414, 259);
            ((System.ComponentModel.ISupportInitialize)(this.outFreqMhzNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.outLevelDbuvNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.channelBwNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.outFreqMhz2NumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label outFreqMhzLabel;
        private System.Windows.Forms.NumericUpDown outFreqMhzNumericUpDown;
        private System.Windows.Forms.Label outLevelDbuvLabel;
        private System.Windows.Forms.NumericUpDown outLevelDbuvNumericUpDown;
        private System.Windows.Forms.CheckBox outputRfCheckBox;
        private System.Windows.Forms.Label outputChannelLabel;
        private System.Windows.Forms.ComboBox outputChannelComboBox;
        private System.Windows.Forms.Label channelBwLabel;
        private System.Windows.Forms.NumericUpDown channelBwNumericUpDown;
        private System.Windows.Forms.Label outFreqMhz2Label;
        private System.Windows.Forms.NumericUpDown outFreqMhz2NumericUpDown;
        private System.Windows.Forms.CheckBox outputRf2CheckBox;
        private System.Windows.Forms.Label outputChannel2Label;
        private System.Windows.Forms.TextBox outputChannel2TextBox;
    }
}
