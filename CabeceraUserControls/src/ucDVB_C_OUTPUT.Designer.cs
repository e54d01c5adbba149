namespace CabeceraUserControls
{
    partial class ucDVB_C_OUTPUT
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
            this.qamModeLabel = new System.Windows.Forms.Label();
            this.qamModeComboBox = new System.Windows.Forms.ComboBox();
            this.iqModeLabel = new System.Windows.Forms.Label();
            this.iqModeComboBox = new System.Windows.Forms.ComboBox();
            this.rollOffLabel = new System.Windows.Forms.Label();
            this.rollOffComboBox = new System.Windows.Forms.ComboBox();
            this.baudRateMinLabel = new System.Windows.Forms.Label();
            this.baudRateMinTextBox = new System.Windows.Forms.TextBox();
            this.baudRateKbLabel = new System.Windows.Forms.Label();
            this.baudRateKbNumericUpDown = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.baudRateKbNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // qamModeLabel
            // 
            this.qamModeLabel.AutoSize = true;
            this.qamModeLabel.Location = new System.Drawing.Point(10, 13);
            this.qamModeLabel.Name = "qamModeLabel";
            this.qamModeLabel.Size = new System.Drawing.Size(115, 13);
            this.qamModeLabel.TabIndex = 0;
            this.qamModeLabel.Text = "QAM Mode:";
            // 
            // qamModeComboBox
            // 
            this.qamModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.qamModeComboBox.FormattingEnabled = true;
            this.qamModeComboBox.Location = new System.Drawing.Point(130, 10);
            this.qamModeComboBox.Name = "qamModeComboBox";
            this.qamModeComboBox.Size = new System.Drawing.Size(90, 21);
            this.qamModeComboBox.TabIndex = 1;
            this.qamModeComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            // 
            // iqModeLabel
            // 
            this.iqModeLabel.AutoSize = true;
            this.iqModeLabel.Location = new System.Drawing.Point(10, 38);
            this.iqModeLabel.Name = "iqModeLabel";
            this.iqModeLabel.Size = new System.Drawing.Size(115, 13);
            this.iqModeLabel.TabIndex = 2;
            this.iqModeLabel.Text = "IQ mode:";
            // 
            // iqModeComboBox
            // 
            this.iqModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.iqModeComboBox.FormattingEnabled = true;
            this.iqModeComboBox.Location = new System.Drawing.Point(130, 35);
            this.iqModeComboBox.Name = "iqModeComboBox";
            this.iqModeComboBox.Size = new System.Drawing.Size(90, 21);
            this.iqModeComboBox.TabIndex = 3;
            this.iqModeComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            // 
            // rollOffLabel
            // 
            this.rollOffLabel.AutoSize = true;
            this.rollOffLabel.Location = new System.Drawing.Point(10, 63);
            this.rollOffLabel.Name = "rollOffLabel";
            this.rollOffLabel.Size = new System.Drawing.Size(115, 13);
            this.rollOffLabel.TabIndex = 4;
            this.rollOffLabel.Text = "Roll Off:";
            // 
            // rollOffComboBox
            // 
            this.rollOffComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rollOffComboBox.FormattingEnabled = true;
            this.rollOffComboBox.Location = new System.Drawing.Point(130, 60);
            this.rollOffComboBox.Name = "rollOffComboBox";
            this.rollOffComboBox.Size = new System.Drawing.Size(90, 21);
            this.rollOffComboBox.TabIndex = 5;
            this.rollOffComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            // 
            // baudRateMinLabel
            // 
            this.baudRateMinLabel.AutoSize = true;
            this.baudRateMinLabel.Location = new System.Drawing.Point(10, 88);
            this.baudRateMinLabel.Name = "baudRateMinLabel";
            this.baudRateMinLabel.Size = new System.Drawing.Size(115, 13);
            this.baudRateMinLabel.TabIndex = 6;
            this.baudRateMinLabel.Text = "Baud Rate in MHz:";
            // 
            // baudRateMinTextBox
            // 
            this.baudRateMinTextBox.Location = new System.Drawing.Point(130, 85);
            this.baudRateMinTextBox.Name = "baudRateMinTextBox";
            this.baudRateMinTextBox.ReadOnly = true;
            this.baudRateMinTextBox.Size = new System.Drawing.Size(90, 20);
            this.baudRateMinTextBox.TabIndex = 7;
            // 
            // baudRateKbLabel
            // 
            this.baudRateKbLabel.AutoSize = true;
            this.baudRateKbLabel.Location = new System.Drawing.Point(10, 113);
            this.baudRateKbLabel.Name = "baudRateKbLabel";
            this.baudRateKbLabel.Size = new System.Drawing.Size(115, 13);
            this.baudRateKbLabel.TabIndex = 8;
            this.baudRateKbLabel.Text = "Baud Rate Kb/s:";
            // 
            // baudRateKbNumericUpDown
            // 
            this.baudRateKbNumericUpDown.Location = new System.Drawing.Point(130, 110);
            this.baudRateKbNumericUpDown.Name = "baudRateKbNumericUpDown";
            this.baudRateKbNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.baudRateKbNumericUpDown.TabIndex = 9;
            this.baudRateKbNumericUpDown.ValueChanged += new System.EventHandler(this.NumericUpDownValueChanged);
            // 
            // ucDVB_C_OUTPUT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.qamModeLabel);
            this.Controls.Add(this.qamModeComboBox);
            this.Controls.Add(this.iqModeLabel);
            this.Controls.Add(this.iqModeComboBox);
            this.Controls.Add(this.rollOffLabel);
            this.Controls.Add(this.rollOffComboBox);
            this.Controls.Add(this.baudRateMinLabel);
            this.Controls.Add(this.baudRateMinTextBox);
            this.Controls.Add(this.baudRateKbLabel);
            this.Controls.Add(this.baudRateKbNumericUpDown);
            this.Name = "ucDVB_C_OUTPUT";
            this.Size = new System.Drawing.Size(414, 259);
            ((System.ComponentModel.ISupportInitialize)(this.baudRateKbNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label qamModeLabel;
        private System.Windows.Forms.ComboBox qamModeComboBox;
        private System.Windows.Forms.Label iqModeLabel;
        private System.Windows.Forms.ComboBox iqModeComboBox;
        private System.Windows.Forms.Label rollOffLabel;
        private System.Windows.Forms.ComboBox rollOffComboBox;
        private System.Windows.Forms.Label baudRateMinLabel;
        private System.Windows.Forms.TextBox baudRateMinTextBox;
        private System.Windows.Forms.Label baudRateKbLabel;
        private System.Windows.Forms.NumericUpDown baudRateKbNumericUpDown;
    }
}
