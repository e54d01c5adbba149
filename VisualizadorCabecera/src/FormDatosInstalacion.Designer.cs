namespace VisualizadorCabecera
{
    partial class FormDatosInstalacion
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabDatos = new System.Windows.Forms.TabPage();
            this.lbNombreInstalacion = new System.Windows.Forms.Label();
            this.txtNombreInstalacion = new System.Windows.Forms.TextBox();
            this.lbFechaInstalacion = new System.Windows.Forms.Label();
            this.txtFechaInstalacion = new System.Windows.Forms.TextBox();
            this.cbChannelCheck = new System.Windows.Forms.CheckBox();
            this.lbChannelList = new System.Windows.Forms.Label();
            this.cbChannelList = new System.Windows.Forms.ComboBox();
            this.tabHoraFecha = new System.Windows.Forms.TabPage();
            this.lbHora = new System.Windows.Forms.Label();
            this.txtHora = new System.Windows.Forms.TextBox();
            this.lbFecha = new System.Windows.Forms.Label();
            this.txtFecha = new System.Windows.Forms.TextBox();
            this.tabStandard = new System.Windows.Forms.TabPage();
            this.cbStandardCheck = new System.Windows.Forms.CheckBox();
            this.lbStandard = new System.Windows.Forms.Label();
            this.cbStandard = new System.Windows.Forms.ComboBox();
            this.btEnviar = new System.Windows.Forms.Button();
            this.btCerrar = new System.Windows.Forms.Button();
            this.tbInfo = new System.Windows.Forms.TextBox();
            this.tabControl1.SuspendLayout();
            this.tabDatos.SuspendLayout();
            this.tabHoraFecha.SuspendLayout();
            this.tabStandard.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabDatos);
            this.tabControl1.Controls.Add(this.tabHoraFecha);
            this.tabControl1.Controls.Add(this.tabStandard);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(360, 170);
            this.tabControl1.TabIndex = 0;
            // 
            // tabDatos
            // 
            this.tabDatos.Controls.Add(this.lbNombreInstalacion);
            this.tabDatos.Controls.Add(this.txtNombreInstalacion);
            this.tabDatos.Controls.Add(this.lbFechaInstalacion);
            this.tabDatos.Controls.Add(this.txtFechaInstalacion);
            this.tabDatos.Controls.Add(this.cbChannelCheck);
            this.tabDatos.Controls.Add(this.lbChannelList);
            this.tabDatos.Controls.Add(this.cbChannelList);
            this.tabDatos.Location = new System.Drawing.Point(4, 22);
            this.tabDatos.Name = "tabDatos";
            this.tabDatos.Padding = new System.Windows.Forms.Padding(3);
            this.tabDatos.Size = new System.Drawing.Size(352, 144);
            this.tabDatos.TabIndex = 0;
            this.tabDatos.Text = "Datos";
            this.tabDatos.UseVisualStyleBackColor = true;
            // 
            // lbNombreInstalacion
            // 
            this.lbNombreInstalacion.Location = new System.Drawing.Point(6, 15);
            this.lbNombreInstalacion.Name = "lbNombreInstalacion";
            this.lbNombreInstalacion.Size = new System.Drawing.Size(130, 13);
            this.lbNombreInstalacion.TabIndex = 0;
            this.lbNombreInstalacion.Text = "Installation Name:";
            // 
            // txtNombreInstalacion
            // 
            this.txtNombreInstalacion.Location = new System.Drawing.Point(142, 12);
            this.txtNombreInstalacion.MaxLength = 32;
            this.txtNombreInstalacion.Name = "txtNombreInstalacion";
            this.txtNombreInstalacion.Size = new System.Drawing.Size(200, 20);
            this.txtNombreInstalacion.TabIndex = 1;
            // 
            // lbFechaInstalacion
            // 
            this.lbFechaInstalacion.Location = new System.Drawing.Point(6, 45);
            this.lbFechaInstalacion.Name = "lbFechaInstalacion";
            this.lbFechaInstalacion.Size = new System.Drawing.Size(130, 13);
            this.lbFechaInstalacion.TabIndex = 2;
            this.lbFechaInstalacion.Text = "Installation Date:";
            // 
            // txtFechaInstalacion
            // 
            this.txtFechaInstalacion.Location = new System.Drawing.Point(142, 42);
            this.txtFechaInstalacion.MaxLength = 32;
            this.txtFechaInstalacion.Name = "txtFechaInstalacion";
            this.txtFechaInstalacion.Size = new System.Drawing.Size(200, 20);
            this.txtFechaInstalacion.TabIndex = 3;
            // 
            // cbChannelCheck
            // 
            this.cbChannelCheck.Location = new System.Drawing.Point(9, 72);
            this.cbChannelCheck.Name = "cbChannelCheck";
            this.cbChannelCheck.Size = new System.Drawing.Size(333, 20);
            this.cbChannelCheck.TabIndex = 4;
            this.cbChannelCheck.Text = "Channel check";
            this.cbChannelCheck.UseVisualStyleBackColor = true;
            // 
            // lbChannelList
            // 
            this.lbChannelList.Location = new System.Drawing.Point(6, 105);
            this.lbChannelList.Name = "lbChannelList";
            this.lbChannelList.Size = new System.Drawing.Size(130, 13);
            this.lbChannelList.TabIndex = 5;
            this.lbChannelList.Text = "Tabla canales";
            // 
            // cbChannelList
            // 
            this.cbChannelList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbChannelList.Location = new System.Drawing.Point(142, 102);
            this.cbChannelList.Name = "cbChannelList";
            this.cbChannelList.Size = new System.Drawing.Size(200, 21);
            this.cbChannelList.TabIndex = 6;
            // 
            // tabHoraFecha
            // 
            this.tabHoraFecha.Controls.Add(this.lbHora);
            this.tabHoraFecha.Controls.Add(this.txtHora);
            this.tabHoraFecha.Controls.Add(this.lbFecha);
            this.tabHoraFecha.Controls.Add(this.txtFecha);
            this.tabHoraFecha.Location = new System.Drawing.Point(4, 22);
            this.tabHoraFecha.Name = "tabHoraFecha";
            this.tabHoraFecha.Padding = new System.Windows.Forms.Padding(3);
            this.tabHoraFecha.Size = new System.Drawing.Size(352, 144);
            this.tabHoraFecha.TabIndex = 1;
            this.tabHoraFecha.Text = "Hora y Fecha";
            this.tabHoraFecha.UseVisualStyleBackColor = true;
            // 
            // lbHora
            // 
            this.lbHora.Location = new System.Drawing.Point(6, 15);
            this.lbHora.Name = "lbHora";
            this.lbHora.Size = new System.Drawing.Size(130, 13);
            this.lbHora.TabIndex = 0;
            this.lbHora.Text = "Time:";
            // 
            // txtHora
            // 
            this.txtHora.Location = new System.Drawing.Point(142, 12);
            this.txtHora.MaxLength = 8;
            this.txtHora.Name = "txtHora";
            this.txtHora.Size = new System.Drawing.Size(100, 20);
            this.txtHora.TabIndex = 1;
            // 
            // lbFecha
            // 
            this.lbFecha.Location = new System.Drawing.Point(6, 45);
            this.lbFecha.Name = "lbFecha";
            this.lbFecha.Size = new System.Drawing.Size(130, 13);
            this.lbFecha.TabIndex = 2;
            this.lbFecha.Text = "Date:";
            // 
            // txtFecha
            // 
            this.txtFecha.Location = new System.Drawing.Point(142, 42);
            this.txtFecha.MaxLength = 10;
            this.txtFecha.Name = "txtFecha";
            this.txtFecha.Size = new System.Drawing.Size(100, 20);
            this.txtFecha.TabIndex = 3;
            // 
            // tabStandard
            // 
            this.tabStandard.Controls.Add(this.cbStandardCheck);
            this.tabStandard.Controls.Add(this.lbStandard);
            this.tabStandard.Controls.Add(this.cbStandard);
            this.tabStandard.Location = new System.Drawing.Point(4, 22);
            this.tabStandard.Name = "tabStandard";
            this.tabStandard.Padding = new System.Windows.Forms.Padding(3);
            this.tabStandard.Size = new System.Drawing.Size(352, 144);
            this.tabStandard.TabIndex = 2;
            this.tabStandard.Text = "Standard analógico";
            this.tabStandard.UseVisualStyleBackColor = true;
            // 
            // cbStandardCheck
            // 
            this.cbStandardCheck.Location = new System.Drawing.Point(9, 12);
            this.cbStandardCheck.Name = "cbStandardCheck";
            this.cbStandardCheck.Size = new System.Drawing.Size(333, 20);
            this.cbStandardCheck.TabIndex = 0;
            this.cbStandardCheck.Text = "Standard analógico";
            this.cbStandardCheck.UseVisualStyleBackColor = true;
            // 
            // lbStandard
            // 
            this.lbStandard.Location = new System.Drawing.Point(6, 45);
            this.lbStandard.Name = "lbStandard";
            this.lbStandard.Size = new System.Drawing.Size(130, 13);
            this.lbStandard.TabIndex = 1;
            this.lbStandard.Text = "Tabla standard";
            // 
            // cbStandard
            // 
            this.cbStandard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStandard.Location = new System.Drawing.Point(142, 42);
            this.cbStandard.Name = "cbStandard";
            this.cbStandard.Size = new System.Drawing.Size(200, 21);
            this.cbStandard.TabIndex = 2;
            // 
            // btEnviar
            // 
            this.btEnviar.Location = new System.Drawing.Point(216, 188);
            this.btEnviar.Name = "btEnviar";
            this.btEnviar.Size = new System.Drawing.Size(75, 30);
            this.btEnviar.TabIndex = 1;
            this.btEnviar.Text = "Enviar";
            this.btEnviar.UseVisualStyleBackColor = true;
            this.btEnviar.Click += new System.EventHandler(this.btEnviar_Click);
            // 
            // btCerrar
            // 
            this.btCerrar.Location = new System.Drawing.Point(297, 188);
            this.btCerrar.Name = "btCerrar";
            this.btCerrar.Size = new System.Drawing.Size(75, 30);
            this.btCerrar.TabIndex = 2;
            this.btCerrar.Text = "Cerrar";
            this.btCerrar.UseVisualStyleBackColor = true;
            this.btCerrar.Click += new System.EventHandler(this.btCerrar_Click);
            // 
            // tbInfo
            // 
            this.tbInfo.Location = new System.Drawing.Point(12, 226);
            this.tbInfo.Multiline = true;
            this.tbInfo.Name = "tbInfo";
            this.tbInfo.ReadOnly = true;
            this.tbInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbInfo.Size = new System.Drawing.Size(360, 80);
            this.tbInfo.TabIndex = 3;
            this.tbInfo.TabStop = false;
            // 
            // FormDatosInstalacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 318);
            this.Controls.Add(this.tbInfo);
            this.Controls.Add(this.btCerrar);
            this.Controls.Add(this.btEnviar);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDatosInstalacion";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Datos de instalación";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDatosInstalacion_FormClosed);
            this.Load += new System.EventHandler(this.FormDatosInstalacion_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabDatos.ResumeLayout(false);
            this.tabDatos.PerformLayout();
            this.tabHoraFecha.ResumeLayout(false);
            this.tabHoraFecha.PerformLayout();
            this.tabStandard.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabDatos;
        private System.Windows.Forms.Label lbNombreInstalacion;
        private System.Windows.Forms.TextBox txtNombreInstalacion;
        private System.Windows.Forms.Label lbFechaInstalacion;
        private System.Windows.Forms.TextBox txtFechaInstalacion;
        private System.Windows.Forms.CheckBox cbChannelCheck;
        private System.Windows.Forms.Label lbChannelList;
        private System.Windows.Forms.ComboBox cbChannelList;
        private System.Windows.Forms.TabPage tabHoraFecha;
        private System.Windows.Forms.Label lbHora;
        private System.Windows.Forms.TextBox txtHora;
        private System.Windows.Forms.Label lbFecha;
        private System.Windows.Forms.TextBox txtFecha;
        private System.Windows.Forms.TabPage tabStandard;
        private System.Windows.Forms.CheckBox cbStandardCheck;
        private System.Windows.Forms.Label lbStandard;
        private System.Windows.Forms.ComboBox cbStandard;
        private System.Windows.Forms.Button btEnviar;
        private System.Windows.Forms.Button btCerrar;
        private System.Windows.Forms.TextBox tbInfo;
    }
}
