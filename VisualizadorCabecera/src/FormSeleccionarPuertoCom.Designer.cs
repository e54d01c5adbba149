namespace VisualizadorCabecera
{
    partial class FormSeleccionarPuertoCom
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSeleccionarPuertoCom));
            this.cmbComPorts = new System.Windows.Forms.ComboBox();
            this.lbMensaje = new System.Windows.Forms.Label();
            this.btCerrar = new System.Windows.Forms.Button();
            this.btAceptar = new System.Windows.Forms.Button();
            this.linkDeviceManager = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // cmbComPorts
            // 
            this.cmbComPorts.FormattingEnabled = true;
            this.cmbComPorts.Location = new System.Drawing.Point(33, 60);
            this.cmbComPorts.Name = "cmbComPorts";
            this.cmbComPorts.Size = new System.Drawing.Size(121, 21);
            this.cmbComPorts.TabIndex = 1;
            this.cmbComPorts.SelectedIndexChanged += new System.EventHandler(this.cmbComPorts_SelectedIndexChanged);
            // 
            // lbMensaje
            // 
            this.lbMensaje.AutoSize = true;
            this.lbMensaje.Location = new System.Drawing.Point(30, 30);
            this.lbMensaje.Name = "lbMensaje";
            this.lbMensaje.Size = new System.Drawing.Size(134, 13);
            this.lbMensaje.TabIndex = 2;
            this.lbMensaje.Text = "Selecciona el puerto COM:";
            // 
            // btCerrar
            // 
            this.btCerrar.Image = ((System.Drawing.Image)(resources.GetObject("btCerrar.Image")));
            this.btCerrar.Location = new System.Drawing.Point(116, 123);
            this.btCerrar.Name = "btCerrar";
            this.btCerrar.Size = new System.Drawing.Size(75, 36);
            this.btCerrar.TabIndex = 101;
            this.btCerrar.UseVisualStyleBackColor = true;
            this.btCerrar.Visible = false;
            this.btCerrar.Click += new System.EventHandler(this.btCerrar_Click);
            // 
            // btAceptar
            // 
            this.btAceptar.Enabled = false;
            this.btAceptar.Image = global::VisualizadorCabecera.Properties.Resources.OK;
            this.btAceptar.Location = new System.Drawing.Point(197, 123);
            this.btAceptar.Name = "btAceptar";
            this.btAceptar.Size = new System.Drawing.Size(75, 36);
            this.btAceptar.TabIndex = 100;
            this.btAceptar.UseVisualStyleBackColor = true;
            this.btAceptar.Click += new System.EventHandler(this.btAceptar_Click);
            // 
            // linkDeviceManager
            // 
            this.linkDeviceManager.AutoSize = true;
            this.linkDeviceManager.Location = new System.Drawing.Point(30, 90);
            this.linkDeviceManager.Name = "linkDeviceManager";
            this.linkDeviceManager.Size = new System.Drawing.Size(166, 13);
            this.linkDeviceManager.TabIndex = 102;
            this.linkDeviceManager.TabStop = true;
            this.linkDeviceManager.Text = "Abrir Administrador de dispositivos";
            this.linkDeviceManager.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDeviceManager_LinkClicked);
            // 
            // FormSeleccionarPuertoCom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 171);
            this.Controls.Add(this.linkDeviceManager);
            this.Controls.Add(this.btCerrar);
            this.Controls.Add(this.btAceptar);
            this.Controls.Add(this.lbMensaje);
            this.Controls.Add(this.cmbComPorts);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSeleccionarPuertoCom";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Com Ports";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSeleccionarPuertoCom_FormClosing);
            this.Load += new System.EventHandler(this.FormSeleccionarPuertoCom_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cmbComPorts;
        private System.Windows.Forms.Label lbMensaje;
        private System.Windows.Forms.Button btCerrar;
        private System.Windows.Forms.Button btAceptar;
        private System.Windows.Forms.LinkLabel linkDeviceManager;
    }
}
