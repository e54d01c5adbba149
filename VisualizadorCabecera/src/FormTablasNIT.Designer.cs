using System;

namespace VisualizadorCabecera
{
    partial class FormTablasNIT
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTablasNIT));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btEnviar = new System.Windows.Forms.Button();
            this.btCerrar = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabDVBT = new System.Windows.Forms.TabPage();
            this.btVrNITDVBTMas = new System.Windows.Forms.Button();
            this.btVrNITDVBTMenos = new System.Windows.Forms.Button();
            this.tbVrNITDVBT = new System.Windows.Forms.TextBox();
            this.lbVrNITDVBT = new System.Windows.Forms.Label();
            this.btIdDVBTMas = new System.Windows.Forms.Button();
            this.btIdDVBTMenos = new System.Windows.Forms.Button();
            this.txtNombreRedDVBT = new System.Windows.Forms.TextBox();
            this.lbNombreRedDVBT = new System.Windows.Forms.Label();
            this.txtIdRedDVBT = new System.Windows.Forms.TextBox();
            this.lbIdRedDVBT = new System.Windows.Forms.Label();
            this.dataGridViewDVBT = new System.Windows.Forms.DataGridView();
            this.tabDVBC = new System.Windows.Forms.TabPage();
            this.btVrNITDVBCMas = new System.Windows.Forms.Button();
            this.btVrNITDVBCMenos = new System.Windows.Forms.Button();
            this.tbVrNITDVBC = new System.Windows.Forms.TextBox();
            this.lbVrNITDVBC = new System.Windows.Forms.Label();
            this.btIdDVBCMas = new System.Windows.Forms.Button();
            this.btIdDVBCMenos = new System.Windows.Forms.Button();
            this.txtIdRedDVBC = new System.Windows.Forms.TextBox();
            this.lbIdRedDVBC = new System.Windows.Forms.Label();
            this.txtNombreRedDVBC = new System.Windows.Forms.TextBox();
            this.lbNombreRedDVBC = new System.Windows.Forms.Label();
            this.dataGridViewDVBC = new System.Windows.Forms.DataGridView();
            this.tbInfo = new System.Windows.Forms.TextBox();
            this.dgcTEquipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcTNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcTPrograma = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcTAñadirNIT = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgcCEquipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcCNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcCPrograma = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcCAñadirNIT = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tabControl1.SuspendLayout();
            this.tabDVBT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDVBT)).BeginInit();
            this.tabDVBC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDVBC)).BeginInit();
            this.SuspendLayout();
            // 
            // btEnviar
            // 
            this.btEnviar.Enabled = false;
            this.btEnviar.Image = ((System.Drawing.Image)(resources.GetObject("btEnviar.Image")));
            this.btEnviar.Location = new System.Drawing.Point(447, 354);
            this.btEnviar.Name = "btEnviar";
            this.btEnviar.Size = new System.Drawing.Size(75, 36);
            this.btEnviar.TabIndex = 98;
            this.btEnviar.UseVisualStyleBackColor = true;
            this.btEnviar.Click += new System.EventHandler(this.btEnviar_Click);
            // 
            // btCerrar
            // 
            this.btCerrar.Image = ((System.Drawing.Image)(resources.GetObject("btCerrar.Image")));
            this.btCerrar.Location = new System.Drawing.Point(366, 354);
            this.btCerrar.Name = "btCerrar";
            this.btCerrar.Size = new System.Drawing.Size(75, 36);
            this.btCerrar.TabIndex = 99;
            this.btCerrar.UseVisualStyleBackColor = true;
            this.btCerrar.Visible = false;
            this.btCerrar.Click += new System.EventHandler(this.btCerrar_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabDVBT);
            this.tabControl1.Controls.Add(this.tabDVBC);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(510, 336);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Deselecting);
            // 
            // tabDVBT
            // 
            this.tabDVBT.Controls.Add(this.btVrNITDVBTMas);
            this.tabDVBT.Controls.Add(this.btVrNITDVBTMenos);
            this.tabDVBT.Controls.Add(this.tbVrNITDVBT);
            this.tabDVBT.Controls.Add(this.lbVrNITDVBT);
            this.tabDVBT.Controls.Add(this.btIdDVBTMas);
            this.tabDVBT.Controls.Add(this.btIdDVBTMenos);
            this.tabDVBT.Controls.Add(this.txtNombreRedDVBT);
            this.tabDVBT.Controls.Add(this.lbNombreRedDVBT);
            this.tabDVBT.Controls.Add(this.txtIdRedDVBT);
            this.tabDVBT.Controls.Add(this.lbIdRedDVBT);
            this.tabDVBT.Controls.Add(this.dataGridViewDVBT);
            this.tabDVBT.Location = new System.Drawing.Point(4, 22);
            this.tabDVBT.Name = "tabDVBT";
            this.tabDVBT.Padding = new System.Windows.Forms.Padding(3);
            this.tabDVBT.Size = new System.Drawing.Size(502, 310);
            this.tabDVBT.TabIndex = 0;
            this.tabDVBT.Text = "DVB-T";
            this.tabDVBT.UseVisualStyleBackColor = true;
            // 
            // btVrNITDVBTMas
            // 
            this.btVrNITDVBTMas.Image = ((System.Drawing.Image)(resources.GetObject("btVrNITDVBTMas.Image")));
            this.btVrNITDVBTMas.Location = new System.Drawing.Point(474, 274);
            this.btVrNITDVBTMas.Name = "btVrNITDVBTMas";
            this.btVrNITDVBTMas.Size = new System.Drawing.Size(22, 14);
            this.btVrNITDVBTMas.TabIndex = 10;
            this.btVrNITDVBTMas.TabStop = false;
            this.btVrNITDVBTMas.UseVisualStyleBackColor = true;
            this.btVrNITDVBTMas.Click += new System.EventHandler(this.btVrNITDVBTMas_Click);
            this.btVrNITDVBTMas.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btVrNITDVBTMas_MouseDown);
            this.btVrNITDVBTMas.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btVrNITDVBTMas_MouseUp);
            // 
            // btVrNITDVBTMenos
            // 
            this.btVrNITDVBTMenos.Image = ((System.Drawing.Image)(resources.GetObject("btVrNITDVBTMenos.Image")));
            this.btVrNITDVBTMenos.Location = new System.Drawing.Point(474, 287);
            this.btVrNITDVBTMenos.Name = "btVrNITDVBTMenos";
            this.btVrNITDVBTMenos.Size = new System.Drawing.Size(22, 14);
            this.btVrNITDVBTMenos.TabIndex = 11;
            this.btVrNITDVBTMenos.TabStop = false;
            this.btVrNITDVBTMenos.UseVisualStyleBackColor = true;
            this.btVrNITDVBTMenos.Click += new System.EventHandler(this.btVrNITDVBTMenos_Click);
            this.btVrNITDVBTMenos.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btVrNITDVBTMenos_MouseDown);
            this.btVrNITDVBTMenos.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btVrNITDVBTMenos_MouseUp);
            // 
            // tbVrNITDVBT
            // 
            this.tbVrNITDVBT.Location = new System.Drawing.Point(443, 278);
            this.tbVrNITDVBT.Name = "tbVrNITDVBT";
            this.tbVrNITDVBT.Size = new System.Drawing.Size(30, 20);
            this.tbVrNITDVBT.TabIndex = 9;
            this.tbVrNITDVBT.TextChanged += new System.EventHandler(this.valorControlesCambiado_Changed);
            this.tbVrNITDVBT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbVrNITDVBT_KeyPress);
            this.tbVrNITDVBT.Leave += new System.EventHandler(this.tbVrNITDVBT_Leave);
            // 
            // lbVrNITDVBT
            // 
            this.lbVrNITDVBT.AutoSize = true;
            this.lbVrNITDVBT.Location = new System.Drawing.Point(370, 281);
            this.lbVrNITDVBT.Name = "lbVrNITDVBT";
            this.lbVrNITDVBT.Size = new System.Drawing.Size(44, 13);
            this.lbVrNITDVBT.TabIndex = 8;
            this.lbVrNITDVBT.Text = "Vr. NIT:";
            // 
            // btIdDVBTMas
            // 
            this.btIdDVBTMas.Image = ((System.Drawing.Image)(resources.GetObject("btIdDVBTMas.Image")));
            this.btIdDVBTMas.Location = new System.Drawing.Point(339, 274);
            this.btIdDVBTMas.Name = "btIdDVBTMas";
            this.btIdDVBTMas.Size = new System.Drawing.Size(22, 14);
            this.btIdDVBTMas.TabIndex = 6;
            this.btIdDVBTMas.TabStop = false;
            this.btIdDVBTMas.UseVisualStyleBackColor = true;
            this.btIdDVBTMas.Click += new System.EventHandler(this.btIdDVBTMas_Click);
            this.btIdDVBTMas.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btIdDVBTMas_MouseDown);
            this.btIdDVBTMas.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btIdDVBTMas_MouseUp);
            // 
            // btIdDVBTMenos
            // 
            this.btIdDVBTMenos.Image = ((System.Drawing.Image)(resources.GetObject("btIdDVBTMenos.Image")));
            this.btIdDVBTMenos.Location = new System.Drawing.Point(339, 287);
            this.btIdDVBTMenos.Name = "btIdDVBTMenos";
            this.btIdDVBTMenos.Size = new System.Drawing.Size(22, 14);
            this.btIdDVBTMenos.TabIndex = 7;
            this.btIdDVBTMenos.TabStop = false;
            this.btIdDVBTMenos.UseVisualStyleBackColor = true;
            this.btIdDVBTMenos.Click += new System.EventHandler(this.btIdDVBTMenos_Click);
            this.btIdDVBTMenos.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btIdDVBTMenos_MouseDown);
            this.btIdDVBTMenos.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btIdDVBTMenos_MouseUp);
            // 
            // txtNombreRedDVBT
            // 
            this.txtNombreRedDVBT.Location = new System.Drawing.Point(97, 278);
            this.txtNombreRedDVBT.MaxLength = 32;
            this.txtNombreRedDVBT.Name = "txtNombreRedDVBT";
            this.txtNombreRedDVBT.Size = new System.Drawing.Size(100, 20);
            this.txtNombreRedDVBT.TabIndex = 3;
            this.txtNombreRedDVBT.TextChanged += new System.EventHandler(this.valorControlesCambiado_Changed);
            // 
            // lbNombreRedDVBT
            // 
            this.lbNombreRedDVBT.AutoSize = true;
            this.lbNombreRedDVBT.Location = new System.Drawing.Point(6, 281);
            this.lbNombreRedDVBT.Name = "lbNombreRedDVBT";
            this.lbNombreRedDVBT.Size = new System.Drawing.Size(85, 13);
            this.lbNombreRedDVBT.TabIndex = 2;
            this.lbNombreRedDVBT.Text = "Nombre de Red:";
            // 
            // txtIdRedDVBT
            // 
            this.txtIdRedDVBT.Location = new System.Drawing.Point(300, 278);
            this.txtIdRedDVBT.MaxLength = 5;
            this.txtIdRedDVBT.Name = "txtIdRedDVBT";
            this.txtIdRedDVBT.Size = new System.Drawing.Size(38, 20);
            this.txtIdRedDVBT.TabIndex = 5;
            this.txtIdRedDVBT.TextChanged += new System.EventHandler(this.valorControlesCambiado_Changed);
            this.txtIdRedDVBT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIdRedDVBT_KeyPress);
            this.txtIdRedDVBT.Leave += new System.EventHandler(this.txtIdRedDVBT_Leave);
            // 
            // lbIdRedDVBT
            // 
            this.lbIdRedDVBT.AutoSize = true;
            this.lbIdRedDVBT.Location = new System.Drawing.Point(209, 281);
            this.lbIdRedDVBT.Name = "lbIdRedDVBT";
            this.lbIdRedDVBT.Size = new System.Drawing.Size(64, 13);
            this.lbIdRedDVBT.TabIndex = 4;
            this.lbIdRedDVBT.Text = "Network ID:";
            // 
            // dataGridViewDVBT
            // 
            this.dataGridViewDVBT.AllowUserToAddRows = false;
            this.dataGridViewDVBT.AllowUserToDeleteRows = false;
            this.dataGridViewDVBT.AllowUserToResizeColumns = false;
            this.dataGridViewDVBT.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDVBT.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewDVBT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDVBT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgcTEquipo,
            this.dgcTNum,
            this.dgcTPrograma,
            this.dgcTAñadirNIT});
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDVBT.DefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridViewDVBT.Location = new System.Drawing.Point(6, 6);
            this.dataGridViewDVBT.Name = "dataGridViewDVBT";
            this.dataGridViewDVBT.RowHeadersVisible = false;
            this.dataGridViewDVBT.Size = new System.Drawing.Size(490, 247);
            this.dataGridViewDVBT.TabIndex = 1;
            this.dataGridViewDVBT.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDVBTC_CellContentClick);
            this.dataGridViewDVBT.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDVBTC_CellContentClick);
            this.dataGridViewDVBT.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridViewDVBT_CellPainting);
            this.dataGridViewDVBT.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewDVBT_EditingControlShowing);
            this.dataGridViewDVBT.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dataGridView_SortCompare);
            this.dataGridViewDVBT.Enter += new System.EventHandler(this.dataGridViewDVBT_Enter);
            this.dataGridViewDVBT.Leave += new System.EventHandler(this.dataGridViewDVBT_Leave);
            // 
            // tabDVBC
            // 
            this.tabDVBC.Controls.Add(this.btVrNITDVBCMas);
            this.tabDVBC.Controls.Add(this.btVrNITDVBCMenos);
            this.tabDVBC.Controls.Add(this.tbVrNITDVBC);
            this.tabDVBC.Controls.Add(this.lbVrNITDVBC);
            this.tabDVBC.Controls.Add(this.btIdDVBCMas);
            this.tabDVBC.Controls.Add(this.btIdDVBCMenos);
            this.tabDVBC.Controls.Add(this.txtIdRedDVBC);
            this.tabDVBC.Controls.Add(this.lbIdRedDVBC);
            this.tabDVBC.Controls.Add(this.txtNombreRedDVBC);
            this.tabDVBC.Controls.Add(this.lbNombreRedDVBC);
            this.tabDVBC.Controls.Add(this.dataGridViewDVBC);
            this.tabDVBC.Location = new System.Drawing.Point(4, 22);
            this.tabDVBC.Name = "tabDVBC";
            this.tabDVBC.Padding = new System.Windows.Forms.Padding(3);
            this.tabDVBC.Size = new System.Drawing.Size(502, 310);
            this.tabDVBC.TabIndex = 1;
            this.tabDVBC.Text = "DVB-C";
            this.tabDVBC.UseVisualStyleBackColor = true;
            // 
            // btVrNITDVBCMas
            // 
            this.btVrNITDVBCMas.Image = ((System.Drawing.Image)(resources.GetObject("btVrNITDVBCMas.Image")));
            this.btVrNITDVBCMas.Location = new System.Drawing.Point(474, 274);
            this.btVrNITDVBCMas.Name = "btVrNITDVBCMas";
            this.btVrNITDVBCMas.Size = new System.Drawing.Size(22, 14);
            this.btVrNITDVBCMas.TabIndex = 21;
            this.btVrNITDVBCMas.TabStop = false;
            this.btVrNITDVBCMas.UseVisualStyleBackColor = true;
            this.btVrNITDVBCMas.Click += new System.EventHandler(this.btVrNITDVBCMas_Click);
            this.btVrNITDVBCMas.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btVrNITDVBCMas_MouseDown);
            this.btVrNITDVBCMas.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btVrNITDVBCMas_MouseUp);
            // 
            // btVrNITDVBCMenos
            // 
            this.btVrNITDVBCMenos.Image = ((System.Drawing.Image)(resources.GetObject("btVrNITDVBCMenos.Image")));
            this.btVrNITDVBCMenos.Location = new System.Drawing.Point(474, 287);
            this.btVrNITDVBCMenos.Name = "btVrNITDVBCMenos";
            this.btVrNITDVBCMenos.Size = new System.Drawing.Size(22, 14);
            this.btVrNITDVBCMenos.TabIndex = 22;
            this.btVrNITDVBCMenos.TabStop = false;
            this.btVrNITDVBCMenos.UseVisualStyleBackColor = true;
            this.btVrNITDVBCMenos.Click += new System.EventHandler(this.btVrNITDVBCMenos_Click);
            this.btVrNITDVBCMenos.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btVrNITDVBCMenos_MouseDown);
            this.btVrNITDVBCMenos.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btVrNITDVBCMenos_MouseUp);
            // 
            // tbVrNITDVBC
            // 
            this.tbVrNITDVBC.Location = new System.Drawing.Point(443, 278);
            this.tbVrNITDVBC.Name = "tbVrNITDVBC";
            this.tbVrNITDVBC.Size = new System.Drawing.Size(30, 20);
            this.tbVrNITDVBC.TabIndex = 20;
            this.tbVrNITDVBC.TextChanged += new System.EventHandler(this.valorControlesCambiado_Changed);
            this.tbVrNITDVBC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbVrNITDVBC_KeyPress);
            this.tbVrNITDVBC.Leave += new System.EventHandler(this.tbVrNITDVBC_Leave);
            // 
            // lbVrNITDVBC
            // 
            this.lbVrNITDVBC.AutoSize = true;
            this.lbVrNITDVBC.Location = new System.Drawing.Point(370, 281);
            this.lbVrNITDVBC.Name = "lbVrNITDVBC";
            this.lbVrNITDVBC.Size = new System.Drawing.Size(44, 13);
            this.lbVrNITDVBC.TabIndex = 19;
            this.lbVrNITDVBC.Text = "Vr. NIT:";
            // 
            // btIdDVBCMas
            // 
            this.btIdDVBCMas.Image = ((System.Drawing.Image)(resources.GetObject("btIdDVBCMas.Image")));
            this.btIdDVBCMas.Location = new System.Drawing.Point(339, 274);
            this.btIdDVBCMas.Name = "btIdDVBCMas";
            this.btIdDVBCMas.Size = new System.Drawing.Size(22, 14);
            this.btIdDVBCMas.TabIndex = 17;
            this.btIdDVBCMas.TabStop = false;
            this.btIdDVBCMas.UseVisualStyleBackColor = true;
            this.btIdDVBCMas.Click += new System.EventHandler(this.btIdDVBCMas_Click);
            this.btIdDVBCMas.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btIdDVBCMas_MouseDown);
            this.btIdDVBCMas.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btIdDVBCMas_MouseUp);
            // 
            // btIdDVBCMenos
            // 
            this.btIdDVBCMenos.Image = ((System.Drawing.Image)(resources.GetObject("btIdDVBCMenos.Image")));
            this.btIdDVBCMenos.Location = new System.Drawing.Point(339, 287);
            this.btIdDVBCMenos.Name = "btIdDVBCMenos";
            this.btIdDVBCMenos.Size = new System.Drawing.Size(22, 14);
            this.btIdDVBCMenos.TabIndex = 18;
            this.btIdDVBCMenos.TabStop = false;
            this.btIdDVBCMenos.UseVisualStyleBackColor = true;
            this.btIdDVBCMenos.Click += new System.EventHandler(this.btIdDVBCMenos_Click);
            this.btIdDVBCMenos.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btIdDVBCMenos_MouseDown);
            this.btIdDVBCMenos.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btIdDVBCMenos_MouseUp);
            // 
            // txtIdRedDVBC
            // 
            this.txtIdRedDVBC.Location = new System.Drawing.Point(300, 278);
            this.txtIdRedDVBC.MaxLength = 5;
            this.txtIdRedDVBC.Name = "txtIdRedDVBC";
            this.txtIdRedDVBC.Size = new System.Drawing.Size(38, 20);
            this.txtIdRedDVBC.TabIndex = 16;
            this.txtIdRedDVBC.TextChanged += new System.EventHandler(this.valorControlesCambiado_Changed);
            this.txtIdRedDVBC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIdRedDVBC_KeyPress);
            this.txtIdRedDVBC.Leave += new System.EventHandler(this.txtIdRedDVBC_Leave);
            // 
            // lbIdRedDVBC
            // 
            this.lbIdRedDVBC.AutoSize = true;
            this.lbIdRedDVBC.Location = new System.Drawing.Point(209, 281);
            this.lbIdRedDVBC.Name = "lbIdRedDVBC";
            this.lbIdRedDVBC.Size = new System.Drawing.Size(64, 13);
            this.lbIdRedDVBC.TabIndex = 15;
            this.lbIdRedDVBC.Text = "Network ID:";
            // 
            // txtNombreRedDVBC
            // 
            this.txtNombreRedDVBC.Location = new System.Drawing.Point(97, 278);
            this.txtNombreRedDVBC.MaxLength = 32;
            this.txtNombreRedDVBC.Name = "txtNombreRedDVBC";
            this.txtNombreRedDVBC.Size = new System.Drawing.Size(100, 20);
            this.txtNombreRedDVBC.TabIndex = 14;
            this.txtNombreRedDVBC.TextChanged += new System.EventHandler(this.valorControlesCambiado_Changed);
            // 
            // lbNombreRedDVBC
            // 
            this.lbNombreRedDVBC.AutoSize = true;
            this.lbNombreRedDVBC.Location = new System.Drawing.Point(6, 281);
            this.lbNombreRedDVBC.Name = "lbNombreRedDVBC";
            this.lbNombreRedDVBC.Size = new System.Drawing.Size(85, 13);
            this.lbNombreRedDVBC.TabIndex = 13;
            this.lbNombreRedDVBC.Text = "Nombre de Red:";
            // 
            // dataGridViewDVBC
            // 
            this.dataGridViewDVBC.AllowUserToAddRows = false;
            this.dataGridViewDVBC.AllowUserToDeleteRows = false;
            this.dataGridViewDVBC.AllowUserToResizeColumns = false;
            this.dataGridViewDVBC.AllowUserToResizeRows = false;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDVBC.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewDVBC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDVBC.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgcCEquipo,
            this.dgcCNum,
            this.dgcCPrograma,
            this.dgcCAñadirNIT});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDVBC.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewDVBC.Location = new System.Drawing.Point(6, 6);
            this.dataGridViewDVBC.Name = "dataGridViewDVBC";
            this.dataGridViewDVBC.RowHeadersVisible = false;
            this.dataGridViewDVBC.Size = new System.Drawing.Size(490, 247);
            this.dataGridViewDVBC.TabIndex = 12;
            this.dataGridViewDVBC.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDVBTC_CellContentClick);
            this.dataGridViewDVBC.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridViewDVBC_CellPainting);
            this.dataGridViewDVBC.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewDVBC_EditingControlShowing);
            this.dataGridViewDVBC.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dataGridView_SortCompare);
            this.dataGridViewDVBC.Enter += new System.EventHandler(this.dataGridViewDVBC_Enter);
            this.dataGridViewDVBC.Leave += new System.EventHandler(this.dataGridViewDVBC_Leave);
            // 
            // tbInfo
            // 
            this.tbInfo.Location = new System.Drawing.Point(12, 406);
            this.tbInfo.Multiline = true;
            this.tbInfo.Name = "tbInfo";
            this.tbInfo.ReadOnly = true;
            this.tbInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbInfo.Size = new System.Drawing.Size(510, 84);
            this.tbInfo.TabIndex = 7;
            this.tbInfo.TabStop = false;
            // 
            // dgcTEquipo
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgcTEquipo.DefaultCellStyle = dataGridViewCellStyle13;
            this.dgcTEquipo.HeaderText = "Equipo";
            this.dgcTEquipo.Name = "dgcTEquipo";
            this.dgcTEquipo.ReadOnly = true;
            this.dgcTEquipo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgcTEquipo.Width = 130;
            // 
            // dgcTNum
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgcTNum.DefaultCellStyle = dataGridViewCellStyle14;
            this.dgcTNum.HeaderText = "Núm";
            this.dgcTNum.Name = "dgcTNum";
            this.dgcTNum.ReadOnly = true;
            this.dgcTNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgcTNum.Width = 50;
            // 
            // dgcTPrograma
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgcTPrograma.DefaultCellStyle = dataGridViewCellStyle16;
            this.dgcTPrograma.HeaderText = "Programa";
            this.dgcTPrograma.Name = "dgcTPrograma";
            this.dgcTPrograma.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgcTPrograma.Width = 150;
            // 
            // dgcTAñadirNIT
            // 
            this.dgcTAñadirNIT.HeaderText = "Añadir NIT";
            this.dgcTAñadirNIT.Name = "dgcTAñadirNIT";
            this.dgcTAñadirNIT.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dgcCEquipo
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgcCEquipo.DefaultCellStyle = dataGridViewCellStyle17;
            this.dgcCEquipo.HeaderText = "Equipo";
            this.dgcCEquipo.Name = "dgcCEquipo";
            this.dgcCEquipo.ReadOnly = true;
            this.dgcCEquipo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgcCEquipo.Width = 130;
            // 
            // dgcCNum
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgcCNum.DefaultCellStyle = dataGridViewCellStyle18;
            this.dgcCNum.HeaderText = "Núm";
            this.dgcCNum.Name = "dgcCNum";
            this.dgcCNum.ReadOnly = true;
            this.dgcCNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgcCNum.Width = 50;
            // 
            // dgcCPrograma
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgcCPrograma.DefaultCellStyle = dataGridViewCellStyle19;
            this.dgcCPrograma.HeaderText = "Programa";
            this.dgcCPrograma.Name = "dgcCPrograma";
            this.dgcCPrograma.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgcCPrograma.Width = 150;
            // 
            // dgcCAñadirNIT
            // 
            this.dgcCAñadirNIT.HeaderText = "Añadir NIT";
            this.dgcCAñadirNIT.Name = "dgcCAñadirNIT";
            this.dgcCAñadirNIT.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // FormTablasNIT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 502);
            this.Controls.Add(this.tbInfo);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btCerrar);
            this.Controls.Add(this.btEnviar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTablasNIT";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tablas NIT";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormTablasNIT_FormClosed);
            this.Load += new System.EventHandler(this.FormTablasNIT_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabDVBT.ResumeLayout(false);
            this.tabDVBT.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDVBT)).EndInit();
            this.tabDVBC.ResumeLayout(false);
            this.tabDVBC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDVBC)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btEnviar;
        private System.Windows.Forms.Button btCerrar;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabDVBT;
        private System.Windows.Forms.DataGridView dataGridViewDVBT;
        private System.Windows.Forms.TabPage tabDVBC;
        private System.Windows.Forms.Label lbIdRedDVBT;
        private System.Windows.Forms.TextBox txtIdRedDVBT;
        private System.Windows.Forms.DataGridView dataGridViewDVBC;
        private System.Windows.Forms.TextBox txtNombreRedDVBT;
        private System.Windows.Forms.Label lbNombreRedDVBT;
        private System.Windows.Forms.Label lbNombreRedDVBC;
        private System.Windows.Forms.TextBox txtNombreRedDVBC;
        private System.Windows.Forms.Label lbIdRedDVBC;
        private System.Windows.Forms.TextBox txtIdRedDVBC;
        private System.Windows.Forms.TextBox tbInfo;
        private System.Windows.Forms.Button btIdDVBTMas;
        private System.Windows.Forms.Button btIdDVBTMenos;
        private System.Windows.Forms.Button btIdDVBCMas;
        private System.Windows.Forms.Button btIdDVBCMenos;
        private System.Windows.Forms.Button btVrNITDVBTMas;
        private System.Windows.Forms.Button btVrNITDVBTMenos;
        private System.Windows.Forms.TextBox tbVrNITDVBT;
        private System.Windows.Forms.Label lbVrNITDVBT;
        private System.Windows.Forms.Button btVrNITDVBCMas;
        private System.Windows.Forms.Button btVrNITDVBCMenos;
        private System.Windows.Forms.TextBox tbVrNITDVBC;
        private System.Windows.Forms.Label lbVrNITDVBC;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcTEquipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcTNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcTPrograma;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgcTAñadirNIT;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcCEquipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcCNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcCPrograma;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgcCAñadirNIT;
    }
}
