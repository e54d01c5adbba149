namespace VisualizadorCabecera
{
    partial class FormMemorizarRecuperarInstalacion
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
            this.tbInfo = new System.Windows.Forms.TextBox();
            this.btAceptar = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lbContador = new System.Windows.Forms.Label();
            this.lbLeyendo = new System.Windows.Forms.Label();
            this.pbThrobber = new System.Windows.Forms.PictureBox();
            this.pbGalvaro = new System.Windows.Forms.PictureBox();
            this.pbPC = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbThrobber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGalvaro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPC)).BeginInit();
            this.SuspendLayout();
            // 
            // tbInfo
            // 
            this.tbInfo.Location = new System.Drawing.Point(12, 231);
            this.tbInfo.Multiline = true;
            this.tbInfo.Name = "tbInfo";
            this.tbInfo.ReadOnly = true;
            this.tbInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbInfo.Size = new System.Drawing.Size(260, 141);
            this.tbInfo.TabIndex = 0;
            this.tbInfo.TabStop = false;
            // 
            // btAceptar
            // 
            this.btAceptar.Enabled = false;
            this.btAceptar.Location = new System.Drawing.Point(197, 182);
            this.btAceptar.Name = "btAceptar";
            this.btAceptar.Size = new System.Drawing.Size(75, 36);
            this.btAceptar.TabIndex = 1;
            this.btAceptar.UseVisualStyleBackColor = true;
            this.btAceptar.Click += new System.EventHandler(this.btAceptar_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 74);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(260, 23);
            this.progressBar1.TabIndex = 5;
            // 
            // lbContador
            // 
            this.lbContador.Location = new System.Drawing.Point(12, 58);
            this.lbContador.Name = "lbContador";
            this.lbContador.Size = new System.Drawing.Size(260, 13);
            this.lbContador.TabIndex = 4;
            this.lbContador.Text = "23 / 38";
            this.lbContador.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbLeyendo
            // 
            this.lbLeyendo.Location = new System.Drawing.Point(12, 9);
            this.lbLeyendo.Name = "lbLeyendo";
            this.lbLeyendo.Size = new System.Drawing.Size(260, 34);
            this.lbLeyendo.TabIndex = 3;
            this.lbLeyendo.Text = "Leyendo los parámetros de todos los equipos...";
            this.lbLeyendo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbThrobber
            // 
            this.pbThrobber.Location = new System.Drawing.Point(78, 133);
            this.pbThrobber.Name = "pbThrobber";
            this.pbThrobber.Size = new System.Drawing.Size(128, 15);
            this.pbThrobber.TabIndex = 8;
            this.pbThrobber.TabStop = false;
            // 
            // pbGalvaro
            // 
            this.pbGalvaro.Location = new System.Drawing.Point(212, 111);
            this.pbGalvaro.Name = "pbGalvaro";
            this.pbGalvaro.Size = new System.Drawing.Size(60, 60);
            this.pbGalvaro.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbGalvaro.TabIndex = 7;
            this.pbGalvaro.TabStop = false;
            // 
            // pbPC
            // 
            this.pbPC.Location = new System.Drawing.Point(12, 111);
            this.pbPC.Name = "pbPC";
            this.pbPC.Size = new System.Drawing.Size(60, 60);
            this.pbPC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPC.TabIndex = 6;
            this.pbPC.TabStop = false;
            // 
            // FormMemorizarRecuperarInstalacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 384);
            this.ControlBox = false;
            this.Controls.Add(this.pbThrobber);
            this.Controls.Add(this.pbGalvaro);
            this.Controls.Add(this.pbPC);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lbContador);
            this.Controls.Add(this.lbLeyendo);
            this.Controls.Add(this.btAceptar);
            this.Controls.Add(this.tbInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMemorizarRecuperarInstalacion";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormMemorizarRecuperarInstalacion";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMemorizarRecuperarInstalacion_FormClosed);
            this.Load += new System.EventHandler(this.FormMemorizarRecuperarInstalacion_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbThrobber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGalvaro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPC)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox tbInfo;
        private System.Windows.Forms.Button btAceptar;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lbContador;
        private System.Windows.Forms.Label lbLeyendo;
        private System.Windows.Forms.PictureBox pbThrobber;
        private System.Windows.Forms.PictureBox pbGalvaro;
        private System.Windows.Forms.PictureBox pbPC;
    }
}
