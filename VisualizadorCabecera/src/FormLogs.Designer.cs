namespace VisualizadorCabecera
{
    partial class FormLogs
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
            this.dgcFecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcEquipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcMensaje = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btRecibir = new System.Windows.Forms.Button();
            this.btBorrar = new System.Windows.Forms.Button();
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
            this.dgcFecha,
            this.dgcAddress,
            this.dgcEquipo,
            this.dgcMensaje});
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(660, 300);
            this.dataGridView1.TabIndex = 0;
            // 
            // dgcFecha
            // 
            this.dgcFecha.HeaderText = "Date";
            this.dgcFecha.Name = "dgcFecha";
            this.dgcFecha.ReadOnly = true;
            this.dgcFecha.Width = 120;
            // 
            // dgcAddress
            // 
            this.dgcAddress.HeaderText = "Address";
            this.dgcAddress.Name = "dgcAddress";
            this.dgcAddress.ReadOnly = true;
            this.dgcAddress.Width = 60;
            // 
            // dgcEquipo
            // 
            this.dgcEquipo.HeaderText = "Nombre equipo";
            this.dgcEquipo.Name = "dgcEquipo";
            this.dgcEquipo.ReadOnly = true;
            this.dgcEquipo.Width = 110;
            // 
            // dgcMensaje
            // 
            this.dgcMensaje.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgcMensaje.HeaderText = "Message";
            this.dgcMensaje.Name = "dgcMensaje";
            this.dgcMensaje.ReadOnly = true;
            // 
            // btRecibir
            // 
            this.btRecibir.Location = new System.Drawing.Point(12, 322);
            this.btRecibir.Name = "btRecibir";
            this.btRecibir.Size = new System.Drawing.Size(110, 30);
            this.btRecibir.TabIndex = 1;
            this.btRecibir.Text = "Leer";
            this.btRecibir.UseVisualStyleBackColor = true;
            this.btRecibir.Click += new System.EventHandler(this.btRecibir_Click);
            // 
            // btBorrar
            // 
            this.btBorrar.Location = new System.Drawing.Point(128, 322);
            this.btBorrar.Name = "btBorrar";
            this.btBorrar.Size = new System.Drawing.Size(110, 30);
            this.btBorrar.TabIndex = 2;
            this.btBorrar.Text = "Borrar Logs";
            this.btBorrar.UseVisualStyleBackColor = true;
            this.btBorrar.Click += new System.EventHandler(this.btBorrar_Click);
            // 
            // btCerrar
            // 
            this.btCerrar.Location = new System.Drawing.Point(562, 322);
            this.btCerrar.Name = "btCerrar";
            this.btCerrar.Size = new System.Drawing.Size(110, 30);
            this.btCerrar.TabIndex = 3;
            this.btCerrar.Text = "Cerrar";
            this.btCerrar.UseVisualStyleBackColor = true;
            this.btCerrar.Click += new System.EventHandler(this.btCerrar_Click);
            // 
            // tbInfo
            // 
            this.tbInfo.Location = new System.Drawing.Point(12, 362);
            this.tbInfo.Multiline = true;
            this.tbInfo.Name = "tbInfo";
            this.tbInfo.ReadOnly = true;
            this.tbInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbInfo.Size = new System.Drawing.Size(660, 70);
            this.tbInfo.TabIndex = 4;
            this.tbInfo.TabStop = false;
            // 
            // FormLogs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 444);
            this.Controls.Add(this.tbInfo);
            this.Controls.Add(this.btCerrar);
            this.Controls.Add(this.btBorrar);
            this.Controls.Add(this.btRecibir);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLogs";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Logs";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormLogs_FormClosed);
            this.Load += new System.EventHandler(this.FormLogs_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcFecha;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcEquipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcMensaje;
        private System.Windows.Forms.Button btRecibir;
        private System.Windows.Forms.Button btBorrar;
        private System.Windows.Forms.Button btCerrar;
        private System.Windows.Forms.TextBox tbInfo;
    }
}
