namespace VisualizadorCabecera
{
    partial class FormLecturaParametrosTodosLosEquipos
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
            this.lbLeyendo = new System.Windows.Forms.Label();
            this.btCerrar = new System.Windows.Forms.Button();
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
            this.lbContador.Text = "0 / 0";
            this.lbContador.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbLeyendo
            // 
            this.lbLeyendo.Location = new System.Drawing.Point(12, 9);
            this.lbLeyendo.Name = "lbLeyendo";
            this.lbLeyendo.Size = new System.Drawing.Size(260, 35);
            this.lbLeyendo.TabIndex = 0;
            this.lbLeyendo.Text = "Aguarde mientras se leen los parámetros";
            this.lbLeyendo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btCerrar
            // 
            this.btCerrar.Enabled = false;
            this.btCerrar.Location = new System.Drawing.Point(197, 109);
            this.btCerrar.Name = "btCerrar";
            this.btCerrar.Size = new System.Drawing.Size(75, 36);
            this.btCerrar.TabIndex = 3;
            this.btCerrar.Text = "Cerrar";
            this.btCerrar.UseVisualStyleBackColor = true;
            this.btCerrar.Click += new System.EventHandler(this.btCerrar_Click);
            // 
            // FormLecturaParametrosTodosLosEquipos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 157);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lbContador);
            this.Controls.Add(this.lbLeyendo);
            this.Controls.Add(this.btCerrar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLecturaParametrosTodosLosEquipos";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Leer parámetros";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormLecturaParametrosTodosLosEquipos_FormClosed);
            this.Load += new System.EventHandler(this.FormLecturaParametrosTodosLosEquipos_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lbContador;
        private System.Windows.Forms.Label lbLeyendo;
        private System.Windows.Forms.Button btCerrar;
    }
}
