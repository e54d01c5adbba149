/*
 * Provides a WinForms control with a service picker plus text boxes, an audio combo and a checkbox
 * for a service's PIDs, program number and conditional access. Data enters through Service or
 * InitializeValues, which load the option list into the service combo first and only then pick an
 * entry. Outside the layout code, only the service combo and the control's Enabled flag are
 * touched.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace CabeceraUserControls
{
	public class ucService : UserControl, IInitializeLanguage
	{
		#region Atributos
		public bool READ_SERVICES = new bool();
			
		private CabeceraClases.Secciones.SERVICES service;
		private List<string> comboOptions;
		private string serviceSelected;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btLeerServicios;
		private System.Windows.Forms.Label lbSrvSeleccionado;
		private System.Windows.Forms.ComboBox cmbServiceSelected;
		private System.Windows.Forms.Label lbPIDVideo;
		private System.Windows.Forms.TextBox tbPIDVideo;
		private System.Windows.Forms.Label lbPIDAudio;
		private System.Windows.Forms.TextBox tbPIDPCR;
		private System.Windows.Forms.Label lbPIDPCR;
		private System.Windows.Forms.TextBox tbPIDTeletexto;
		private System.Windows.Forms.Label lbPIDTeletexto;
		private System.Windows.Forms.ComboBox cmbPIDAudio;
		private System.Windows.Forms.TextBox tbProgramNumber;
		private System.Windows.Forms.Label lbProgramNumber;
		private System.Windows.Forms.CheckBox chb_AccesoCondicional;
		#endregion

		#region Propiedades
		/// <summary>
		/// The setter reloads the options but, unlike InitializeValues, leaves ServiceSelected and
		/// the combo's selection as they were after clearing.
		/// </summary>
		public CabeceraClases.Secciones.SERVICES Service 
		{ 
			get { return service; } 
			set 
			{ 
				service = value;
				
				// Value must not be null, since its options are read right away.
				Service_Selected_Opciones = service.SERVICE_SELECTED_OPCIONES;
			} 
		}
		public List<string> Service_Selected_Opciones 
		{ 
			get { return comboOptions; } 
			set 
			{
				// Copies into a fresh list, so later changes to the caller's list don't reach the
				// combo; null gives an empty list and an emptied combo.
				comboOptions = new List<string>();
				
				//assigning
				if(value != null)
					value.ForEach(comboOptions.Add);

				// Clearing the items also drops the combo's current selection, while the
				// serviceSelected field keeps its old value.
				this.cmbServiceSelected.Items.Clear();
				for (int i=0; i<comboOptions.Count; i++)
					this.cmbServiceSelected.Items.Add(comboOptions[i]);
			} 
		}
		public string ServiceSelected 
		{ 
			get { return serviceSelected; } 
			set 
			{ 
				serviceSelected = value;
				// The combo shows the value only when it matches one of its items; the field
				// stores it either way.
				this.cmbServiceSelected.SelectedItem = serviceSelected;
			} 
		}
		
		/// <summary>
		/// Must be set before InitializeValues runs, because it is read only there.
		/// </summary>
		public bool WorkingWithoutConnection { get; set; }
		
		public string SERVICE_SELECTED = string.Empty;
		public List<string> SERVICE_SELECTED_OPCIONES = null;
		
		#endregion
		
		
		#region Metodos y funciones
		public ucService()
		{
			InitializeComponent();

			InitializeLanguage();
		}
		
		public void InitializeLanguage()
		{
			
		}
		
		public void InitializeValues(CabeceraClases.Secciones.SERVICES services)
		{
			// Null leaves the current options and selection untouched.
			if (services == null)
				return;
			
			// Datos Servicio
			this.Service_Selected_Opciones = services.SERVICE_SELECTED_OPCIONES;
			// Runs after the options are loaded, so the combo already holds its items when the
			// selection text is written.
			this.ServiceSelected = services.SERVICE_SELECTED;

			// Disables only; nothing here enables the control again.
			if (WorkingWithoutConnection)
				this.Enabled = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and places every child control while layout is suspended, so positions are
		/// applied in one pass when layout resumes.
		/// </summary>
		private void InitializeComponent()
		{
			this.btLeerServicios = new System.Windows.Forms.Button();
			this.lbSrvSeleccionado = new System.Windows.Forms.Label();
			this.cmbServiceSelected = new System.Windows.Forms.ComboBox();
			this.lbPIDVideo = new System.Windows.Forms.Label();
			this.tbPIDVideo = new System.Windows.Forms.TextBox();
			this.lbPIDAudio = new System.Windows.Forms.Label();
			this.tbPIDPCR = new System.Windows.Forms.TextBox();
			this.lbPIDPCR = new System.Windows.Forms.Label();
			this.tbPIDTeletexto = new System.Windows.Forms.TextBox();
			this.lbPIDTeletexto = new System.Windows.Forms.Label();
			this.cmbPIDAudio = new System.Windows.Forms.ComboBox();
			this.tbProgramNumber = new System.Windows.Forms.TextBox();
			this.lbProgramNumber = new System.Windows.Forms.Label();
			this.chb_AccesoCondicional = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// btLeerServicios
			// 
			this.btLeerServicios.Location = new System.Drawing.Point(19, 40);
			this.btLeerServicios.Name = "btLeerServicios";
			this.btLeerServicios.Size = new System.Drawing.Size(112, 23);
			this.btLeerServicios.TabIndex = 0;
			this.btLeerServicios.Text = "Leer Servicios";
			this.btLeerServicios.UseVisualStyleBackColor = true;
			// 
			// lbSrvSeleccionado
			// 
			this.lbSrvSeleccionado.AutoSize = true;
			this.lbSrvSeleccionado.Location = new System.Drawing.Point(152, 45);
			this.lbSrvSeleccionado.Name = "lbSrvSeleccionado";
			this.lbSrvSeleccionado.Size = new System.Drawing.Size(114, 13);
			this.lbSrvSeleccionado.TabIndex = 1;
			this.lbSrvSeleccionado.Text = "Servicio seleccionado:";
			// 
			// cmbServiceSelected
			// 
			this.cmbServiceSelected.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbServiceSelected.FormattingEnabled = true;
			this.cmbServiceSelected.Location = new System.Drawing.Point(285, 45);
			this.cmbServiceSelected.Name = "cmbServiceSelected";
			this.cmbServiceSelected.Size = new System.Drawing.Size(121, 21);
			this.cmbServiceSelected.TabIndex = 2;
			// 
			// lbPIDVideo
			// 
			this.lbPIDVideo.AutoSize = true;
			this.lbPIDVideo.Location = new System.Drawing.Point(19, 90);
			this.lbPIDVideo.Name = "lbPIDVideo";
			this.lbPIDVideo.Size = new System.Drawing.Size(58, 13);
			this.lbPIDVideo.TabIndex = 3;
			this.lbPIDVideo.Text = "PID Video:";
			// 
			// tbPIDVideo
			// 
			this.tbPIDVideo.Location = new System.Drawing.Point(98, 90);
			this.tbPIDVideo.Name = "tbPIDVideo";
			this.tbPIDVideo.Size = new System.Drawing.Size(72, 20);
			this.tbPIDVideo.TabIndex = 4;
			// 
			// lbPIDAudio
			// 
			this.lbPIDAudio.AutoSize = true;
			this.lbPIDAudio.Location = new System.Drawing.Point(19, 119);
			this.lbPIDAudio.Name = "lbPIDAudio";
			this.lbPIDAudio.Size = new System.Drawing.Size(58, 13);
			this.lbPIDAudio.TabIndex = 5;
			this.lbPIDAudio.Text = "PID Audio:";
			// 
			// tbPIDPCR
			// 
			this.tbPIDPCR.Location = new System.Drawing.Point(98, 149);
			this.tbPIDPCR.Name = "tbPIDPCR";
			this.tbPIDPCR.Size = new System.Drawing.Size(72, 20);
			this.tbPIDPCR.TabIndex = 8;
			// 
			// lbPIDPCR
			// 
			this.lbPIDPCR.AutoSize = true;
			this.lbPIDPCR.Location = new System.Drawing.Point(19, 152);
			this.lbPIDPCR.Name = "lbPIDPCR";
			this.lbPIDPCR.Size = new System.Drawing.Size(53, 13);
			this.lbPIDPCR.TabIndex = 7;
			this.lbPIDPCR.Text = "PID PCR:";
			// 
			// tbPIDTeletexto
			// 
			this.tbPIDTeletexto.Location = new System.Drawing.Point(98, 179);
			this.tbPIDTeletexto.Name = "tbPIDTeletexto";
			this.tbPIDTeletexto.Size = new System.Drawing.Size(72, 20);
			this.tbPIDTeletexto.TabIndex = 10;
			// 
			// lbPIDTeletexto
			// 
			this.lbPIDTeletexto.AutoSize = true;
			this.lbPIDTeletexto.Location = new System.Drawing.Point(19, 179);
			this.lbPIDTeletexto.Name = "lbPIDTeletexto";
			this.lbPIDTeletexto.Size = new System.Drawing.Size(75, 13);
			this.lbPIDTeletexto.TabIndex = 9;
			this.lbPIDTeletexto.Text = "PID Teletexto:";
			// 
			// cmbPIDAudio
			// 
			this.cmbPIDAudio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPIDAudio.FormattingEnabled = true;
			this.cmbPIDAudio.Location = new System.Drawing.Point(98, 119);
			this.cmbPIDAudio.Name = "cmbPIDAudio";
			this.cmbPIDAudio.Size = new System.Drawing.Size(72, 21);
			this.cmbPIDAudio.TabIndex = 11;
			// 
			// tbProgramNumber
			// 
			this.tbProgramNumber.Location = new System.Drawing.Point(308, 90);
			this.tbProgramNumber.Name = "tbProgramNumber";
			this.tbProgramNumber.Size = new System.Drawing.Size(72, 20);
			this.tbProgramNumber.TabIndex = 13;
			// 
			// lbProgramNumber
			// 
			this.lbProgramNumber.AutoSize = true;
			this.lbProgramNumber.Location = new System.Drawing.Point(213, 97);
			this.lbProgramNumber.Name = "lbProgramNumber";
			this.lbProgramNumber.Size = new System.Drawing.Size(89, 13);
			this.lbProgramNumber.TabIndex = 12;
			this.lbProgramNumber.Text = "Program Number:";
			// 
			// chb_AccesoCondicional
			// 
			this.chb_AccesoCondicional.AutoSize = true;
			this.chb_AccesoCondicional.Location = new System.Drawing.Point(216, 139);
			this.chb_AccesoCondicional.Name = "chb_AccesoCondicional";
			this.chb_AccesoCondicional.Size = new System.Drawing.Size(120, 17);
			this.chb_AccesoCondicional.TabIndex = 14;
			this.chb_AccesoCondicional.Text = "Acceso Condicional";
			this.chb_AccesoCondicional.UseVisualStyleBackColor = true;
			// 
			// ucService
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.chb_AccesoCondicional);
			this.Controls.Add(this.tbProgramNumber);
			this.Controls.Add(this.lbProgramNumber);
			this.Controls.Add(this.cmbPIDAudio);
			this.Controls.Add(this.tbPIDTeletexto);
			this.Controls.Add(this.lbPIDTeletexto);
			this.Controls.Add(this.tbPIDPCR);
			this.Controls.Add(this.lbPIDPCR);
			this.Controls.Add(this.lbPIDAudio);
			this.Controls.Add(this.tbPIDVideo);
			this.Controls.Add(this.lbPIDVideo);
			this.Controls.Add(this.cmbServiceSelected);
			this.Controls.Add(this.lbSrvSeleccionado);
			this.Controls.Add(this.btLeerServicios);
			this.Name = "ucService";
			this.Size = new System.Drawing.Size(414, 259);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
