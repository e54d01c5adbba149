namespace CabeceraUserControls
{
    partial class ucOutputServices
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.servicesDataGrid = new System.Windows.Forms.DataGridView();
            this.inputColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.serviceNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.active1Column = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.active2Column = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.idEditColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bwColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.caColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.lcnColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.serviceNameEdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.passThroughCheckBox = new System.Windows.Forms.CheckBox();
            this.outputMuxBwValueLabel = new System.Windows.Forms.Label();
            this.outputMuxBwProgressBar = new System.Windows.Forms.ProgressBar();
            this.outputMuxBwLabel = new System.Windows.Forms.Label();
            this.outputComboBox = new System.Windows.Forms.ComboBox();
            this.readServicesButton = new System.Windows.Forms.Button();
            this.activeAllButton = new System.Windows.Forms.Button();
            this.clearAllButton = new System.Windows.Forms.Button();
            this.outputColorPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.servicesDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.outputColorPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // servicesDataGrid
            // 
            this.servicesDataGrid.AllowUserToAddRows = false;
            this.servicesDataGrid.AllowUserToDeleteRows = false;
            this.servicesDataGrid.AllowUserToResizeRows = false;
            this.servicesDataGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.servicesDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.inputColumn,
            this.serviceNameColumn,
            this.idColumn,
            this.active1Column,
            this.active2Column,
            this.idEditColumn,
            this.bwColumn,
            this.caColumn,
            this.lcnColumn,
            this.hdColumn,
            this.serviceNameEdColumn});
            this.servicesDataGrid.Location = new System.Drawing.Point(5, 90);
            this.servicesDataGrid.MultiSelect = false;
            this.servicesDataGrid.Name = "servicesDataGrid";
            this.servicesDataGrid.RowHeadersVisible = false;
            this.servicesDataGrid.RowHeadersWidth = 20;
            this.servicesDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.servicesDataGrid.ShowCellErrors = false;
            this.servicesDataGrid.ShowCellToolTips = false;
            this.servicesDataGrid.ShowEditingIcon = false;
            this.servicesDataGrid.ShowRowErrors = false;
            this.servicesDataGrid.Size = new System.Drawing.Size(630, 352);
            this.servicesDataGrid.TabIndex = 6;
            this.servicesDataGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.ServicesDataGridCellValueChanged);
            this.servicesDataGrid.CurrentCellDirtyStateChanged += new System.EventHandler(this.ServicesDataGridCurrentCellDirtyStateChanged);
            this.servicesDataGrid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.ServicesDataGridEditingControlShowing);
            // 
            // inputColumn
            // 
            this.inputColumn.HeaderText = "Entrada";
            this.inputColumn.Name = "inputColumn";
            this.inputColumn.ReadOnly = true;
            this.inputColumn.Width = 60;
            // 
            // serviceNameColumn
            // 
            this.serviceNameColumn.HeaderText = "Nombre de Servicio";
            this.serviceNameColumn.MinimumWidth = 50;
            this.serviceNameColumn.Name = "serviceNameColumn";
            this.serviceNameColumn.ReadOnly = true;
            this.serviceNameColumn.Width = 110;
            // 
            // idColumn
            // 
            this.idColumn.HeaderText = "ID";
            this.idColumn.Name = "idColumn";
            this.idColumn.ReadOnly = true;
            this.idColumn.Width = 43;
            // 
            // active1Column
            // 
            this.active1Column.HeaderText = "Active";
            this.active1Column.Name = "active1Column";
            this.active1Column.Width = 70;
            // 
            // active2Column
            // 
            this.active2Column.HeaderText = "Active";
            this.active2Column.Name = "active2Column";
            this.active2Column.Width = 70;
            // 
            // idEditColumn
            // 
            this.idEditColumn.HeaderText = "ID Edit";
            this.idEditColumn.Name = "idEditColumn";
            this.idEditColumn.Width = 45;
            // 
            // bwColumn
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.bwColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.bwColumn.FillWeight = 35F;
            this.bwColumn.HeaderText = "BW (%)";
            this.bwColumn.MinimumWidth = 35;
            this.bwColumn.Name = "bwColumn";
            this.bwColumn.ReadOnly = true;
            this.bwColumn.Width = 50;
            // 
            // caColumn
            // 
            this.caColumn.HeaderText = "CA";
            this.caColumn.Name = "caColumn";
            this.caColumn.ReadOnly = true;
            this.caColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.caColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.caColumn.Width = 30;
            // 
            // lcnColumn
            // 
            this.lcnColumn.FillWeight = 25F;
            this.lcnColumn.HeaderText = "LCN";
            this.lcnColumn.MaxInputLength = 4;
            this.lcnColumn.MinimumWidth = 25;
            this.lcnColumn.Name = "lcnColumn";
            this.lcnColumn.Width = 35;
            // 
            // hdColumn
            // 
            this.hdColumn.FillWeight = 25F;
            this.hdColumn.HeaderText = "HD";
            this.hdColumn.MaxInputLength = 4;
            this.hdColumn.MinimumWidth = 25;
            this.hdColumn.Name = "hdColumn";
            this.hdColumn.Width = 35;
            // 
            // serviceNameEdColumn
            // 
            this.serviceNameEdColumn.HeaderText = "Nombre Ed";
            this.serviceNameEdColumn.MaxInputLength = 30;
            this.serviceNameEdColumn.MinimumWidth = 50;
            this.serviceNameEdColumn.Name = "serviceNameEdColumn";
            this.serviceNameEdColumn.Width = 110;
            // 
            // passThroughCheckBox
            // 
            this.passThroughCheckBox.AutoSize = true;
            this.passThroughCheckBox.Location = new System.Drawing.Point(15, 10);
            this.passThroughCheckBox.Name = "passThroughCheckBox";
            this.passThroughCheckBox.Size = new System.Drawing.Size(92, 17);
            this.passThroughCheckBox.TabIndex = 0;
            this.passThroughCheckBox.Text = "Pass-Through";
            this.passThroughCheckBox.UseVisualStyleBackColor = true;
            this.passThroughCheckBox.Visible = false;
            this.passThroughCheckBox.CheckedChanged += new System.EventHandler(this.PassThroughCheckBoxCheckedChanged);
            // 
            // outputMuxBwValueLabel
            // 
            this.outputMuxBwValueLabel.Location = new System.Drawing.Point(571, 40);
            this.outputMuxBwValueLabel.Name = "outputMuxBwValueLabel";
            this.outputMuxBwValueLabel.Size = new System.Drawing.Size(63, 13);
            this.outputMuxBwValueLabel.TabIndex = 5;
            // 
            // outputMuxBwProgressBar
            // 
            this.outputMuxBwProgressBar.Location = new System.Drawing.Point(442, 35);
            this.outputMuxBwProgressBar.Name = "outputMuxBwProgressBar";
            this.outputMuxBwProgressBar.Size = new System.Drawing.Size(120, 23);
            this.outputMuxBwProgressBar.TabIndex = 4;
            // 
            // outputMuxBwLabel
            // 
            this.outputMuxBwLabel.Location = new System.Drawing.Point(234, 40);
            this.outputMuxBwLabel.Name = "outputMuxBwLabel";
            this.outputMuxBwLabel.Size = new System.Drawing.Size(202, 13);
            this.outputMuxBwLabel.TabIndex = 3;
            this.outputMuxBwLabel.Text = "Ancho de banda de salida (%)";
            this.outputMuxBwLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // outputComboBox
            // 
            this.outputComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.outputComboBox.FormattingEnabled = true;
            this.outputComboBox.Location = new System.Drawing.Point(15, 37);
            this.outputComboBox.Name = "outputComboBox";
            this.outputComboBox.Size = new System.Drawing.Size(121, 21);
            this.outputComboBox.TabIndex = 1;
            this.outputComboBox.SelectedIndexChanged += new System.EventHandler(this.OutputComboBoxSelectedIndexChanged);
            // 
            // readServicesButton
            // 
            this.readServicesButton.Location = new System.Drawing.Point(5, 445);
            this.readServicesButton.Name = "readServicesButton";
            this.readServicesButton.Size = new System.Drawing.Size(96, 23);
            this.readServicesButton.TabIndex = 7;
            this.readServicesButton.Text = "Leer Servicios";
            this.readServicesButton.UseVisualStyleBackColor = true;
            this.readServicesButton.Click += new System.EventHandler(this.ReadServicesButtonClick);
            // 
            // activeAllButton
            // 
            this.activeAllButton.Location = new System.Drawing.Point(203, 445);
            this.activeAllButton.Name = "activeAllButton";
            this.activeAllButton.Size = new System.Drawing.Size(90, 23);
            this.activeAllButton.TabIndex = 9;
            this.activeAllButton.Text = "Activar Todos";
            this.activeAllButton.UseVisualStyleBackColor = true;
            this.activeAllButton.Click += new System.EventHandler(this.ActiveAllButtonClick);
            // 
            // clearAllButton
            // 
            this.clearAllButton.Location = new System.Drawing.Point(107, 445);
            this.clearAllButton.Name = "clearAllButton";
            this.clearAllButton.Size = new System.Drawing.Size(90, 23);
            this.clearAllButton.TabIndex = 8;
            this.clearAllButton.Text = "Borrar Todos";
            this.clearAllButton.UseVisualStyleBackColor = true;
            this.clearAllButton.Click += new System.EventHandler(this.ClearAllButtonClick);
            // 
            // outputColorPictureBox
            // 
            this.outputColorPictureBox.Location = new System.Drawing.Point(142, 40);
            this.outputColorPictureBox.Name = "outputColorPictureBox";
            this.outputColorPictureBox.Size = new System.Drawing.Size(16, 16);
            this.outputColorPictureBox.TabIndex = 49;
            this.outputColorPictureBox.TabStop = false;
            // 
            // ucOutputServices
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.outputColorPictureBox);
            this.Controls.Add(this.activeAllButton);
            this.Controls.Add(this.clearAllButton);
            this.Controls.Add(this.readServicesButton);
            this.Controls.Add(this.outputComboBox);
            this.Controls.Add(this.outputMuxBwValueLabel);
            this.Controls.Add(this.outputMuxBwProgressBar);
            this.Controls.Add(this.outputMuxBwLabel);
            this.Controls.Add(this.passThroughCheckBox);
            this.Controls.Add(this.servicesDataGrid);
            this.Name = "ucOutputServices";
            this.Size = new System.Drawing.Size(645, 500);
            ((System.ComponentModel.ISupportInitialize)(this.servicesDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.outputColorPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView servicesDataGrid;
        private System.Windows.Forms.CheckBox passThroughCheckBox;
        private System.Windows.Forms.Label outputMuxBwValueLabel;
        private System.Windows.Forms.ProgressBar outputMuxBwProgressBar;
        private System.Windows.Forms.Label outputMuxBwLabel;
        private System.Windows.Forms.ComboBox outputComboBox;
        private System.Windows.Forms.Button readServicesButton;
        private System.Windows.Forms.Button activeAllButton;
        private System.Windows.Forms.Button clearAllButton;
        private System.Windows.Forms.PictureBox outputColorPictureBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn inputColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn serviceNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn active1Column;
        private System.Windows.Forms.DataGridViewCheckBoxColumn active2Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn idEditColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn bwColumn;
        private System.Windows.Forms.DataGridViewImageColumn caColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lcnColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn hdColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn serviceNameEdColumn;
    }
}
