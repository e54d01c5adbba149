namespace VisualizadorCabecera
{
    partial class FormActualizacionFirmware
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
            this.lbCargueLosFW = new System.Windows.Forms.Label();
            this.lbEquipoAActualizar = new System.Windows.Forms.Label();
            this.cmbTipoEquipo = new System.Windows.Forms.ComboBox();
            this.dgvEquipos = new System.Windows.Forms.DataGridView();
            this.dgcActualizar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgcAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcNombreEquipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcHW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcFW1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcFW2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcFW3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcFW4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbFirmware = new System.Windows.Forms.GroupBox();
            this.btAbrir = new System.Windows.Forms.Button();
            this.lbArchivo = new System.Windows.Forms.Label();
            this.lbNuevaVersion = new System.Windows.Forms.Label();
            this.btActualizar = new System.Windows.Forms.Button();
            this.btCancelar = new System.Windows.Forms.Button();
            this.lbStatus = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.tbInfo = new System.Windows.Forms.TextBox();
            this.btCerrar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEquipos)).BeginInit();
            this.gbFirmware.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbCargueLosFW
            // 
            this.lbCargueLosFW.Location = new System.Drawing.Point(12, 9);
            this.lbCargueLosFW.Name = "lbCargueLosFW";
            this.lbCargueLosFW.Size = new System.Drawing.Size(660, 90);
            this.lbCargueLosFW.TabIndex = 0;
            this.lbCargueLosFW.Text = "Cargue los firmware a actualizar.";
            // 
            // lbEquipoAActualizar
            // 
            this.lbEquipoAActualizar.AutoSize = true;
            this.lbEquipoAActualizar.Location = new System.Drawing.Point(12, 108);
            this.lbEquipoAActualizar.Name = "lbEquipoAActualizar";
            this.lbEquipoAActualizar.Size = new System.Drawing.Size(100, 13);
            this.lbEquipoAActualizar.TabIndex = 1;
            this.lbEquipoAActualizar.Text = "Equipo a actualizar.";
            // 
            // cmbTipoEquipo
            // 
            this.cmbTipoEquipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoEquipo.FormattingEnabled = true;
            this.cmbTipoEquipo.Location = new System.Drawing.Point(160, 105);
            this.cmbTipoEquipo.Name = "cmbTipoEquipo";
            this.cmbTipoEquipo.Size = new System.Drawing.Size(200, 21);
            this.cmbTipoEquipo.TabIndex = 2;
            this.cmbTipoEquipo.SelectedIndexChanged += new System.EventHandler(this.cmbTipoEquipo_SelectedIndexChanged);
            // 
            // dgvEquipos
            // 
            this.dgvEquipos.AllowUserToAddRows = false;
            this.dgvEquipos.AllowUserToDeleteRows = false;
            this.dgvEquipos.AllowUserToResizeRows = false;
            this.dgvEquipos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEquipos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgcActualizar,
            this.dgcAddress,
            this.dgcNombreEquipo,
            this.dgcHW,
            this.dgcFW1,
            this.dgcFW2,
            this.dgcFW3,
            this.dgcFW4});
            this.dgvEquipos.Location = new System.Drawing.Point(12, 135);
            this.dgvEquipos.Name = "dgvEquipos";
            this.dgvEquipos.RowHeadersVisible = false;
            this.dgvEquipos.Size = new System.Drawing.Size(660, 180);
            this.dgvEquipos.TabIndex = 3;
            // 
            // dgcActualizar
            // 
            this.dgcActualizar.HeaderText = "Actualizar";
            this.dgcActualizar.Name = "dgcActualizar";
            this.dgcActualizar.Width = 70;
            // 
            // dgcAddress
            // 
            this.dgcAddress.HeaderText = "Address";
            this.dgcAddress.Name = "dgcAddress";
            this.dgcAddress.ReadOnly = true;
            this.dgcAddress.Width = 60;
            // 
            // dgcNombreEquipo
            // 
            this.dgcNombreEquipo.HeaderText = "Nombre equipo";
            this.dgcNombreEquipo.Name = "dgcNombreEquipo";
            this.dgcNombreEquipo.ReadOnly = true;
            this.dgcNombreEquipo.Width = 120;
            // 
            // dgcHW
            // 
            this.dgcHW.HeaderText = "HW";
            this.dgcHW.Name = "dgcHW";
            this.dgcHW.ReadOnly = true;
            this.dgcHW.Width = 78;
            // 
            // dgcFW1
            // 
            this.dgcFW1.HeaderText = "FW1";
            this.dgcFW1.Name = "dgcFW1";
            this.dgcFW1.ReadOnly = true;
            this.dgcFW1.Width = 82;
            // 
            // dgcFW2
            // 
            this.dgcFW2.HeaderText = "FW2";
            this.dgcFW2.Name = "dgcFW2";
            this.dgcFW2.ReadOnly = true;
            this.dgcFW2.Width = 82;
            // 
            // dgcFW3
            // 
            this.dgcFW3.HeaderText = "FW3";
            this.dgcFW3.Name = "dgcFW3";
            this.dgcFW3.ReadOnly = true;
            this.dgcFW3.Width = 82;
            // 
            // dgcFW4
            // 
            this.dgcFW4.HeaderText = "FW4";
            this.dgcFW4.Name = "dgcFW4";
            this.dgcFW4.ReadOnly = true;
            this.dgcFW4.Width = 82;
            // 
            // gbFirmware
            // 
            this.gbFirmware.Controls.Add(this.btAbrir);
            this.gbFirmware.Controls.Add(this.lbArchivo);
            this.gbFirmware.Controls.Add(this.lbNuevaVersion);
            this.gbFirmware.Location = new System.Drawing.Point(12, 323);
            this.gbFirmware.Name = "gbFirmware";
            this.gbFirmware.Size = new System.Drawing.Size(450, 70);
            this.gbFirmware.TabIndex = 4;
            this.gbFirmware.TabStop = false;
            this.gbFirmware.Text = "Actualización Firmware";
            // 
            // btAbrir
            // 
            this.btAbrir.Location = new System.Drawing.Point(10, 22);
            this.btAbrir.Name = "btAbrir";
            this.btAbrir.Size = new System.Drawing.Size(75, 36);
            this.btAbrir.TabIndex = 0;
            this.btAbrir.UseVisualStyleBackColor = true;
            this.btAbrir.Click += new System.EventHandler(this.btAbrir_Click);
            // 
            // lbArchivo
            // 
            this.lbArchivo.Location = new System.Drawing.Point(95, 22);
            this.lbArchivo.Name = "lbArchivo";
            this.lbArchivo.Size = new System.Drawing.Size(345, 15);
            this.lbArchivo.TabIndex = 1;
            // 
            // lbNuevaVersion
            // 
            this.lbNuevaVersion.Location = new System.Drawing.Point(95, 42);
            this.lbNuevaVersion.Name = "lbNuevaVersion";
            this.lbNuevaVersion.Size = new System.Drawing.Size(345, 15);
            this.lbNuevaVersion.TabIndex = 2;
            this.lbNuevaVersion.Text = "Nueva versión.";
            // 
            // btActualizar
            // 
            this.btActualizar.Location = new System.Drawing.Point(472, 345);
            this.btActualizar.Name = "btActualizar";
            this.btActualizar.Size = new System.Drawing.Size(110, 36);
            this.btActualizar.TabIndex = 5;
            this.btActualizar.Text = "Actualizar equipo";
            this.btActualizar.UseVisualStyleBackColor = true;
            this.btActualizar.Click += new System.EventHandler(this.btActualizar_Click);
            // 
            // btCancelar
            // 
            this.btCancelar.Enabled = false;
            this.btCancelar.Location = new System.Drawing.Point(592, 345);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new System.Drawing.Size(80, 36);
            this.btCancelar.TabIndex = 6;
            this.btCancelar.Text = "Cancelar";
            this.btCancelar.UseVisualStyleBackColor = true;
            this.btCancelar.Click += new System.EventHandler(this.btCancelar_Click);
            // 
            // lbStatus
            // 
            this.lbStatus.Location = new System.Drawing.Point(12, 402);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(660, 15);
            this.lbStatus.TabIndex = 7;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 420);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(660, 23);
            this.progressBar1.TabIndex = 8;
            // 
            // tbInfo
            // 
            this.tbInfo.Location = new System.Drawing.Point(12, 452);
            this.tbInfo.Multiline = true;
            this.tbInfo.Name = "tbInfo";
            this.tbInfo.ReadOnly = true;
            this.tbInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbInfo.Size = new System.Drawing.Size(660, 120);
            this.tbInfo.TabIndex = 9;
            this.tbInfo.TabStop = false;
            // 
            // btCerrar
            // 
            this.btCerrar.Location = new System.Drawing.Point(597, 582);
            this.btCerrar.Name = "btCerrar";
            this.btCerrar.Size = new System.Drawing.Size(75, 36);
            this.btCerrar.TabIndex = 100;
            this.btCerrar.UseVisualStyleBackColor = true;
            this.btCerrar.Click += new System.EventHandler(this.btCerrar_Click);
            // 
            // FormActualizacionFirmware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 630);
            this.Controls.Add(this.btCerrar);
            this.Controls.Add(this.tbInfo);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.btCancelar);
            this.Controls.Add(this.btActualizar);
            this.Controls.Add(this.gbFirmware);
            this.Controls.Add(this.dgvEquipos);
            this.Controls.Add(this.cmbTipoEquipo);
            this.Controls.Add(this.lbEquipoAActualizar);
            this.Controls.Add(this.lbCargueLosFW);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormActualizacionFirmware";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Actualización Firmware";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormActualizacionFirmware_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormActualizacionFirmware_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEquipos)).EndInit();
            this.gbFirmware.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbCargueLosFW;
        private System.Windows.Forms.Label lbEquipoAActualizar;
        private System.Windows.Forms.ComboBox cmbTipoEquipo;
        private System.Windows.Forms.DataGridView dgvEquipos;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgcActualizar;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcNombreEquipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcHW;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcFW1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcFW2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcFW3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcFW4;
        private System.Windows.Forms.GroupBox gbFirmware;
        private System.Windows.Forms.Button btAbrir;
        private System.Windows.Forms.Label lbArchivo;
        private System.Windows.Forms.Label lbNuevaVersion;
        private System.Windows.Forms.Button btActualizar;
        private System.Windows.Forms.Button btCancelar;
        private System.Windows.Forms.Label lbStatus;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.TextBox tbInfo;
        private System.Windows.Forms.Button btCerrar;
    }
}
