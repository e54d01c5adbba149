namespace VisualizadorCabecera
{
    partial class FormMonitorización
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMonitorización));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.dgcEquipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcEstado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcTemperatura = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcNivelSalida = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcFuente1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcFuente2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btRefrescar = new System.Windows.Forms.Button();
            this.btCerrar = new System.Windows.Forms.Button();
            this.cbRefrescoContinuo = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgcEquipo,
            this.dgcNum,
            this.dgcEstado,
            this.dgcTemperatura,
            this.dgcNivelSalida,
            this.dgcFuente1,
            this.dgcFuente2});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(560, 300);
            this.dataGridView1.TabIndex = 0;
            // 
            // dgcEquipo
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgcEquipo.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgcEquipo.HeaderText = "Equipo";
            this.dgcEquipo.Name = "dgcEquipo";
            this.dgcEquipo.ReadOnly = true;
            this.dgcEquipo.Width = 130;
            // 
            // dgcNum
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgcNum.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgcNum.HeaderText = "Núm";
            this.dgcNum.Name = "dgcNum";
            this.dgcNum.ReadOnly = true;
            this.dgcNum.Width = 40;
            // 
            // dgcEstado
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgcEstado.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgcEstado.HeaderText = "Estado";
            this.dgcEstado.Name = "dgcEstado";
            this.dgcEstado.ReadOnly = true;
            this.dgcEstado.Width = 50;
            // 
            // dgcTemperatura
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgcTemperatura.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgcTemperatura.HeaderText = "Temperatura";
            this.dgcTemperatura.Name = "dgcTemperatura";
            this.dgcTemperatura.ReadOnly = true;
            this.dgcTemperatura.Width = 80;
            // 
            // dgcNivelSalida
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgcNivelSalida.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgcNivelSalida.HeaderText = "Nivel salida";
            this.dgcNivelSalida.Name = "dgcNivelSalida";
            this.dgcNivelSalida.ReadOnly = true;
            this.dgcNivelSalida.Width = 85;
            // 
            // dgcFuente1
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgcFuente1.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgcFuente1.HeaderText = "Fuente 1";
            this.dgcFuente1.Name = "dgcFuente1";
            this.dgcFuente1.ReadOnly = true;
            this.dgcFuente1.Width = 75;
            // 
            // dgcFuente2
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgcFuente2.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgcFuente2.HeaderText = "Fuente 2";
            this.dgcFuente2.Name = "dgcFuente2";
            this.dgcFuente2.ReadOnly = true;
            this.dgcFuente2.Width = 75;
            // 
            // btRefrescar
            // 
            this.btRefrescar.Location = new System.Drawing.Point(12, 327);
            this.btRefrescar.Name = "btRefrescar";
            this.btRefrescar.Size = new System.Drawing.Size(92, 23);
            this.btRefrescar.TabIndex = 1;
            this.btRefrescar.Text = "Refrescar";
            this.btRefrescar.UseVisualStyleBackColor = true;
            this.btRefrescar.Click += new System.EventHandler(this.btRefrescar_Click);
            // 
            // btCerrar
            // 
            this.btCerrar.Location = new System.Drawing.Point(497, 327);
            this.btCerrar.Name = "btCerrar";
            this.btCerrar.Size = new System.Drawing.Size(75, 23);
            this.btCerrar.TabIndex = 3;
            this.btCerrar.Text = "Cerrar";
            this.btCerrar.UseVisualStyleBackColor = true;
            this.btCerrar.Click += new System.EventHandler(this.btCerrar_Click);
            // 
            // cbRefrescoContinuo
            // 
            this.cbRefrescoContinuo.AutoSize = true;
            this.cbRefrescoContinuo.Location = new System.Drawing.Point(121, 331);
            this.cbRefrescoContinuo.Name = "cbRefrescoContinuo";
            this.cbRefrescoContinuo.Size = new System.Drawing.Size(113, 17);
            this.cbRefrescoContinuo.TabIndex = 2;
            this.cbRefrescoContinuo.Text = "Refresco continuo";
            this.cbRefrescoContinuo.UseVisualStyleBackColor = true;
            this.cbRefrescoContinuo.CheckedChanged += new System.EventHandler(this.cbRefrescoContinuo_CheckedChanged);
            // 
            // FormMonitorización
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 362);
            this.Controls.Add(this.cbRefrescoContinuo);
            this.Controls.Add(this.btCerrar);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btRefrescar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMonitorización";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormMonitorización";
            this.Load += new System.EventHandler(this.FormMonitorización_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMonitorización_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btRefrescar;
        private System.Windows.Forms.Button btCerrar;
        private System.Windows.Forms.CheckBox cbRefrescoContinuo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcEquipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcEstado;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcTemperatura;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcNivelSalida;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcFuente1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcFuente2;
    }
}
