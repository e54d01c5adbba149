namespace CabeceraUserControls
{
    partial class ucDVB_T_OUTPUT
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
            this.dvbtModeLabel = new System.Windows.Forms.Label();
            this.qamModeLabel = new System.Windows.Forms.Label();
            this.codeRateLabel = new System.Windows.Forms.Label();
            this.guardIntervalLabel = new System.Windows.Forms.Label();
            this.bandwithMhzLabel = new System.Windows.Forms.Label();
            this.iqModeLabel = new System.Windows.Forms.Label();
            this.bandwithMhzComboBox = new System.Windows.Forms.ComboBox();
            this.guardIntervalComboBox = new System.Windows.Forms.ComboBox();
            this.codeRateComboBox = new System.Windows.Forms.ComboBox();
            this.qamModeComboBox = new System.Windows.Forms.ComboBox();
            this.dvbtModeComboBox = new System.Windows.Forms.ComboBox();
            this.iqModeComboBox = new System.Windows.Forms.ComboBox();
            this.dvbtModeTextBox = new System.Windows.Forms.TextBox();
            this.qamModeTextBox = new System.Windows.Forms.TextBox();
            this.codeRateTextBox = new System.Windows.Forms.TextBox();
            this.guardIntervalTextBox = new System.Windows.Forms.TextBox();
            this.bandwithMhzTextBox = new System.Windows.Forms.TextBox();
            this.iqModeTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // dvbtModeLabel
            // 
            this.dvbtModeLabel.AutoSize = true;
            this.dvbtModeLabel.Location = new System.Drawing.Point(30, 30);
            this.dvbtModeLabel.Name = "dvbtModeLabel";
            this.dvbtModeLabel.Size = new System.Drawing.Size(72, 13);
            this.dvbtModeLabel.TabIndex = 0;
            this.dvbtModeLabel.Text = "DVB-T Mode:";
            // 
            // qamModeLabel
            // 
            this.qamModeLabel.AutoSize = true;
            this.qamModeLabel.Location = new System.Drawing.Point(30, 60);
            this.qamModeLabel.Name = "qamModeLabel";
            this.qamModeLabel.Size = new System.Drawing.Size(64, 13);
            this.qamModeLabel.TabIndex = 1;
            this.qamModeLabel.Text = "QAM Mode:";
            // 
            // codeRateLabel
            // 
            this.codeRateLabel.AutoSize = true;
            this.codeRateLabel.Location = new System.Drawing.Point(30, 90);
            this.codeRateLabel.Name = "codeRateLabel";
            this.codeRateLabel.Size = new System.Drawing.Size(61, 13);
            this.codeRateLabel.TabIndex = 2;
            this.codeRateLabel.Text = "Code Rate:";
            // 
            // guardIntervalLabel
            // 
            this.guardIntervalLabel.AutoSize = true;
            this.guardIntervalLabel.Location = new System.Drawing.Point(30, 120);
            this.guardIntervalLabel.Name = "guardIntervalLabel";
            this.guardIntervalLabel.Size = new System.Drawing.Size(102, 13);
            this.guardIntervalLabel.TabIndex = 3;
            this.guardIntervalLabel.Text = "Intervalo de guarda:";
            // 
            // bandwithMhzLabel
            // 
            this.bandwithMhzLabel.AutoSize = true;
            this.bandwithMhzLabel.Location = new System.Drawing.Point(262, 30);
            this.bandwithMhzLabel.Name = "bandwithMhzLabel";
            this.bandwithMhzLabel.Size = new System.Drawing.Size(121, 13);
            this.bandwithMhzLabel.TabIndex = 4;
            this.bandwithMhzLabel.Text = "Ancho de Banda (MHz):";
            // 
            // iqModeLabel
            // 
            this.iqModeLabel.AutoSize = true;
            this.iqModeLabel.Location = new System.Drawing.Point(262, 60);
            this.iqModeLabel.Name = "iqModeLabel";
            this.iqModeLabel.Size = new System.Drawing.Size(51, 13);
            this.iqModeLabel.TabIndex = 5;
            this.iqModeLabel.Text = "IQ Mode:";
            // 
            // bandwithMhzComboBox
            // 
            this.bandwithMhzComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bandwithMhzComboBox.FormattingEnabled = true;
            this.bandwithMhzComboBox.Location = new System.Drawing.Point(409, 27);
            this.bandwithMhzComboBox.Name = "bandwithMhzComboBox";
            this.bandwithMhzComboBox.Size = new System.Drawing.Size(90, 21);
            this.bandwithMhzComboBox.TabIndex = 10;
            this.bandwithMhzComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            // 
            // guardIntervalComboBox
            // 
            this.guardIntervalComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.guardIntervalComboBox.FormattingEnabled = true;
            this.guardIntervalComboBox.Location = new System.Drawing.Point(152, 117);
            this.guardIntervalComboBox.Name = "guardIntervalComboBox";
            this.guardIntervalComboBox.Size = new System.Drawing.Size(90, 21);
            this.guardIntervalComboBox.TabIndex = 9;
            this.guardIntervalComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            // 
            // codeRateComboBox
            // 
            this.codeRateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.codeRateComboBox.FormattingEnabled = true;
            this.codeRateComboBox.Location = new System.Drawing.Point(152, 87);
            this.codeRateComboBox.Name = "codeRateComboBox";
            this.codeRateComboBox.Size = new System.Drawing.Size(90, 21);
            this.codeRateComboBox.TabIndex = 8;
            this.codeRateComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            // 
            // qamModeComboBox
            // 
            this.qamModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.qamModeComboBox.FormattingEnabled = true;
            this.qamModeComboBox.Location = new System.Drawing.Point(152, 57);
            this.qamModeComboBox.Name = "qamModeComboBox";
            this.qamModeComboBox.Size = new System.Drawing.Size(90, 21);
            this.qamModeComboBox.TabIndex = 7;
            this.qamModeComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            // 
            // dvbtModeComboBox
            // 
            this.dvbtModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dvbtModeComboBox.FormattingEnabled = true;
            this.dvbtModeComboBox.Location = new System.Drawing.Point(152, 27);
            this.dvbtModeComboBox.Name = "dvbtModeComboBox";
            this.dvbtModeComboBox.Size = new System.Drawing.Size(90, 21);
            this.dvbtModeComboBox.TabIndex = 6;
            this.dvbtModeComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            // 
            // iqModeComboBox
            // 
            this.iqModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.iqModeComboBox.FormattingEnabled = true;
            this.iqModeComboBox.Location = new System.Drawing.Point(409, 57);
            this.iqModeComboBox.Name = "iqModeComboBox";
            this.iqModeComboBox.Size = new System.Drawing.Size(90, 21);
            this.iqModeComboBox.TabIndex = 11;
            this.iqModeComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            // 
            // dvbtModeTextBox
            // 
            this.dvbtModeTextBox.Location = new System.Drawing.Point(152, 27);
            this.dvbtModeTextBox.Name = "dvbtModeTextBox";
            this.dvbtModeTextBox.ReadOnly = true;
            this.dvbtModeTextBox.Size = new System.Drawing.Size(67, 20);
            this.dvbtModeTextBox.TabIndex = 12;
            this.dvbtModeTextBox.Visible = false;
            // 
            // qamModeTextBox
            // 
            this.qamModeTextBox.Location = new System.Drawing.Point(152, 57);
            this.qamModeTextBox.Name = "qamModeTextBox";
            this.qamModeTextBox.ReadOnly = true;
            this.qamModeTextBox.Size = new System.Drawing.Size(67, 20);
            this.qamModeTextBox.TabIndex = 13;
            this.qamModeTextBox.Visible = false;
            // 
            // codeRateTextBox
            // 
            this.codeRateTextBox.Location = new System.Drawing.Point(152, 87);
            this.codeRateTextBox.Name = "codeRateTextBox";
            this.codeRateTextBox.ReadOnly = true;
            this.codeRateTextBox.Size = new System.Drawing.Size(67, 20);
            this.codeRateTextBox.TabIndex = 14;
            this.codeRateTextBox.Visible = false;
            // 
            // guardIntervalTextBox
            // 
            this.guardIntervalTextBox.Location = new System.Drawing.Point(152, 117);
            this.guardIntervalTextBox.Name = "guardIntervalTextBox";
            this.guardIntervalTextBox.ReadOnly = true;
            this.guardIntervalTextBox.Size = new System.Drawing.Size(67, 20);
            this.guardIntervalTextBox.TabIndex = 15;
            this.guardIntervalTextBox.Visible = false;
            // 
            // bandwithMhzTextBox
            // 
            this.bandwithMhzTextBox.Location = new System.Drawing.Point(409, 27);
            this.bandwithMhzTextBox.Name = "bandwithMhzTextBox";
            this.bandwithMhzTextBox.ReadOnly = true;
            this.bandwithMhzTextBox.Size = new System.Drawing.Size(67, 20);
            this.bandwithMhzTextBox.TabIndex = 16;
            this.bandwithMhzTextBox.Visible = false;
            // 
            // iqModeTextBox
            // 
            this.iqModeTextBox.Location = new System.Drawing.Point(409, 57);
            this.iqModeTextBox.Name = "iqModeTextBox";
            this.iqModeTextBox.ReadOnly = true;
            this.iqModeTextBox.Size = new System.Drawing.Size(67, 20);
            this.iqModeTextBox.TabIndex = 17;
            this.iqModeTextBox.Visible = false;
            // 
            // ucDVB_T_OUTPUT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.iqModeTextBox);
            this.Controls.Add(this.bandwithMhzTextBox);
            this.Controls.Add(this.guardIntervalTextBox);
            this.Controls.Add(this.codeRateTextBox);
            this.Controls.Add(this.qamModeTextBox);
            this.Controls.Add(this.dvbtModeTextBox);
            this.Controls.Add(this.iqModeComboBox);
            this.Controls.Add(this.dvbtModeComboBox);
            this.Controls.Add(this.qamModeComboBox);
            this.Controls.Add(this.codeRateComboBox);
            this.Controls.Add(this.guardIntervalComboBox);
            this.Controls.Add(this.bandwithMhzComboBox);
            this.Controls.Add(this.iqModeLabel);
            this.Controls.Add(this.bandwithMhzLabel);
            this.Controls.Add(this.guardIntervalLabel);
            this.Controls.Add(this.codeRateLabel);
            this.Controls.Add(this.qamModeLabel);
            this.Controls.Add(this.dvbtModeLabel);
            this.Name = "ucDVB_T_OUTPUT";
            this.Size = new System.Drawing.Size(539, 241);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label dvbtModeLabel;
        private System.Windows.Forms.Label qamModeLabel;
        private System.Windows.Forms.Label codeRateLabel;
        private System.Windows.Forms.Label guardIntervalLabel;
        private System.Windows.Forms.Label bandwithMhzLabel;
        private System.Windows.Forms.Label iqModeLabel;
        private System.Windows.Forms.ComboBox bandwithMhzComboBox;
        private System.Windows.Forms.ComboBox guardIntervalComboBox;
        private System.Windows.Forms.ComboBox codeRateComboBox;
        private System.Windows.Forms.ComboBox qamModeComboBox;
        private System.Windows.Forms.ComboBox dvbtModeComboBox;
        private System.Windows.Forms.ComboBox iqModeComboBox;
        private System.Windows.Forms.TextBox dvbtModeTextBox;
        private System.Windows.Forms.TextBox qamModeTextBox;
        private System.Windows.Forms.TextBox codeRateTextBox;
        private System.Windows.Forms.TextBox guardIntervalTextBox;
        private System.Windows.Forms.TextBox bandwithMhzTextBox;
        private System.Windows.Forms.TextBox iqModeTextBox;
    }
}
