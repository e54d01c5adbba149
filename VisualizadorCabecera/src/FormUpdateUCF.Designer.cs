namespace VisualizadorCabecera
{
    partial class FormUpdateUCF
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
            this.lbInfo = new System.Windows.Forms.Label();
            this.lbContador = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.pbGalvaro = new System.Windows.Forms.PictureBox();
            this.pbPC = new System.Windows.Forms.PictureBox();
            this.btCancelar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbGalvaro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPC)).BeginInit();
            this.SuspendLayout();
            // 
            // lbInfo
            // 
            this.lbInfo.Location = new System.Drawing.Point(12, 9);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(260, 34);
            this.lbInfo.TabIndex = 0;
            this.lbInfo.Text = "Enviando datos.";
            this.lbInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 74);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(260, 23);
            this.progressBar1.TabIndex = 2;
            // 
            // pbGalvaro
            // 
            this.pbGalvaro.Location = new System.Drawing.Point(212, 111);
            this.pbGalvaro.Name = "pbGalvaro";
            this.pbGalvaro.Size = new System.Drawing.Size(60, 60);
            this.pbGalvaro.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbGalvaro.TabIndex = 4;
            this.pbGalvaro.TabStop = false;
            // 
            // pbPC
            // 
            this.pbPC.Location = new System.Drawing.Point(12, 111);
            this.pbPC.Name = "pbPC";
            this.pbPC.Size = new System.Drawing.Size(60, 60);
            this.pbPC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPC.TabIndex = 3;
            this.pbPC.TabStop = false;
            // 
            // btCancelar
            // 
            this.btCancelar.Location = new System.Drawing.Point(104, 123);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new System.Drawing.Size(75, 36);
            this.btCancelar.TabIndex = 100;
            this.btCancelar.UseVisualStyleBackColor = true;
            this.btCancelar.Click += new System.EventHandler(this.btCancelar_Click);
            // 
            // FormUpdateUCF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 183);
            this.ControlBox = false;
            this.Controls.Add(this.btCancelar);
            this.Controls.Add(this.pbPC);
            this.Controls.Add(this.pbGalvaro);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lbContador);
            this.Controls.Add(this.lbInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUpdateUCF";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Update UCF";
            ((System.ComponentModel.ISupportInitialize)(this.pbGalvaro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPC)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lbInfo;
        private System.Windows.Forms.Label lbContador;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.PictureBox pbGalvaro;
        private System.Windows.Forms.PictureBox pbPC;
        private System.Windows.Forms.Button btCancelar;
    }
}
