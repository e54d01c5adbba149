namespace CabeceraUserControls
{
    partial class ucEquipo
    {
        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.programButton = new System.Windows.Forms.Button();
            this.memorizeButton = new System.Windows.Forms.Button();
            this.recoverButton = new System.Windows.Forms.Button();
            this.moduleNameLabel = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.modStatusGroupBox = new System.Windows.Forms.GroupBox();
            this.stringAlarmLabel = new System.Windows.Forms.Label();
            this.ledPictureBox = new System.Windows.Forms.PictureBox();
            this.refreshButton = new System.Windows.Forms.Button();
            this.noDataLabel = new System.Windows.Forms.Label();
            this.tabControl.SuspendLayout();
            this.modStatusGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Location = new System.Drawing.Point(3, 30);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(664, 526);
            this.tabControl.TabIndex = 1;
            this.tabControl.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.TabControlDeselecting);
            this.tabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.TabControlSelected);
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(414, 259);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(414, 259);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // programButton
            // 
            this.programButton.Enabled = false;
            this.programButton.Location = new System.Drawing.Point(340, 572);
            this.programButton.Name = "programButton";
            this.programButton.Size = new System.Drawing.Size(64, 30);
            this.programButton.TabIndex = 3;
            this.programButton.Text = "Enviar";
            this.programButton.UseVisualStyleBackColor = true;
            this.programButton.Click += new System.EventHandler(this.ProgramButtonClick);
            // 
            // memorizeButton
            // 
            this.memorizeButton.Location = new System.Drawing.Point(406, 572);
            this.memorizeButton.Name = "memorizeButton";
            this.memorizeButton.Size = new System.Drawing.Size(64, 30);
            this.memorizeButton.TabIndex = 4;
            this.memorizeButton.Text = "Memorizar";
            this.memorizeButton.UseVisualStyleBackColor = true;
            this.memorizeButton.Click += new System.EventHandler(this.MemorizeButtonClick);
            // 
            // recoverButton
            // 
            this.recoverButton.Location = new System.Drawing.Point(472, 572);
            this.recoverButton.Name = "recoverButton";
            this.recoverButton.Size = new System.Drawing.Size(64, 30);
            this.recoverButton.TabIndex = 5;
            this.recoverButton.Text = "Restaurar";
            this.recoverButton.UseVisualStyleBackColor = true;
            this.recoverButton.Click += new System.EventHandler(this.RecoverButtonClick);
            // 
            // moduleNameLabel
            // 
            this.moduleNameLabel.AutoSize = true;
            this.moduleNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.moduleNameLabel.Location = new System.Drawing.Point(3, 6);
            this.moduleNameLabel.Name = "moduleNameLabel";
            this.moduleNameLabel.Size = new System.Drawing.Size(0, 16);
            this.moduleNameLabel.TabIndex = 0;
            // 
            // cancelButton
            // 
            this.cancelButton.Enabled = false;
            this.cancelButton.Location = new System.Drawing.Point(538, 572);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(64, 30);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "Cancelar";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.CancelButtonClick);
            // 
            // modStatusGroupBox
            // 
            this.modStatusGroupBox.Controls.Add(this.stringAlarmLabel);
            this.modStatusGroupBox.Controls.Add(this.ledPictureBox);
            this.modStatusGroupBox.Location = new System.Drawing.Point(3, 560);
            this.modStatusGroupBox.Name = "modStatusGroupBox";
            this.modStatusGroupBox.Size = new System.Drawing.Size(330, 50);
            this.modStatusGroupBox.TabIndex = 2;
            this.modStatusGroupBox.TabStop = false;
            // 
            // stringAlarmLabel
            // 
            this.stringAlarmLabel.Location = new System.Drawing.Point(30, 22);
            this.stringAlarmLabel.Name = "stringAlarmLabel";
            this.stringAlarmLabel.Size = new System.Drawing.Size(294, 16);
            this.stringAlarmLabel.TabIndex = 1;
            // 
            // ledPictureBox
            // 
            this.ledPictureBox.Location = new System.Drawing.Point(8, 20);
            this.ledPictureBox.Name = "ledPictureBox";
            this.ledPictureBox.Size = new System.Drawing.Size(16, 16);
            this.ledPictureBox.TabIndex = 0;
            this.ledPictureBox.TabStop = false;
            // 
            // refreshButton
            // 
            this.refreshButton.Location = new System.Drawing.Point(604, 572);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(64, 30);
            this.refreshButton.TabIndex = 7;
            this.refreshButton.Text = "Refrescar";
            this.refreshButton.UseVisualStyleBackColor = true;
            this.refreshButton.Click += new System.EventHandler(this.RefreshButtonClick);
            // 
            // noDataLabel
            // 
            this.noDataLabel.AutoSize = true;
            this.noDataLabel.Location = new System.Drawing.Point(300, 280);
            this.noDataLabel.Name = "noDataLabel";
            this.noDataLabel.Size = new System.Drawing.Size(55, 13);
            this.noDataLabel.TabIndex = 8;
            this.noDataLabel.Text = "Sin datos";
            this.noDataLabel.Visible = false;
            // 
            // ucEquipo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.noDataLabel);
            this.Controls.Add(this.refreshButton);
            this.Controls.Add(this.modStatusGroupBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.moduleNameLabel);
            this.Controls.Add(this.recoverButton);
            this.Controls.Add(this.memorizeButton);
            this.Controls.Add(this.programButton);
            this.Controls.Add(this.tabControl);
            this.Name = "ucEquipo";
            this.Size = new System.Drawing.Size(670, 625);
            this.tabControl.ResumeLayout(false);
            this.modStatusGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ledPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
