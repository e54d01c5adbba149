namespace VisualizadorCabecera
{
    partial class FormCanalesSalida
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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.dgcAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcEquipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcStandard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcOutputRF = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgcCanal = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgcFrecuencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbChannelCheck = new System.Windows.Forms.CheckBox();
            this.btDesactivarRFs = new System.Windows.Forms.Button();
            this.btProgramar = new System.Windows.Forms.Button();
            this.btCerrar = new System.Windows.Forms.Button();
            this.tbInfo = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgcAddress,
            this.dgcEquipo,
            this.dgcStandard,
            this.dgcOutputRF,
            this.dgcCanal,
            this.dgcFrecuencia});
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(560, 280);
            this.dataGridView1.TabIndex = 0;
            // 
            // dgcAddress
            // 
            this.dgcAddress.HeaderText = "Address";
            this.dgcAddress.Name = "dgcAddress";
            this.dgcAddress.ReadOnly = true;
            this.dgcAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgcAddress.Width = 60;
            // 
            // dgcEquipo
            // 
            this.dgcEquipo.HeaderText = "Nombre equipo";
            this.dgcEquipo.Name = "dgcEquipo";
            this.dgcEquipo.ReadOnly = true;
            this.dgcEquipo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgcEquipo.Width = 120;
            // 
            // dgcStandard
            // 
            this.dgcStandard.HeaderText = "Standard";
            this.dgcStandard.Name = "dgcStandard";
            this.dgcStandard.ReadOnly = true;
            this.dgcStandard.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgcStandard.Width = 90;
            // 
            // dgcOutputRF
            // 
            this.dgcOutputRF.HeaderText = "Output RF";
            this.dgcOutputRF.Name = "dgcOutputRF";
            this.dgcOutputRF.Width = 70;
            // 
            // dgcCanal
            // 
            this.dgcCanal.HeaderText = "Escoger canal";
            this.dgcCanal.Name = "dgcCanal";
            this.dgcCanal.Width = 100;
            // 
            // dgcFrecuencia
            // 
            this.dgcFrecuencia.HeaderText = "Ajustar frecuencia";
            this.dgcFrecuencia.Name = "dgcFrecuencia";
            this.dgcFrecuencia.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgcFrecuencia.Width = 100;
            // 
            // cbChannelCheck
            // 
            this.cbChannelCheck.Location = new System.Drawing.Point(12, 300);
            this.cbChannelCheck.Name = "cbChannelCheck";
            this.cbChannelCheck.Size = new System.Drawing.Size(200, 20);
            this.cbChannelCheck.TabIndex = 1;
            this.cbChannelCheck.Text = "Channel check";
            this.cbChannelCheck.UseVisualStyleBackColor = true;
            // 
            // btDesactivarRFs
            // 
            this.btDesactivarRFs.Location = new System.Drawing.Point(12, 326);
            this.btDesactivarRFs.Name = "btDesactivarRFs";
            this.btDesactivarRFs.Size = new System.Drawing.Size(180, 30);
            this.btDesactivarRFs.TabIndex = 2;
            this.btDesactivarRFs.Text = "Desactivar todas las salidas RF";
            this.btDesactivarRFs.UseVisualStyleBackColor = true;
            this.btDesactivarRFs.Click += new System.EventHandler(this.btDesactivarRFs_Click);
            // 
            // btProgramar
            // 
            this.btProgramar.Location = new System.Drawing.Point(336, 326);
            this.btProgramar.Name = "btProgramar";
            this.btProgramar.Size = new System.Drawing.Size(130, 30);
            this.btProgramar.TabIndex = 3;
            this.btProgramar.Text = "Programar equipos";
            this.btProgramar.UseVisualStyleBackColor = true;
            this.btProgramar.Click += new System.EventHandler(this.btProgramar_Click);
            // 
            // btCerrar
            // 
            this.btCerrar.Location = new System.Drawing.Point(472, 326);
            this.btCerrar.Name = "btCerrar";
            this.btCerrar.Size = new System.Drawing.Size(100, 30);
            this.btCerrar.TabIndex = 4;
            this.btCerrar.Text = "Cerrar";
            this.btCerrar.UseVisualStyleBackColor = true;
            this.btCerrar.Click += new System.EventHandler(this.btCerrar_Click);
            // 
            // tbInfo
            // 
            this.tbInfo.Location = new System.Drawing.Point(12, 366);
            this.tbInfo.Multiline = true;
            this.tbInfo.Name = "tbInfo";
            this.tbInfo.ReadOnly = true;
            this.tbInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbInfo.Size = new System.Drawing.Size(560, 80);
            this.tbInfo.TabIndex = 5;
            this.tbInfo.TabStop = false;
            // 
            // FormCanalesSalida
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 458);
            this.Controls.Add(this.tbInfo);
            this.Controls.Add(this.btCerrar);
            this.Controls.Add(this.btProgramar);
            this.Controls.Add(this.btDesactivarRFs);
            this.Controls.Add(this.cbChannelCheck);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCanalesSalida";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ajuste manual de canales de salida";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormCanalesSalida_FormClosed);
            this.Load += new System.EventHandler(this.FormCanalesSalida_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcEquipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcStandard;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgcOutputRF;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgcCanal;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcFrecuencia;
        private System.Windows.Forms.CheckBox cbChannelCheck;
        private System.Windows.Forms.Button btDesactivarRFs;
        private System.Windows.Forms.Button btProgramar;
        private System.Windows.Forms.Button btCerrar;
        private System.Windows.Forms.TextBox tbInfo;
    }
}
