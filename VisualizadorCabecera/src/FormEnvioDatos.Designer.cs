namespace VisualizadorCabecera
{
    partial class FormEnvioDatos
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
            this.lbMensaje = new System.Windows.Forms.Label();
            this.pbThrobber = new System.Windows.Forms.PictureBox();
            this.pbGalvaro = new System.Windows.Forms.PictureBox();
            this.pbPC = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbThrobber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGalvaro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPC)).BeginInit();
            this.SuspendLayout();
            // 
            // lbMensaje
            // 
            this.lbMensaje.Location = new System.Drawing.Point(12, 9);
            this.lbMensaje.Name = "lbMensaje";
            this.lbMensaje.Size = new System.Drawing.Size(260, 40);
            this.lbMensaje.TabIndex = 0;
            this.lbMensaje.Text = "Enviando datos.";
            this.lbMensaje.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbThrobber
            // 
            this.pbThrobber.Location = new System.Drawing.Point(78, 82);
            this.pbThrobber.Name = "pbThrobber";
            this.pbThrobber.Size = new System.Drawing.Size(128, 15);
            this.pbThrobber.TabIndex = 3;
            this.pbThrobber.TabStop = false;
            // 
            // pbGalvaro
            // 
            this.pbGalvaro.Location = new System.Drawing.Point(212, 60);
            this.pbGalvaro.Name = "pbGalvaro";
            this.pbGalvaro.Size = new System.Drawing.Size(60, 60);
            this.pbGalvaro.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbGalvaro.TabIndex = 2;
            this.pbGalvaro.TabStop = false;
            // 
            // pbPC
            // 
            this.pbPC.Location = new System.Drawing.Point(12, 60);
            this.pbPC.Name = "pbPC";
            this.pbPC.Size = new System.Drawing.Size(60, 60);
            this.pbPC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPC.TabIndex = 1;
            this.pbPC.TabStop = false;
            // 
            // FormEnvioDatos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 132);
            this.ControlBox = false;
            this.Controls.Add(this.pbThrobber);
            this.Controls.Add(this.pbGalvaro);
            this.Controls.Add(this.pbPC);
            this.Controls.Add(this.lbMensaje);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEnvioDatos";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormEnvioDatos";
            ((System.ComponentModel.ISupportInitialize)(this.pbThrobber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGalvaro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPC)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lbMensaje;
        private System.Windows.Forms.PictureBox pbThrobber;
        private System.Windows.Forms.PictureBox pbGalvaro;
        private System.Windows.Forms.PictureBox pbPC;
    }
}
