namespace CabeceraUserControls
{
    partial class ucVIDEO_AUDIO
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
            this.videoTestCheckBox = new System.Windows.Forms.CheckBox();
            this.blackVideoCheckBox = new System.Windows.Forms.CheckBox();
            this.audioLevelLabel = new System.Windows.Forms.Label();
            this.audioLevelNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.audioModeLabel = new System.Windows.Forms.Label();
            this.audioModeComboBox = new System.Windows.Forms.ComboBox();
            this.audCarrierLvlLabel = new System.Windows.Forms.Label();
            this.audCarrierLvlComboBox = new System.Windows.Forms.ComboBox();
            this.blackVideoCh1CheckBox = new System.Windows.Forms.CheckBox();
            this.blackVideoCh2CheckBox = new System.Windows.Forms.CheckBox();
            this.audioModeCh1Label = new System.Windows.Forms.Label();
            this.audioModeCh1ComboBox = new System.Windows.Forms.ComboBox();
            this.audioModeCh2Label = new System.Windows.Forms.Label();
            this.audioModeCh2ComboBox = new System.Windows.Forms.ComboBox();
            this.audCarrierLvlCh1Label = new System.Windows.Forms.Label();
            this.audCarrierLvlCh1ComboBox = new System.Windows.Forms.ComboBox();
            this.audCarrierLvlCh2Label = new System.Windows.Forms.Label();
            this.audCarrierLvlCh2ComboBox = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.audioLevelNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // videoTestCheckBox
            // 
            this.videoTestCheckBox.Location = new System.Drawing.Point(10, 10);
            this.videoTestCheckBox.Name = "videoTestCheckBox";
            this.videoTestCheckBox.AutoSize = true;
            this.videoTestCheckBox.Size = new System.Drawing.Size(185, 17);
            this.videoTestCheckBox.Text = "Video Test";
            this.videoTestCheckBox.UseVisualStyleBackColor = true;
            this.videoTestCheckBox.TabIndex = 0;
            this.videoTestCheckBox.CheckedChanged += new System.EventHandler(this.CheckBoxCheckedChanged);
            // 
            // blackVideoCheckBox
            // 
            this.blackVideoCheckBox.Location = new System.Drawing.Point(10, 35);
            this.blackVideoCheckBox.Name = "blackVideoCheckBox";
            this.blackVideoCheckBox.AutoSize = true;
            this.blackVideoCheckBox.Size = new System.Drawing.Size(185, 17);
            this.blackVideoCheckBox.Text = "Black Video";
            this.blackVideoCheckBox.UseVisualStyleBackColor = true;
            this.blackVideoCheckBox.TabIndex = 1;
            this.blackVideoCheckBox.CheckedChanged += new System.EventHandler(this.CheckBoxCheckedChanged);
            // 
            // audioLevelLabel
            // 
            this.audioLevelLabel.AutoSize = true;
            this.audioLevelLabel.Location = new System.Drawing.Point(10, 63);
            this.audioLevelLabel.Name = "audioLevelLabel";
            this.audioLevelLabel.Size = new System.Drawing.Size(235, 13);
            this.audioLevelLabel.TabIndex = 2;
            this.audioLevelLabel.Text = "Audio Level:";
            // 
            // audioLevelNumericUpDown
            // 
            this.audioLevelNumericUpDown.Location = new System.Drawing.Point(250, 60);
            this.audioLevelNumericUpDown.Name = "audioLevelNumericUpDown";
            this.audioLevelNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.audioLevelNumericUpDown.TabIndex = 3;
            this.audioLevelNumericUpDown.ValueChanged += new System.EventHandler(this.NumericUpDownValueChanged);
            // 
            // audioModeLabel
            // 
            this.audioModeLabel.AutoSize = true;
            this.audioModeLabel.Location = new System.Drawing.Point(10, 88);
            this.audioModeLabel.Name = "audioModeLabel";
            this.audioModeLabel.Size = new System.Drawing.Size(235, 13);
            this.audioModeLabel.TabIndex = 4;
            this.audioModeLabel.Text = "Audio Mode:";
            // 
            // audioModeComboBox
            // 
            this.audioModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.audioModeComboBox.FormattingEnabled = true;
            this.audioModeComboBox.Location = new System.Drawing.Point(250, 85);
            this.audioModeComboBox.Name = "audioModeComboBox";
            this.audioModeComboBox.Size = new System.Drawing.Size(90, 21);
            this.audioModeComboBox.TabIndex = 5;
            this.audioModeComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            // 
            // audCarrierLvlLabel
            // 
            this.audCarrierLvlLabel.AutoSize = true;
            this.audCarrierLvlLabel.Location = new System.Drawing.Point(10, 113);
            this.audCarrierLvlLabel.Name = "audCarrierLvlLabel";
            this.audCarrierLvlLabel.Size = new System.Drawing.Size(235, 13);
            this.audCarrierLvlLabel.TabIndex = 6;
            this.audCarrierLvlLabel.Text = "Audio Carrier level:";
            // 
            // audCarrierLvlComboBox
            // 
            this.audCarrierLvlComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.audCarrierLvlComboBox.FormattingEnabled = true;
            this.audCarrierLvlComboBox.Location = new System.Drawing.Point(250, 110);
            this.audCarrierLvlComboBox.Name = "audCarrierLvlComboBox";
            this.audCarrierLvlComboBox.Size = new System.Drawing.Size(90, 21);
            this.audCarrierLvlComboBox.TabIndex = 7;
            this.audCarrierLvlComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            // 
            // blackVideoCh1CheckBox
            // 
            this.blackVideoCh1CheckBox.Location = new System.Drawing.Point(10, 10);
            this.blackVideoCh1CheckBox.Name = "blackVideoCh1CheckBox";
            this.blackVideoCh1CheckBox.AutoSize = true;
            this.blackVideoCh1CheckBox.Size = new System.Drawing.Size(185, 17);
            this.blackVideoCh1CheckBox.Text = "Black Video1";
            this.blackVideoCh1CheckBox.UseVisualStyleBackColor = true;
            this.blackVideoCh1CheckBox.TabIndex = 8;
            this.blackVideoCh1CheckBox.CheckedChanged += new System.EventHandler(this.CheckBoxCheckedChanged);
            // 
            // blackVideoCh2CheckBox
            // 
            this.blackVideoCh2CheckBox.Location = new System.Drawing.Point(10, 35);
            this.blackVideoCh2CheckBox.Name = "blackVideoCh2CheckBox";
            this.blackVideoCh2CheckBox.AutoSize = true;
            this.blackVideoCh2CheckBox.Size = new System.Drawing.Size(185, 17);
            this.blackVideoCh2CheckBox.Text = "Black Video2";
            this.blackVideoCh2CheckBox.UseVisualStyleBackColor = true;
            this.blackVideoCh2CheckBox.TabIndex = 9;
            this.blackVideoCh2CheckBox.CheckedChanged += new System.EventHandler(this.CheckBoxCheckedChanged);
            // 
            // audioModeCh1Label
            // 
            this.audioModeCh1Label.AutoSize = true;
            this.audioModeCh1Label.Location = new System.Drawing.Point(10, 63);
            this.audioModeCh1Label.Name = "audioModeCh1Label";
            this.audioModeCh1Label.Size = new System.Drawing.Size(235, 13);
            this.audioModeCh1Label.TabIndex = 10;
            this.audioModeCh1Label.Text = "Audio Mode1:";
            // 
            // audioModeCh1ComboBox
            // 
            this.audioModeCh1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.audioModeCh1ComboBox.FormattingEnabled = true;
            this.audioModeCh1ComboBox.Location = new System.Drawing.Point(250, 60);
            this.audioModeCh1ComboBox.Name = "audioModeCh1ComboBox";
            this.audioModeCh1ComboBox.Size = new System.Drawing.Size(90, 21);
            this.audioModeCh1ComboBox.TabIndex = 11;
            this.audioModeCh1ComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            // 
            // audioModeCh2Label
            // 
            this.audioModeCh2Label.AutoSize = true;
            this.audioModeCh2Label.Location = new System.Drawing.Point(10, 88);
            this.audioModeCh2Label.Name = "audioModeCh2Label";
            this.audioModeCh2Label.Size = new System.Drawing.Size(235, 13);
            this.audioModeCh2Label.TabIndex = 12;
            this.audioModeCh2Label.Text = "Audio Mode2:";
            // 
            // audioModeCh2ComboBox
            // 
            this.audioModeCh2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.audioModeCh2ComboBox.FormattingEnabled = true;
            this.audioModeCh2ComboBox.Location = new System.Drawing.Point(250, 85);
            this.audioModeCh2ComboBox.Name = "audioModeCh2ComboBox";
            this.audioModeCh2ComboBox.Size = new System.Drawing.Size(90, 21);
            this.audioModeCh2ComboBox.TabIndex = 13;
            this.audioModeCh2ComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            // 
            // audCarrierLvlCh1Label
            // 
            this.audCarrierLvlCh1Label.AutoSize = true;
            this.audCarrierLvlCh1Label.Location = new System.Drawing.Point(10, 113);
            this.audCarrierLvlCh1Label.Name = "audCarrierLvlCh1Label";
            this.audCarrierLvlCh1Label.Size = new System.Drawing.Size(235, 13);
            this.audCarrierLvlCh1Label.TabIndex = 14;
            this.audCarrierLvlCh1Label.Text = "Audio Carrier level value1:";
            // 
            // audCarrierLvlCh1ComboBox
            // 
            this.audCarrierLvlCh1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.audCarrierLvlCh1ComboBox.FormattingEnabled = true;
            this.audCarrierLvlCh1ComboBox.Location = new System.Drawing.Point(250, 110);
            this.audCarrierLvlCh1ComboBox.Name = "audCarrierLvlCh1ComboBox";
            this.audCarrierLvlCh1ComboBox.Size = new System.Drawing.Size(90, 21);
            this.audCarrierLvlCh1ComboBox.TabIndex = 15;
            this.audCarrierLvlCh1ComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            // 
            // audCarrierLvlCh2Label
            // 
            this.audCarrierLvlCh2Label.AutoSize = true;
            this.audCarrierLvlCh2Label.Location = new System.Drawing.Point(10, 138);
            this.audCarrierLvlCh2Label.Name = "audCarrierLvlCh2Label";
            this.audCarrierLvlCh2Label.Size = new System.Drawing.Size(235, 13);
            this.audCarrierLvlCh2Label.TabIndex = 16;
            this.audCarrierLvlCh2Label.Text = "Audio Carrier level value2:";
            // 
            // audCarrierLvlCh2ComboBox
            // 
            this.audCarrierLvlCh2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.audCarrierLvlCh2ComboBox.FormattingEnabled = true;
            this.audCarrierLvlCh2ComboBox.Location = new System.Drawing.Point(250, 135);
            this.audCarrierLvlCh2ComboBox.Name = "audCarrierLvlCh2ComboBox";
            this.audCarrierLvlCh2ComboBox.Size = new System.Drawing.Size(90, 21);
            this.audCarrierLvlCh2ComboBox.TabIndex = 17;
            this.audCarrierLvlCh2ComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            // 
            // ucVIDEO_AUDIO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.videoTestCheckBox);
            this.Controls.Add(this.blackVideoCheckBox);
            this.Controls.Add(this.audioLevelLabel);
            this.Controls.Add(this.audioLevelNumericUpDown);
            this.Controls.Add(this.audioModeLabel);
            this.Controls.Add(this.audioModeComboBox);
            this.Controls.Add(this.audCarrierLvlLabel);
            this.Controls.Add(this.audCarrierLvlComboBox);
            this.Controls.Add(this.blackVideoCh1CheckBox);
            this.Controls.Add(this.blackVideoCh2CheckBox);
            this.Controls.Add(this.audioModeCh1Label);
            this.Controls.Add(this.audioModeCh1ComboBox);
            this.Controls.Add(this.audioModeCh2Label);
            this.Controls.Add(this.audioModeCh2ComboBox);
            this.Controls.Add(this.audCarrierLvlCh1Label);
            this.Controls.Add(this.audCarrierLvlCh1ComboBox);
            this.Controls.Add(this.audCarrierLvlCh2Label);
            this.Controls.Add(this.audCarrierLvlCh2ComboBox);
            this.Name = "ucVIDEO_AUDIO";
            this.Size = new System.Drawing.Size(414, 259);
            ((System.ComponentModel.ISupportInitialize)(this.audioLevelNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox videoTestCheckBox;
        private System.Windows.Forms.CheckBox blackVideoCheckBox;
        private System.Windows.Forms.Label audioLevelLabel;
        private System.Windows.Forms.NumericUpDown audioLevelNumericUpDown;
        private System.Windows.Forms.Label audioModeLabel;
        private System.Windows.Forms.ComboBox audioModeComboBox;
        private System.Windows.Forms.Label audCarrierLvlLabel;
        private System.Windows.Forms.ComboBox audCarrierLvlComboBox;
        private System.Windows.Forms.CheckBox blackVideoCh1CheckBox;
        private System.Windows.Forms.CheckBox blackVideoCh2CheckBox;
        private System.Windows.Forms.Label audioModeCh1Label;
        private System.Windows.Forms.ComboBox audioModeCh1ComboBox;
        private System.Windows.Forms.Label audioModeCh2Label;
        private System.Windows.Forms.ComboBox audioModeCh2ComboBox;
        private System.Windows.Forms.Label audCarrierLvlCh1Label;
        private System.Windows.Forms.ComboBox audCarrierLvlCh1ComboBox;
        private System.Windows.Forms.Label audCarrierLvlCh2Label;
        private System.Windows.Forms.ComboBox audCarrierLvlCh2ComboBox;
    }
}
