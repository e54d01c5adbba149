namespace CabeceraUserControls
{
    partial class ucFransatMux
    {
        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.multiplexLabel = new System.Windows.Forms.Label();
            this.multiplexTextBox = new System.Windows.Forms.TextBox();
            this.multiplexComboBox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // multiplexLabel
            // 
            this.multiplexLabel.AutoSize = true;
            this.multiplexLabel.Location = new System.Drawing.Point(30, 30);
            this.multiplexLabel.Name = "multiplexLabel";
            this.multiplexLabel.Size = new System.Drawing.Size(54, 13);
            this.multiplexLabel.TabIndex = 0;
            this.multiplexLabel.Text = "Multiplex:";
            // 
            // multiplexTextBox
            // 
            this.multiplexTextBox.Location = new System.Drawing.Point(130, 27);
            this.multiplexTextBox.MaxLength = 10;
            this.multiplexTextBox.Name = "multiplexTextBox";
            this.multiplexTextBox.Size = new System.Drawing.Size(121, 20);
            this.multiplexTextBox.TabIndex = 1;
            this.multiplexTextBox.Text = "0";
            this.multiplexTextBox.TextChanged += new System.EventHandler(this.MultiplexTextBoxTextChanged);
            this.multiplexTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MultiplexTextBoxKeyPress);
            this.multiplexTextBox.Leave += new System.EventHandler(this.MultiplexTextBoxLeave);
            // 
            // multiplexComboBox
            // 
            this.multiplexComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.multiplexComboBox.FormattingEnabled = true;
            this.multiplexComboBox.Location = new System.Drawing.Point(130, 27);
            this.multiplexComboBox.Name = "multiplexComboBox";
            this.multiplexComboBox.Size = new System.Drawing.Size(121, 21);
            this.multiplexComboBox.TabIndex = 2;
            this.multiplexComboBox.SelectedIndexChanged += new System.EventHandler(this.MultiplexComboBoxSelectedIndexChanged);
            // 
            // ucFransatMux
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.multiplexComboBox);
            this.Controls.Add(this.multiplexTextBox);
            this.Controls.Add(this.multiplexLabel);
            this.Name = "ucFransatMux";
            this.Size = new System.Drawing.Size(414, 259);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label multiplexLabel;
        private System.Windows.Forms.TextBox multiplexTextBox;
        private System.Windows.Forms.ComboBox multiplexComboBox;
    }
}
