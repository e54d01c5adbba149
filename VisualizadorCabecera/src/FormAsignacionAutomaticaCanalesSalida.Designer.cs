namespace VisualizadorCabecera
{
    partial class FormAsignacionAutomaticaCanalesSalida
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
            this.lbCanalInicial = new System.Windows.Forms.Label();
            this.cbCanalInicial = new System.Windows.Forms.ComboBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.dgcAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcEquipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcCanal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btEnviar = new System.Windows.Forms.Button();
            this.btCerrar = new System.Windows.Forms.Button();
            this.tbInfo = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // lbCanalInicial
            // 
            this.lbCanalInicial.Location = new System.Drawing.Point(12, 15);
            this.lbCanalInicial.Name = "lbCanalInicial";
            this.lbCanalInicial.Size = new System.Drawing.Size(150, 13);
            this.lbCanalInicial.TabIndex = 0;
            this.lbCanalInicial.Text = "Escoger canal: ";
            // 
            // cbCanalInicial
            // 
            this.cbCanalInicial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCanalInicial.Location = new System.Drawing.Point(168, 12);
            this.cbCanalInicial.Name = "cbCanalInicial";
            this.cbCanalInicial.Size = new System.Drawing.Size(100, 21);
            this.cbCanalInicial.TabIndex = 1;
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
            this.dgcCanal});
            this.dataGridView1.Location = new System.Drawing.Point(12, 42);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(360, 220);
            this.dataGridView1.TabIndex = 2;
            // 
            // dgcAddress
            // 
            this.dgcAddress.HeaderText = "Address";
            this.dgcAddress.Name = "dgcAddress";
            this.dgcAddress.ReadOnly = true;
            this.dgcAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgcAddress.Width = 70;
            // 
            // dgcEquipo
            // 
            this.dgcEquipo.HeaderText = "Nombre equipo";
            this.dgcEquipo.Name = "dgcEquipo";
            this.dgcEquipo.ReadOnly = true;
            this.dgcEquipo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgcEquipo.Width = 150;
            // 
            // dgcCanal
            // 
            this.dgcCanal.HeaderText = "Escoger canal";
            this.dgcCanal.Name = "dgcCanal";
            this.dgcCanal.ReadOnly = true;
            this.dgcCanal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgcCanal.Width = 120;
            // 
            // btEnviar
            // 
            this.btEnviar.Location = new System.Drawing.Point(216, 270);
            this.btEnviar.Name = "btEnviar";
            this.btEnviar.Size = new System.Drawing.Size(75, 30);
            this.btEnviar.TabIndex = 3;
            this.btEnviar.Text = "Enviar";
            this.btEnviar.UseVisualStyleBackColor = true;
            this.btEnviar.Click += new System.EventHandler(this.btEnviar_Click);
            // 
            // btCerrar
            // 
            this.btCerrar.Location = new System.Drawing.Point(297, 270);
            this.btCerrar.Name = "btCerrar";
            this.btCerrar.Size = new System.Drawing.Size(75, 30);
            this.btCerrar.TabIndex = 4;
            this.btCerrar.Text = "Cerrar";
            this.btCerrar.UseVisualStyleBackColor = true;
            this.btCerrar.Click += new System.EventHandler(this.btCerrar_Click);
            // 
            // tbInfo
            // 
            this.tbInfo.Location = new System.Drawing.Point(12, 308);
            this.tbInfo.Multiline = true;
            this.tbInfo.Name = "tbInfo";
            this.tbInfo.ReadOnly = true;
            this.tbInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbInfo.Size = new System.Drawing.Size(360, 80);
            this.tbInfo.TabIndex = 5;
            this.tbInfo.TabStop = false;
            // 
            // FormAsignacionAutomaticaCanalesSalida
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 400);
            this.Controls.Add(this.tbInfo);
            this.Controls.Add(this.btCerrar);
            this.Controls.Add(this.btEnviar);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.cbCanalInicial);
            this.Controls.Add(this.lbCanalInicial);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAsignacionAutomaticaCanalesSalida";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ajuste automático de canales de salida";
            this.Load += new System.EventHandler(this.FormAsignacionAutomaticaCanalesSalida_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbCanalInicial;
        private System.Windows.Forms.ComboBox cbCanalInicial;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcEquipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcCanal;
        private System.Windows.Forms.Button btEnviar;
        private System.Windows.Forms.Button btCerrar;
        private System.Windows.Forms.TextBox tbInfo;
    }
}
