namespace CabeceraUserControls
{
    partial class ucLNB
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lnbPolarityLabel = new System.Windows.Forms.Label();
            this.lnbPolarityComboBox = new System.Windows.Forms.ComboBox();
            this.diseqcSatelliteLabel = new System.Windows.Forms.Label();
            this.diseqcSatelliteComboBox = new System.Windows.Forms.ComboBox();
            this.diseqcPolarityLabel = new System.Windows.Forms.Label();
            this.diseqcPolarityComboBox = new System.Windows.Forms.ComboBox();
            this.lnbPolarityTextBox = new System.Windows.Forms.TextBox();
            this.diseqcSatelliteTextBox = new System.Windows.Forms.TextBox();
            this.diseqcPolarityTextBox = new System.Windows.Forms.TextBox();
            this.inputLoopCheckBox = new System.Windows.Forms.CheckBox();
            this.diseqcPolarityBTextBox = new System.Windows.Forms.TextBox();
            this.diseqcSatelliteBTextBox = new System.Windows.Forms.TextBox();
            this.lnbPolarityBTextBox = new System.Windows.Forms.TextBox();
            this.diseqcPolarityBLabel = new System.Windows.Forms.Label();
            this.diseqcPolarityBComboBox = new System.Windows.Forms.ComboBox();
            this.diseqcSatelliteBLabel = new System.Windows.Forms.Label();
            this.diseqcSatelliteBComboBox = new System.Windows.Forms.ComboBox();
            this.lnbPolarityBLabel = new System.Windows.Forms.Label();
            this.lnbPolarityBCombox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lnbPolarityLabel
            // 
            this.lnbPolarityLabel.AutoSize = true;
            this.lnbPolarityLabel.Location = new System.Drawing.Point(30, 60);
            this.lnbPolarityLabel.Name = "lnbPolarityLabel";
            this.lnbPolarityLabel.Size = new System.Drawing.Size(68, 13);
            this.lnbPolarityLabel.TabIndex = 0;
            this.lnbPolarityLabel.Text = "LNB Polarity:";
            // 
            // lnbPolarityComboBox
            // 
            this.lnbPolarityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lnbPolarityComboBox.FormattingEnabled = true;
            this.lnbPolarityComboBox.Location = new System.Drawing.Point(195, 57);
            this.lnbPolarityComboBox.Name = "lnbPolarityComboBox";
            this.lnbPolarityComboBox.Size = new System.Drawing.Size(90, 21);
            this.lnbPolarityComboBox.TabIndex = 7;
            this.lnbPolarityComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            // 
            // diseqcSatelliteLabel
            // 
            this.diseqcSatelliteLabel.AutoSize = true;
            this.diseqcSatelliteLabel.Location = new System.Drawing.Point(30, 90);
            this.diseqcSatelliteLabel.Name = "diseqcSatelliteLabel";
            this.diseqcSatelliteLabel.Size = new System.Drawing.Size(87, 13);
            this.diseqcSatelliteLabel.TabIndex = 1;
            this.diseqcSatelliteLabel.Text = "DiSEqC Satellite:";
            // 
            // diseqcSatelliteComboBox
            // 
            this.diseqcSatelliteComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.diseqcSatelliteComboBox.FormattingEnabled = true;
            this.diseqcSatelliteComboBox.Location = new System.Drawing.Point(195, 87);
            this.diseqcSatelliteComboBox.Name = "diseqcSatelliteComboBox";
            this.diseqcSatelliteComboBox.Size = new System.Drawing.Size(90, 21);
            this.diseqcSatelliteComboBox.TabIndex = 9;
            this.diseqcSatelliteComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            // 
            // diseqcPolarityLabel
            // 
            this.diseqcPolarityLabel.AutoSize = true;
            this.diseqcPolarityLabel.Location = new System.Drawing.Point(30, 120);
            this.diseqcPolarityLabel.Name = "diseqcPolarityLabel";
            this.diseqcPolarityLabel.Size = new System.Drawing.Size(84, 13);
            this.diseqcPolarityLabel.TabIndex = 2;
            this.diseqcPolarityLabel.Text = "DiSEqC Polarity:";
            // 
            // diseqcPolarityComboBox
            // 
            this.diseqcPolarityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.diseqcPolarityComboBox.FormattingEnabled = true;
            this.diseqcPolarityComboBox.Location = new System.Drawing.Point(195, 117);
            this.diseqcPolarityComboBox.Name = "diseqcPolarityComboBox";
            this.diseqcPolarityComboBox.Size = new System.Drawing.Size(90, 21);
            this.diseqcPolarityComboBox.TabIndex = 11;
            this.diseqcPolarityComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            // 
            // lnbPolarityTextBox
            // 
            this.lnbPolarityTextBox.Location = new System.Drawing.Point(196, 58);
            this.lnbPolarityTextBox.Name = "lnbPolarityTextBox";
            this.lnbPolarityTextBox.ReadOnly = true;
            this.lnbPolarityTextBox.Size = new System.Drawing.Size(67, 20);
            this.lnbPolarityTextBox.TabIndex = 8;
            this.lnbPolarityTextBox.Visible = false;
            // 
            // diseqcSatelliteTextBox
            // 
            this.diseqcSatelliteTextBox.Location = new System.Drawing.Point(196, 88);
            this.diseqcSatelliteTextBox.Name = "diseqcSatelliteTextBox";
            this.diseqcSatelliteTextBox.ReadOnly = true;
            this.diseqcSatelliteTextBox.Size = new System.Drawing.Size(67, 20);
            this.diseqcSatelliteTextBox.TabIndex = 10;
            this.diseqcSatelliteTextBox.Visible = false;
            // 
            // diseqcPolarityTextBox
            // 
            this.diseqcPolarityTextBox.Location = new System.Drawing.Point(196, 118);
            this.diseqcPolarityTextBox.Name = "diseqcPolarityTextBox";
            this.diseqcPolarityTextBox.ReadOnly = true;
            this.diseqcPolarityTextBox.Size = new System.Drawing.Size(67, 20);
            this.diseqcPolarityTextBox.TabIndex = 12;
            this.diseqcPolarityTextBox.Visible = false;
            // 
            // inputLoopCheckBox
            // 
            this.inputLoopCheckBox.AutoSize = true;
            this.inputLoopCheckBox.Location = new System.Drawing.Point(30, 30);
            this.inputLoopCheckBox.Name = "inputLoopCheckBox";
            this.inputLoopCheckBox.Size = new System.Drawing.Size(77, 17);
            this.inputLoopCheckBox.TabIndex = 6;
            this.inputLoopCheckBox.Text = "Input Loop";
            this.inputLoopCheckBox.UseVisualStyleBackColor = true;
            this.inputLoopCheckBox.CheckedChanged += new System.EventHandler(this.InputLoopCheckBoxCheckedChanged);
            // 
            // diseqcPolarityBTextBox
            // 
            this.diseqcPolarityBTextBox.Location = new System.Drawing.Point(196, 224);
            this.diseqcPolarityBTextBox.Name = "diseqcPolarityBTextBox";
            this.diseqcPolarityBTextBox.ReadOnly = true;
            this.diseqcPolarityBTextBox.Size = new System.Drawing.Size(67, 20);
            this.diseqcPolarityBTextBox.TabIndex = 18;
            this.diseqcPolarityBTextBox.Visible = false;
            // 
            // diseqcSatelliteBTextBox
            // 
            this.diseqcSatelliteBTextBox.Location = new System.Drawing.Point(196, 194);
            this.diseqcSatelliteBTextBox.Name = "diseqcSatelliteBTextBox";
            this.diseqcSatelliteBTextBox.ReadOnly = true;
            this.diseqcSatelliteBTextBox.Size = new System.Drawing.Size(67, 20);
            this.diseqcSatelliteBTextBox.TabIndex = 16;
            this.diseqcSatelliteBTextBox.Visible = false;
            // 
            // lnbPolarityBTextBox
            // 
            this.lnbPolarityBTextBox.Location = new System.Drawing.Point(196, 164);
            this.lnbPolarityBTextBox.Name = "lnbPolarityBTextBox";
            this.lnbPolarityBTextBox.ReadOnly = true;
            this.lnbPolarityBTextBox.Size = new System.Drawing.Size(67, 20);
            this.lnbPolarityBTextBox.TabIndex = 14;
            this.lnbPolarityBTextBox.Visible = false;
            // 
            // diseqcPolarityBLabel
            // 
            this.diseqcPolarityBLabel.AutoSize = true;
            this.diseqcPolarityBLabel.Location = new System.Drawing.Point(30, 226);
            this.diseqcPolarityBLabel.Name = "diseqcPolarityBLabel";
            this.diseqcPolarityBLabel.Size = new System.Drawing.Size(93, 13);
            this.diseqcPolarityBLabel.TabIndex = 5;
            this.diseqcPolarityBLabel.Text = "DiSEqC Polarity 2:";
            // 
            // diseqcPolarityBComboBox
            // 
            this.diseqcPolarityBComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.diseqcPolarityBComboBox.FormattingEnabled = true;
            this.diseqcPolarityBComboBox.Location = new System.Drawing.Point(195, 223);
            this.diseqcPolarityBComboBox.Name = "diseqcPolarityBComboBox";
            this.diseqcPolarityBComboBox.Size = new System.Drawing.Size(90, 21);
            this.diseqcPolarityBComboBox.TabIndex = 17;
            this.diseqcPolarityBComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            // 
            // diseqcSatelliteBLabel
            // 
            this.diseqcSatelliteBLabel.AutoSize = true;
            this.diseqcSatelliteBLabel.Location = new System.Drawing.Point(30, 196);
            this.diseqcSatelliteBLabel.Name = "diseqcSatelliteBLabel";
            this.diseqcSatelliteBLabel.Size = new System.Drawing.Size(96, 13);
            this.diseqcSatelliteBLabel.TabIndex = 4;
            this.diseqcSatelliteBLabel.Text = "DiSEqC Satellite 2:";
            // 
            // diseqcSatelliteBComboBox
            // 
            this.diseqcSatelliteBComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.diseqcSatelliteBComboBox.FormattingEnabled = true;
            this.diseqcSatelliteBComboBox.Location = new System.Drawing.Point(195, 193);
            this.diseqcSatelliteBComboBox.Name = "diseqcSatelliteBComboBox";
            this.diseqcSatelliteBComboBox.Size = new System.Drawing.Size(90, 21);
            this.diseqcSatelliteBComboBox.TabIndex = 15;
            this.diseqcSatelliteBComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            // 
            // lnbPolarityBLabel
            // 
            this.lnbPolarityBLabel.AutoSize = true;
            this.lnbPolarityBLabel.Location = new System.Drawing.Point(30, 166);
            this.lnbPolarityBLabel.Name = "lnbPolarityBLabel";
            this.lnbPolarityBLabel.Size = new System.Drawing.Size(77, 13);
            this.lnbPolarityBLabel.TabIndex = 3;
            this.lnbPolarityBLabel.Text = "LNB Polarity 2:";
            // 
            // lnbPolarityBCombox
            // 
            this.lnbPolarityBCombox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lnbPolarityBCombox.FormattingEnabled = true;
            this.lnbPolarityBCombox.Location = new System.Drawing.Point(195, 163);
            this.lnbPolarityBCombox.Name = "lnbPolarityBCombox";
            this.lnbPolarityBCombox.Size = new System.Drawing.Size(90, 21);
            this.lnbPolarityBCombox.TabIndex = 13;
            this.lnbPolarityBCombox.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            // 
            // ucLNB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.diseqcPolarityBTextBox);
            this.Controls.Add(this.diseqcSatelliteBTextBox);
            this.Controls.Add(this.lnbPolarityBTextBox);
            this.Controls.Add(this.diseqcPolarityBLabel);
            this.Controls.Add(this.diseqcPolarityBComboBox);
            this.Controls.Add(this.diseqcSatelliteBLabel);
            this.Controls.Add(this.diseqcSatelliteBComboBox);
            this.Controls.Add(this.lnbPolarityBLabel);
            this.Controls.Add(this.lnbPolarityBCombox);
            this.Controls.Add(this.inputLoopCheckBox);
            this.Controls.Add(this.diseqcPolarityTextBox);
            this.Controls.Add(this.diseqcSatelliteTextBox);
            this.Controls.Add(this.lnbPolarityTextBox);
            this.Controls.Add(this.diseqcPolarityLabel);
            this.Controls.Add(this.diseqcPolarityComboBox);
            this.Controls.Add(this.diseqcSatelliteLabel);
            this.Controls.Add(this.diseqcSatelliteComboBox);
            this.Controls.Add(this.lnbPolarityLabel);
            this.Controls.Add(this.lnbPolarityComboBox);
            this.Name = "ucLNB";
            this.Size = new System.Drawing.Size(576, 305);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lnbPolarityLabel;
        private System.Windows.Forms.ComboBox lnbPolarityComboBox;
        private System.Windows.Forms.Label diseqcSatelliteLabel;
        private System.Windows.Forms.ComboBox diseqcSatelliteComboBox;
        private System.Windows.Forms.Label diseqcPolarityLabel;
        private System.Windows.Forms.ComboBox diseqcPolarityComboBox;
        private System.Windows.Forms.TextBox lnbPolarityTextBox;
        private System.Windows.Forms.TextBox diseqcSatelliteTextBox;
        private System.Windows.Forms.TextBox diseqcPolarityTextBox;
        private System.Windows.Forms.CheckBox inputLoopCheckBox;
        private System.Windows.Forms.TextBox diseqcPolarityBTextBox;
        private System.Windows.Forms.TextBox diseqcSatelliteBTextBox;
        private System.Windows.Forms.TextBox lnbPolarityBTextBox;
        private System.Windows.Forms.Label diseqcPolarityBLabel;
        private System.Windows.Forms.ComboBox diseqcPolarityBComboBox;
        private System.Windows.Forms.Label diseqcSatelliteBLabel;
        private System.Windows.Forms.ComboBox diseqcSatelliteBComboBox;
        private System.Windows.Forms.Label lnbPolarityBLabel;
        private System.Windows.Forms.ComboBox lnbPolarityBCombox;
    }
}
