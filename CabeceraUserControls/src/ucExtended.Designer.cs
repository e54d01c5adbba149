namespace CabeceraUserControls
{
    partial class ucExtended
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
            this.initFpgaButton = new System.Windows.Forms.Button();
            this.initCiButton = new System.Windows.Forms.Button();
            this.initTunerButton = new System.Windows.Forms.Button();
            this.resetDeviceButton = new System.Windows.Forms.Button();
            this.macLabel = new System.Windows.Forms.Label();
            this.macTextBox = new System.Windows.Forms.TextBox();
            this.serverIpLabel = new System.Windows.Forms.Label();
            this.serverIpTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // initFpgaButton
            // 
            this.initFpgaButton.Location = new System.Drawing.Point(30, 27);
            this.initFpgaButton.Name = "initFpgaButton";
            this.initFpgaButton.Size = new System.Drawing.Size(121, 23);
            this.initFpgaButton.TabIndex = 0;
            this.initFpgaButton.Text = "Init FPGA";
            this.initFpgaButton.UseVisualStyleBackColor = true;
            this.initFpgaButton.Click += new System.EventHandler(this.InitFpgaButtonClick);
            // 
            // initCiButton
            // 
            this.initCiButton.Location = new System.Drawing.Point(30, 57);
            this.initCiButton.Name = "initCiButton";
            this.initCiButton.Size = new System.Drawing.Size(121, 23);
            this.initCiButton.TabIndex = 1;
            this.initCiButton.Text = "Init CI";
            this.initCiButton.UseVisualStyleBackColor = true;
            this.initCiButton.Click += new System.EventHandler(this.InitCiButtonClick);
            // 
            // initTunerButton
            // 
            this.initTunerButton.Location = new System.Drawing.Point(30, 87);
            this.initTunerButton.Name = "initTunerButton";
            this.initTunerButton.Size = new System.Drawing.Size(121, 23);
            this.initTunerButton.TabIndex = 2;
            this.initTunerButton.Text = "Init Tuner";
            this.initTunerButton.UseVisualStyleBackColor = true;
            this.initTunerButton.Click += new System.EventHandler(this.InitTunerButtonClick);
            // 
            // resetDeviceButton
            // 
            this.resetDeviceButton.Location = new System.Drawing.Point(30, 117);
            this.resetDeviceButton.Name = "resetDeviceButton";
            this.resetDeviceButton.Size = new System.Drawing.Size(121, 23);
            this.resetDeviceButton.TabIndex = 3;
            this.resetDeviceButton.Text = "Reset Device";
            this.resetDeviceButton.UseVisualStyleBackColor = true;
            this.resetDeviceButton.Click += new System.EventHandler(this.ResetDeviceButtonClick);
            // 
            // macLabel
            // 
            this.macLabel.AutoSize = true;
            this.macLabel.Location = new System.Drawing.Point(30, 30);
            this.macLabel.Name = "macLabel";
            this.macLabel.Size = new System.Drawing.Size(33, 13);
            this.macLabel.TabIndex = 4;
            this.macLabel.Text = "MAC:";
            // 
            // macTextBox
            // 
            this.macTextBox.Location = new System.Drawing.Point(130, 27);
            this.macTextBox.MaxLength = 17;
            this.macTextBox.Name = "macTextBox";
            this.macTextBox.Size = new System.Drawing.Size(121, 20);
            this.macTextBox.TabIndex = 5;
            this.macTextBox.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            this.macTextBox.Leave += new System.EventHandler(this.MacTextBoxLeave);
            // 
            // serverIpLabel
            // 
            this.serverIpLabel.AutoSize = true;
            this.serverIpLabel.Location = new System.Drawing.Point(30, 60);
            this.serverIpLabel.Name = "serverIpLabel";
            this.serverIpLabel.Size = new System.Drawing.Size(54, 13);
            this.serverIpLabel.TabIndex = 6;
            this.serverIpLabel.Text = "Server IP:";
            // 
            // serverIpTextBox
            // 
            this.serverIpTextBox.Location = new System.Drawing.Point(130, 57);
            this.serverIpTextBox.MaxLength = 15;
            this.serverIpTextBox.Name = "serverIpTextBox";
            this.serverIpTextBox.Size = new System.Drawing.Size(121, 20);
            this.serverIpTextBox.TabIndex = 7;
            this.serverIpTextBox.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            this.serverIpTextBox.Leave += new System.EventHandler(this.ServerIpTextBoxLeave);
            // 
            // ucExtended
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.initFpgaButton);
            this.Controls.Add(this.initCiButton);
            this.Controls.Add(this.initTunerButton);
            this.Controls.Add(this.resetDeviceButton);
            this.Controls.Add(this.macLabel);
            this.Controls.Add(this.macTextBox);
            this.Controls.Add(this.serverIpLabel);
            this.Controls.Add(this.serverIpTextBox);
            this.Name = "ucExtended";
            this.Size = new System.Drawing.Size(414, 259);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button initFpgaButton;
        private System.Windows.Forms.Button initCiButton;
        private System.Windows.Forms.Button initTunerButton;
        private System.Windows.Forms.Button resetDeviceButton;
        private System.Windows.Forms.Label macLabel;
        private System.Windows.Forms.TextBox macTextBox;
        private System.Windows.Forms.Label serverIpLabel;
        private System.Windows.Forms.TextBox serverIpTextBox;
    }
}
