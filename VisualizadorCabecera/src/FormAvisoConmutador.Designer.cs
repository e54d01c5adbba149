namespace VisualizadorCabecera
{
    partial class FormAvisoConmutador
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
            this.btAceptar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbMensaje
            // 
            this.lbMensaje.Location = new System.Drawing.Point(12, 12);
            this.lbMensaje.Name = "lbMensaje";
            this.lbMensaje.Size = new System.Drawing.Size(300, 80);
            this.lbMensaje.TabIndex = 0;
            this.lbMensaje.Text = "Cambiar conmutador a la posición USB ó Ethernet en el equipo.";
            this.lbMensaje.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btAceptar
            // 
            this.btAceptar.Location = new System.Drawing.Point(237, 104);
            this.btAceptar.Name = "btAceptar";
            this.btAceptar.Size = new System.Drawing.Size(75, 36);
            this.btAceptar.TabIndex = 100;
            this.btAceptar.UseVisualStyleBackColor = true;
            this.btAceptar.Click += new System.EventHandler(this.btAceptar_Click);
            // 
            // FormAvisoConmutador
            // 
            this.AcceptButton = this.btAceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 152);
            this.Controls.Add(this.btAceptar);
            this.Controls.Add(this.lbMensaje);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAvisoConmutador";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Atención";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lbMensaje;
        private System.Windows.Forms.Button btAceptar;
    }
}
