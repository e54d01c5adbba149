namespace VisualizadorCabecera
{
    partial class FormProgramacionInstalacion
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
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lbContador = new System.Windows.Forms.Label();
            this.lbProgramando = new System.Windows.Forms.Label();
            this.btCerrar = new System.Windows.Forms.Button();
            this.tbInfo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 74);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(260, 23);
            this.progressBar1.TabIndex = 2;
            // 
            // lbContador
            // 
            this.lbContador.Location = new System.Drawing.Point(12, 58);
            this.lbContador.Name = "lbContador";
            this.lbContador.Size = new System.Drawing.Size(260, 13);
            this.lbContador.TabIndex = 1;
            this.lbContador.Text = "23 / 38";
            this.lbContador.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbProgramando
            // 
            this.lbProgramando.Location = new System.Drawing.Point(12, 9);
            this.lbProgramando.Name = "lbProgramando";
            this.lbProgramando.Size = new System.Drawing.Size(260, 35);
            this.lbProgramando.TabIndex = 0;
            this.lbProgramando.Text = "Programando los parámetros de todos los equipos...";
            this.lbProgramando.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btCerrar
            // 
            this.btCerrar.Enabled = false;
            this.btCerrar.Image = global::VisualizadorCabecera.Properties.Resources.OK;
            this.btCerrar.Location = new System.Drawing.Point(197, 109);
            this.btCerrar.Name = "btCerrar";
            this.btCerrar.Size = new System.Drawing.Size(75, 36);
            this.btCerrar.TabIndex = 4;
            this.btCerrar.UseVisualStyleBackColor = true;
            this.btCerrar.Click += new System.EventHandler(this.btCerrar_Click);
            // 
            // tbInfo
            // 
            this.tbInfo.Location = new System.Drawing.Point(12, 162);
            this.tbInfo.Multiline = true;
            this.tbInfo.Name = "tbInfo";
            this.tbInfo.ReadOnly = true;
            this.tbInfo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbInfo.Size = new System.Drawing.Size(260, 128);
            this.tbInfo.TabIndex = 3;
            this.tbInfo.TabStop = false;
            // 
            // FormProgramacionInstalacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 302);
            this.ControlBox = false;
            this.Controls.Add(this.tbInfo);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lbContador);
            this.Controls.Add(this.lbProgramando);
            this.Controls.Add(this.btCerrar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormProgramacionInstalacion";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Programando la instalación";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormProgramacionInstalacion_FormClosed);
            this.Load += new System.EventHandler(this.FormProgramacionInstalacion_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lbContador;
        private System.Windows.Forms.Label lbProgramando;
        private System.Windows.Forms.Button btCerrar;
        private System.Windows.Forms.TextBox tbInfo;
    }
}
