namespace VisualizadorCabecera
{
    partial class FormEsperaReseteo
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
            this.components = new System.ComponentModel.Container();
            this.lbEspera = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.pbThrobber = new System.Windows.Forms.PictureBox();
            this.timerEspera = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pbThrobber)).BeginInit();
            this.SuspendLayout();
            // 
            // lbEspera
            // 
            this.lbEspera.Location = new System.Drawing.Point(12, 9);
            this.lbEspera.Name = "lbEspera";
            this.lbEspera.Size = new System.Drawing.Size(260, 34);
            this.lbEspera.TabIndex = 0;
            this.lbEspera.Text = "Espera reinicio (Segundos): 5.";
            this.lbEspera.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 52);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(260, 23);
            this.progressBar1.TabIndex = 1;
            // 
            // pbThrobber
            // 
            this.pbThrobber.Location = new System.Drawing.Point(78, 90);
            this.pbThrobber.Name = "pbThrobber";
            this.pbThrobber.Size = new System.Drawing.Size(128, 15);
            this.pbThrobber.TabIndex = 2;
            this.pbThrobber.TabStop = false;
            // 
            // timerEspera
            // 
            this.timerEspera.Interval = 1000;
            this.timerEspera.Tick += new System.EventHandler(this.timerEspera_Tick);
            // 
            // FormEsperaReseteo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 121);
            this.ControlBox = false;
            this.Controls.Add(this.pbThrobber);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lbEspera);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEsperaReseteo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reiniciando";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormEsperaReseteo_FormClosed);
            this.Load += new System.EventHandler(this.FormEsperaReseteo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbThrobber)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lbEspera;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.PictureBox pbThrobber;
        private System.Windows.Forms.Timer timerEspera;
    }
}
