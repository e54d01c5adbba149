namespace VisualizadorCabecera
{
    partial class FormAvisoFirmware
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
            this.tbMensaje = new System.Windows.Forms.TextBox();
            this.btAceptar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tbMensaje
            // 
            this.tbMensaje.BackColor = System.Drawing.SystemColors.Control;
            this.tbMensaje.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbMensaje.Location = new System.Drawing.Point(12, 12);
            this.tbMensaje.Multiline = true;
            this.tbMensaje.Name = "tbMensaje";
            this.tbMensaje.ReadOnly = true;
            this.tbMensaje.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbMensaje.Size = new System.Drawing.Size(400, 200);
            this.tbMensaje.TabIndex = 0;
            this.tbMensaje.TabStop = false;
            // 
            // btAceptar
            // 
            this.btAceptar.Location = new System.Drawing.Point(337, 224);
            this.btAceptar.Name = "btAceptar";
            this.btAceptar.Size = new System.Drawing.Size(75, 36);
            this.btAceptar.TabIndex = 100;
            this.btAceptar.UseVisualStyleBackColor = true;
            this.btAceptar.Click += new System.EventHandler(this.btAceptar_Click);
            // 
            // FormAvisoFirmware
            // 
            this.AcceptButton = this.btAceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 272);
            this.Controls.Add(this.btAceptar);
            this.Controls.Add(this.tbMensaje);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAvisoFirmware";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Atención";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox tbMensaje;
        private System.Windows.Forms.Button btAceptar;
    }
}
