namespace CabeceraUserControls
{
	partial class ucCAM
	{
		/// <summary> 
		/// Variable del diseñador necesaria.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Limpiar los recursos que se estén usando.
		/// </summary>
		/// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Código generado por el Diseñador de componentes

		/// <summary> 
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido de este método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			this.titleLabel = new System.Windows.Forms.Label();
			this.subtitleLabel = new System.Windows.Forms.Label();
			this.menuListListBox = new System.Windows.Forms.ListBox();
			this.bottomEnquiryLabel = new System.Windows.Forms.Label();
			this.textTextBox = new System.Windows.Forms.TextBox();
			this.acceptButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.refreshButton = new System.Windows.Forms.Button();
			this.exitButton = new System.Windows.Forms.Button();
			this.camPositionLabel = new System.Windows.Forms.Label();
			this.camPositionComboBox = new System.Windows.Forms.ComboBox();
			this.camPositionTextBox = new System.Windows.Forms.TextBox();
			this.multidescrambleTextBox = new System.Windows.Forms.TextBox();
			this.multidescrambleComboBox = new System.Windows.Forms.ComboBox();
			this.multidescrambleLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// titleLabel
			// 
			this.titleLabel.AutoSize = true;
			this.titleLabel.Location = new System.Drawing.Point(30, 30);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new System.Drawing.Size(0, 13);
			this.titleLabel.TabIndex = 0;
			// 
			// subtitleLabel
			// 
			this.subtitleLabel.AutoSize = true;
			this.subtitleLabel.Location = new System.Drawing.Point(30, 45);
			this.subtitleLabel.Name = "subtitleLabel";
			this.subtitleLabel.Size = new System.Drawing.Size(0, 13);
			this.subtitleLabel.TabIndex = 1;
			// 
			// menuListListBox
			// 
			this.menuListListBox.FormattingEnabled = true;
			this.menuListListBox.HorizontalScrollbar = true;
			this.menuListListBox.Location = new System.Drawing.Point(30, 61);
			this.menuListListBox.Name = "menuListListBox";
			this.menuListListBox.Size = new System.Drawing.Size(300, 147);
			this.menuListListBox.TabIndex = 2;
			// 
			// bottomEnquiryLabel
			// 
			this.bottomEnquiryLabel.Location = new System.Drawing.Point(30, 211);
			this.bottomEnquiryLabel.Name = "bottomEnquiryLabel";
			this.bottomEnquiryLabel.Size = new System.Drawing.Size(300, 46);
			this.bottomEnquiryLabel.TabIndex = 3;
			this.bottomEnquiryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textTextBox
			// 
			this.textTextBox.Location = new System.Drawing.Point(30, 260);
			this.textTextBox.Name = "textTextBox";
			this.textTextBox.Size = new System.Drawing.Size(300, 20);
			this.textTextBox.TabIndex = 4;
			// 
			// acceptButton
			// 
			this.acceptButton.Enabled = false;
			this.acceptButton.Location = new System.Drawing.Point(30, 291);
			this.acceptButton.Name = "acceptButton";
			this.acceptButton.Size = new System.Drawing.Size(75, 23);
			this.acceptButton.TabIndex = 5;
			this.acceptButton.Text = "Aceptar";
			this.acceptButton.UseVisualStyleBackColor = true;
			this.acceptButton.Click += new System.EventHandler(this.AcceptButtonClick);
			// 
			// cancelButton
			// 
			this.cancelButton.Enabled = false;
			this.cancelButton.Location = new System.Drawing.Point(129, 291);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 6;
			this.cancelButton.Text = "Cancelar";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.CancelButtonClick);
			// 
			// refreshButton
			// 
			this.refreshButton.Location = new System.Drawing.Point(344, 61);
			this.refreshButton.Name = "refreshButton";
			this.refreshButton.Size = new System.Drawing.Size(75, 23);
			this.refreshButton.TabIndex = 7;
			this.refreshButton.Text = "Refrescar";
			this.refreshButton.UseVisualStyleBackColor = true;
			this.refreshButton.Click += new System.EventHandler(this.RefreshButtonClick);
			// 
			// exitButton
			// 
			this.exitButton.Enabled = false;
			this.exitButton.Location = new System.Drawing.Point(344, 105);
			this.exitButton.Name = "exitButton";
			this.exitButton.Size = new System.Drawing.Size(75, 23);
			this.exitButton.TabIndex = 8;
			this.exitButton.Text = "Salir";
			this.exitButton.UseVisualStyleBackColor = true;
			this.exitButton.Click += new System.EventHandler(this.ExitButtonClick);
			// 
			// camPositionLabel
			// 
			this.camPositionLabel.AutoSize = true;
			this.camPositionLabel.Location = new System.Drawing.Point(30, 325);
			this.camPositionLabel.Name = "camPositionLabel";
			this.camPositionLabel.Size = new System.Drawing.Size(70, 13);
			this.camPositionLabel.TabIndex = 9;
			this.camPositionLabel.Text = "CAM Position";
			// 
			// camPositionComboBox
			// 
			this.camPositionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.camPositionComboBox.FormattingEnabled = true;
			this.camPositionComboBox.Location = new System.Drawing.Point(129, 322);
			this.camPositionComboBox.Name = "camPositionComboBox";
			this.camPositionComboBox.Size = new System.Drawing.Size(121, 21);
			this.camPositionComboBox.TabIndex = 10;
			this.camPositionComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
			// 
			// camPositionTextBox
			// 
			this.camPositionTextBox.Location = new System.Drawing.Point(129, 322);
			this.camPositionTextBox.Name = "camPositionTextBox";
			this.camPositionTextBox.ReadOnly = true;
			this.camPositionTextBox.Size = new System.Drawing.Size(100, 20);
			this.camPositionTextBox.TabIndex = 11;
			this.camPositionTextBox.Visible = false;
			// 
			// multidescrambleTextBox
			// 
			this.multidescrambleTextBox.Location = new System.Drawing.Point(129, 352);
			this.multidescrambleTextBox.Name = "multidescrambleTextBox";
			this.multidescrambleTextBox.ReadOnly = true;
			this.multidescrambleTextBox.Size = new System.Drawing.Size(100, 20);
			this.multidescrambleTextBox.TabIndex = 14;
			this.multidescrambleTextBox.Visible = false;
			// 
			// multidescrambleComboBox
			// 
			this.multidescrambleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.multidescrambleComboBox.FormattingEnabled = true;
			this.multidescrambleComboBox.Location = new System.Drawing.Point(129, 352);
			this.multidescrambleComboBox.Name = "multidescrambleComboBox";
			this.multidescrambleComboBox.Size = new System.Drawing.Size(121, 21);
			this.multidescrambleComboBox.TabIndex = 13;
			this.multidescrambleComboBox.Visible = false;
			this.multidescrambleComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
			// 
			// multidescrambleLabel
			// 
			this.multidescrambleLabel.AutoSize = true;
			this.multidescrambleLabel.Location = new System.Drawing.Point(30, 355);
			this.multidescrambleLabel.Name = "multidescrambleLabel";
			this.multidescrambleLabel.Size = new System.Drawing.Size(83, 13);
			this.multidescrambleLabel.TabIndex = 12;
			this.multidescrambleLabel.Text = "Multidescramble";
			this.multidescrambleLabel.Visible = false;
			// 
			// ucCAM
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.multidescrambleTextBox);
			this.Controls.Add(this.multidescrambleComboBox);
			this.Controls.Add(this.multidescrambleLabel);
			this.Controls.Add(this.camPositionTextBox);
			this.Controls.Add(this.camPositionComboBox);
			this.Controls.Add(this.camPositionLabel);
			this.Controls.Add(this.exitButton);
			this.Controls.Add(this.refreshButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.acceptButton);
			this.Controls.Add(this.textTextBox);
			this.Controls.Add(this.bottomEnquiryLabel);
			this.Controls.Add(this.menuListListBox);
			this.Controls.Add(this.subtitleLabel);
			this.Controls.Add(this.titleLabel);
			this.Name = "ucCAM";
			this.Size = new System.Drawing.Size(440, 390);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label titleLabel;
		private System.Windows.Forms.Label subtitleLabel;
		private System.Windows.Forms.ListBox menuListListBox;
		private System.Windows.Forms.Label bottomEnquiryLabel;
		private System.Windows.Forms.TextBox textTextBox;
		private System.Windows.Forms.Button acceptButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button refreshButton;
		private System.Windows.Forms.Button exitButton;
		private System.Windows.Forms.Label camPositionLabel;
		private System.Windows.Forms.ComboBox camPositionComboBox;
		private System.Windows.Forms.TextBox camPositionTextBox;
		private System.Windows.Forms.TextBox multidescrambleTextBox;
		private System.Windows.Forms.ComboBox multidescrambleComboBox;
		private System.Windows.Forms.Label multidescrambleLabel;
	}
}
