namespace CabeceraUserControls
{
    partial class ucpgGrupoDeParametros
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
            this.headerPanel = new System.Windows.Forms.Panel();
            this.alternativeComboBox = new System.Windows.Forms.ComboBox();
            this.label = new System.Windows.Forms.Label();
            this.headerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // headerPanel
            // 
            this.headerPanel.Controls.Add(this.alternativeComboBox);
            this.headerPanel.Controls.Add(this.label);
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(222, 27);
            this.headerPanel.TabIndex = 0;
            // 
            // alternativeComboBox
            // 
            this.alternativeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.alternativeComboBox.FormattingEnabled = true;
            this.alternativeComboBox.Location = new System.Drawing.Point(113, 3);
            this.alternativeComboBox.Name = "alternativeComboBox";
            this.alternativeComboBox.Size = new System.Drawing.Size(107, 21);
            this.alternativeComboBox.TabIndex = 1;
            this.alternativeComboBox.SelectedIndexChanged += new System.EventHandler(this.AlternativeComboBoxSelectedIndexChanged);
            // 
            // label
            // 
            this.label.Location = new System.Drawing.Point(0, 7);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(110, 13);
            this.label.TabIndex = 0;
            this.label.Text = "Texto label:";
            // 
            // ucpgGrupoDeParametros
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.headerPanel);
            this.Name = "ucpgGrupoDeParametros";
            this.Size = new System.Drawing.Size(222, 27);
            this.headerPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel headerPanel;
        private System.Windows.Forms.ComboBox alternativeComboBox;
        private System.Windows.Forms.Label label;
    }
}
