namespace VisualizadorCabecera
{
    partial class FormInicio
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
            this.lbBienvenido = new System.Windows.Forms.Label();
            this.lbVersion = new System.Windows.Forms.Label();
            this.pbThrobber = new System.Windows.Forms.PictureBox();
            this.timerCierre = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pbThrobber)).BeginInit();
            this.SuspendLayout();
            // 
            // lbBienvenido
            // 
            this.lbBienvenido.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lbBienvenido.Location = new System.Drawing.Point(12, 40);
            this.lbBienvenido.Name = "lbBienvenido";
            this.lbBienvenido.Size = new System.Drawing.Size(376, 50);
            this.lbBienvenido.TabIndex = 0;
            this.lbBienvenido.Text = "Bienvenido";
            this.lbBienvenido.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbVersion
            // 
            this.lbVersion.Location = new System.Drawing.Point(12, 100);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new System.Drawing.Size(376, 13);
            this.lbVersion.TabIndex = 1;
            this.lbVersion.Text = "Versión";
            this.lbVersion.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pbThrobber
            // 
            this.pbThrobber.Location = new System.Drawing.Point(136, 140);
            this.pbThrobber.Name = "pbThrobber";
            this.pbThrobber.Size = new System.Drawing.Size(128, 15);
            this.pbThrobber.TabIndex = 2;
            this.pbThrobber.TabStop = false;
            // 
            // timerCierre
            // 
            this.timerCierre.Interval = 2000;
            this.timerCierre.Tick += new System.EventHandler(this.timerCierre_Tick);
            // 
            // FormInicio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 190);
            this.ControlBox = false;
            this.Controls.Add(this.pbThrobber);
            this.Controls.Add(this.lbVersion);
            this.Controls.Add(this.lbBienvenido);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInicio";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormInicio";
            this.Load += new System.EventHandler(this.FormInicio_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbThrobber)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lbBienvenido;
        private System.Windows.Forms.Label lbVersion;
        private System.Windows.Forms.PictureBox pbThrobber;
        private System.Windows.Forms.Timer timerCierre;
    }
}
