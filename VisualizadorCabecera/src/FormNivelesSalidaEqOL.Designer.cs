namespace VisualizadorCabecera
{
    partial class FormNivelesSalidaEqOL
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNivelesSalidaEqOL));
            this.btCerrar = new System.Windows.Forms.Button();
            this.btRecibir = new System.Windows.Forms.Button();
            this.btEnviar = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabNivelesEqOL = new System.Windows.Forms.TabPage();
            this.dgvNivelesEqOL = new System.Windows.Forms.DataGridView();
            this.dgcTipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcValor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcUnidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabAmplificadores = new System.Windows.Forms.TabPage();
            this.gbListaAmplificadores = new System.Windows.Forms.GroupBox();
            this.dgvAmplificadores = new System.Windows.Forms.DataGridView();
            this.dgcAmplificador = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcNumAmplificador = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcEntrada1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgcEntrada2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgcEntrada3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgcEntrada4 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.tabNivelesSalida = new System.Windows.Forms.TabPage();
            this.cbAplicar = new System.Windows.Forms.CheckBox();
            this.lbNivelSalida = new System.Windows.Forms.Label();
            this.txtNivelSalida = new System.Windows.Forms.TextBox();
            this.dgvNivelesSalida = new System.Windows.Forms.DataGridView();
            this.dgcCanal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcTipoSeñal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcEqOL = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgcReg = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgcAmplEntrada = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcSalidaEquipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcSalidaEpOL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcSalidaAmpl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabEspectro = new System.Windows.Forms.TabPage();
            this.tbInfo = new System.Windows.Forms.TextBox();
            this.tabControl1.SuspendLayout();
            this.tabNivelesEqOL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNivelesEqOL)).BeginInit();
            this.tabAmplificadores.SuspendLayout();
            this.gbListaAmplificadores.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAmplificadores)).BeginInit();
            this.tabNivelesSalida.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNivelesSalida)).BeginInit();
            this.SuspendLayout();
            // 
            // btCerrar
            // 
            this.btCerrar.Location = new System.Drawing.Point(630, 327);
            this.btCerrar.Name = "btCerrar";
            this.btCerrar.Size = new System.Drawing.Size(75, 23);
            this.btCerrar.TabIndex = 99;
            this.btCerrar.Text = "Cerrar";
            this.btCerrar.UseVisualStyleBackColor = true;
            this.btCerrar.Click += new System.EventHandler(this.btCerrar_Click);
            // 
            // btRecibir
            // 
            this.btRecibir.Location = new System.Drawing.Point(549, 327);
            this.btRecibir.Name = "btRecibir";
            this.btRecibir.Size = new System.Drawing.Size(75, 23);
            this.btRecibir.TabIndex = 98;
            this.btRecibir.Text = "Recibir";
            this.btRecibir.UseVisualStyleBackColor = true;
            // 
            // btEnviar
            // 
            this.btEnviar.Location = new System.Drawing.Point(468, 327);
            this.btEnviar.Name = "btEnviar";
            this.btEnviar.Size = new System.Drawing.Size(75, 23);
            this.btEnviar.TabIndex = 97;
            this.btEnviar.Text = "Enviar";
            this.btEnviar.UseVisualStyleBackColor = true;
            this.btEnviar.Click += new System.EventHandler(this.btEnviar_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabNivelesEqOL);
            this.tabControl1.Controls.Add(this.tabAmplificadores);
            this.tabControl1.Controls.Add(this.tabNivelesSalida);
            this.tabControl1.Controls.Add(this.tabEspectro);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(693, 300);
            this.tabControl1.TabIndex = 0;
            // 
            // tabNivelesEqOL
            // 
            this.tabNivelesEqOL.Controls.Add(this.dgvNivelesEqOL);
            this.tabNivelesEqOL.Location = new System.Drawing.Point(4, 22);
            this.tabNivelesEqOL.Name = "tabNivelesEqOL";
            this.tabNivelesEqOL.Padding = new System.Windows.Forms.Padding(3);
            this.tabNivelesEqOL.Size = new System.Drawing.Size(685, 274);
            this.tabNivelesEqOL.TabIndex = 0;
            this.tabNivelesEqOL.Text = "Mapa de niveles EqOL";
            this.tabNivelesEqOL.UseVisualStyleBackColor = true;
            // 
            // dgvNivelesEqOL
            // 
            this.dgvNivelesEqOL.AllowUserToAddRows = false;
            this.dgvNivelesEqOL.AllowUserToDeleteRows = false;
            this.dgvNivelesEqOL.AllowUserToResizeColumns = false;
            this.dgvNivelesEqOL.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvNivelesEqOL.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvNivelesEqOL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNivelesEqOL.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgcTipo,
            this.dgcValor,
            this.dgcUnidad});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvNivelesEqOL.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvNivelesEqOL.Location = new System.Drawing.Point(15, 15);
            this.dgvNivelesEqOL.Name = "dgvNivelesEqOL";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvNivelesEqOL.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvNivelesEqOL.RowHeadersVisible = false;
            this.dgvNivelesEqOL.Size = new System.Drawing.Size(267, 237);
            this.dgvNivelesEqOL.TabIndex = 1;
            // 
            // dgcTipo
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgcTipo.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgcTipo.HeaderText = "Tipo señal";
            this.dgcTipo.Name = "dgcTipo";
            this.dgcTipo.ReadOnly = true;
            this.dgcTipo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgcValor
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgcValor.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgcValor.FillWeight = 70F;
            this.dgcValor.HeaderText = "Valor";
            this.dgcValor.Name = "dgcValor";
            this.dgcValor.ReadOnly = true;
            this.dgcValor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgcValor.Width = 70;
            // 
            // dgcUnidad
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgcUnidad.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgcUnidad.FillWeight = 70F;
            this.dgcUnidad.HeaderText = "Unidad";
            this.dgcUnidad.Name = "dgcUnidad";
            this.dgcUnidad.ReadOnly = true;
            this.dgcUnidad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgcUnidad.Width = 70;
            // 
            // tabAmplificadores
            // 
            this.tabAmplificadores.Controls.Add(this.gbListaAmplificadores);
            this.tabAmplificadores.Location = new System.Drawing.Point(4, 22);
            this.tabAmplificadores.Name = "tabAmplificadores";
            this.tabAmplificadores.Size = new System.Drawing.Size(685, 274);
            this.tabAmplificadores.TabIndex = 3;
            this.tabAmplificadores.Text = "Amplificadores";
            this.tabAmplificadores.UseVisualStyleBackColor = true;
            // 
            // gbListaAmplificadores
            // 
            this.gbListaAmplificadores.Controls.Add(this.dgvAmplificadores);
            this.gbListaAmplificadores.Location = new System.Drawing.Point(15, 15);
            this.gbListaAmplificadores.Name = "gbListaAmplificadores";
            this.gbListaAmplificadores.Size = new System.Drawing.Size(558, 245);
            this.gbListaAmplificadores.TabIndex = 2;
            this.gbListaAmplificadores.TabStop = false;
            this.gbListaAmplificadores.Text = "Lista de amplificadores de la instalación";
            // 
            // dgvAmplificadores
            // 
            this.dgvAmplificadores.AllowUserToAddRows = false;
            this.dgvAmplificadores.AllowUserToDeleteRows = false;
            this.dgvAmplificadores.AllowUserToResizeColumns = false;
            this.dgvAmplificadores.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAmplificadores.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvAmplificadores.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAmplificadores.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgcAmplificador,
            this.dgcNumAmplificador,
            this.dgcEntrada1,
            this.dgcEntrada2,
            this.dgcEntrada3,
            this.dgcEntrada4});
            this.dgvAmplificadores.Location = new System.Drawing.Point(17, 28);
            this.dgvAmplificadores.Name = "dgvAmplificadores";
            this.dgvAmplificadores.RowHeadersVisible = false;
            this.dgvAmplificadores.Size = new System.Drawing.Size(525, 200);
            this.dgvAmplificadores.TabIndex = 3;
            // 
            // dgcAmplificador
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgcAmplificador.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgcAmplificador.HeaderText = "Amplificador";
            this.dgcAmplificador.Name = "dgcAmplificador";
            this.dgcAmplificador.ReadOnly = true;
            this.dgcAmplificador.Width = 120;
            // 
            // dgcNumAmplificador
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgcNumAmplificador.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgcNumAmplificador.HeaderText = "Núm";
            this.dgcNumAmplificador.Name = "dgcNumAmplificador";
            this.dgcNumAmplificador.ReadOnly = true;
            this.dgcNumAmplificador.Width = 60;
            // 
            // dgcEntrada1
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgcEntrada1.DefaultCellStyle = dataGridViewCellStyle10;
            this.dgcEntrada1.HeaderText = "Entrada 1";
            this.dgcEntrada1.Name = "dgcEntrada1";
            this.dgcEntrada1.Width = 80;
            // 
            // dgcEntrada2
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgcEntrada2.DefaultCellStyle = dataGridViewCellStyle11;
            this.dgcEntrada2.HeaderText = "Entrada 2";
            this.dgcEntrada2.Name = "dgcEntrada2";
            this.dgcEntrada2.Width = 80;
            // 
            // dgcEntrada3
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgcEntrada3.DefaultCellStyle = dataGridViewCellStyle12;
            this.dgcEntrada3.HeaderText = "Entrada 3";
            this.dgcEntrada3.Name = "dgcEntrada3";
            this.dgcEntrada3.Width = 80;
            // 
            // dgcEntrada4
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgcEntrada4.DefaultCellStyle = dataGridViewCellStyle13;
            this.dgcEntrada4.HeaderText = "Entrada 4";
            this.dgcEntrada4.Name = "dgcEntrada4";
            this.dgcEntrada4.Width = 80;
            // 
            // tabNivelesSalida
            // 
            this.tabNivelesSalida.Controls.Add(this.cbAplicar);
            this.tabNivelesSalida.Controls.Add(this.lbNivelSalida);
            this.tabNivelesSalida.Controls.Add(this.txtNivelSalida);
            this.tabNivelesSalida.Controls.Add(this.dgvNivelesSalida);
            this.tabNivelesSalida.Location = new System.Drawing.Point(4, 22);
            this.tabNivelesSalida.Name = "tabNivelesSalida";
            this.tabNivelesSalida.Padding = new System.Windows.Forms.Padding(3);
            this.tabNivelesSalida.Size = new System.Drawing.Size(685, 274);
            this.tabNivelesSalida.TabIndex = 1;
            this.tabNivelesSalida.Text = "Niveles de Salida";
            this.tabNivelesSalida.UseVisualStyleBackColor = true;
            // 
            // cbAplicar
            // 
            this.cbAplicar.AutoSize = true;
            this.cbAplicar.Location = new System.Drawing.Point(350, 247);
            this.cbAplicar.Name = "cbAplicar";
            this.cbAplicar.Size = new System.Drawing.Size(185, 17);
            this.cbAplicar.TabIndex = 7;
            this.cbAplicar.Text = "Aplicar EqOL a toda la instalación";
            this.cbAplicar.UseVisualStyleBackColor = true;
            // 
            // lbNivelSalida
            // 
            this.lbNivelSalida.AutoSize = true;
            this.lbNivelSalida.Location = new System.Drawing.Point(7, 248);
            this.lbNivelSalida.Name = "lbNivelSalida";
            this.lbNivelSalida.Size = new System.Drawing.Size(215, 13);
            this.lbNivelSalida.TabIndex = 5;
            this.lbNivelSalida.Text = "Nivel de salida de los amplificadores (dBuV):";
            // 
            // txtNivelSalida
            // 
            this.txtNivelSalida.Location = new System.Drawing.Point(228, 245);
            this.txtNivelSalida.Name = "txtNivelSalida";
            this.txtNivelSalida.Size = new System.Drawing.Size(55, 20);
            this.txtNivelSalida.TabIndex = 6;
            this.txtNivelSalida.Text = "110,00";
            // 
            // dgvNivelesSalida
            // 
            this.dgvNivelesSalida.AllowUserToAddRows = false;
            this.dgvNivelesSalida.AllowUserToDeleteRows = false;
            this.dgvNivelesSalida.AllowUserToResizeColumns = false;
            this.dgvNivelesSalida.AllowUserToResizeRows = false;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvNivelesSalida.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.dgvNivelesSalida.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNivelesSalida.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgcCanal,
            this.dgcTipoSeñal,
            this.dgcNum,
            this.dgcEqOL,
            this.dgcReg,
            this.dgcAmplEntrada,
            this.dgcSalidaEquipo,
            this.dgcSalidaEpOL,
            this.dgcSalidaAmpl});
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvNivelesSalida.DefaultCellStyle = dataGridViewCellStyle15;
            this.dgvNivelesSalida.Location = new System.Drawing.Point(6, 3);
            this.dgvNivelesSalida.Name = "dgvNivelesSalida";
            this.dgvNivelesSalida.RowHeadersVisible = false;
            this.dgvNivelesSalida.Size = new System.Drawing.Size(672, 236);
            this.dgvNivelesSalida.TabIndex = 4;
            this.dgvNivelesSalida.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvNivelesSalida_CellContentClick);
            // 
            // dgcCanal
            // 
            this.dgcCanal.HeaderText = "Canal";
            this.dgcCanal.Name = "dgcCanal";
            this.dgcCanal.ReadOnly = true;
            this.dgcCanal.Width = 55;
            // 
            // dgcTipoSeñal
            // 
            this.dgcTipoSeñal.HeaderText = "Tipo Señal";
            this.dgcTipoSeñal.Name = "dgcTipoSeñal";
            this.dgcTipoSeñal.ReadOnly = true;
            // 
            // dgcNum
            // 
            this.dgcNum.HeaderText = "Núm";
            this.dgcNum.Name = "dgcNum";
            this.dgcNum.ReadOnly = true;
            this.dgcNum.Width = 40;
            // 
            // dgcEqOL
            // 
            this.dgcEqOL.HeaderText = "EqOL";
            this.dgcEqOL.Name = "dgcEqOL";
            this.dgcEqOL.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgcEqOL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgcEqOL.Width = 40;
            // 
            // dgcReg
            // 
            this.dgcReg.HeaderText = "Reg";
            this.dgcReg.Name = "dgcReg";
            this.dgcReg.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgcReg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgcReg.Width = 40;
            // 
            // dgcAmplEntrada
            // 
            this.dgcAmplEntrada.HeaderText = "Ampl - Entrada";
            this.dgcAmplEntrada.Name = "dgcAmplEntrada";
            this.dgcAmplEntrada.ReadOnly = true;
            // 
            // dgcSalidaEquipo
            // 
            this.dgcSalidaEquipo.HeaderText = "Salida Equipo";
            this.dgcSalidaEquipo.Name = "dgcSalidaEquipo";
            this.dgcSalidaEquipo.ReadOnly = true;
            this.dgcSalidaEquipo.Width = 95;
            // 
            // dgcSalidaEpOL
            // 
            this.dgcSalidaEpOL.HeaderText = "Salida EqOL";
            this.dgcSalidaEpOL.Name = "dgcSalidaEpOL";
            this.dgcSalidaEpOL.Width = 90;
            // 
            // dgcSalidaAmpl
            // 
            this.dgcSalidaAmpl.HeaderText = "Salida Ampl";
            this.dgcSalidaAmpl.Name = "dgcSalidaAmpl";
            this.dgcSalidaAmpl.ReadOnly = true;
            this.dgcSalidaAmpl.Width = 85;
            // 
            // tabEspectro
            // 
            this.tabEspectro.Location = new System.Drawing.Point(4, 22);
            this.tabEspectro.Name = "tabEspectro";
            this.tabEspectro.Size = new System.Drawing.Size(685, 274);
            this.tabEspectro.TabIndex = 2;
            this.tabEspectro.Text = "Espectro";
            this.tabEspectro.UseVisualStyleBackColor = true;
            // 
            // tbInfo
            // 
            this.tbInfo.Location = new System.Drawing.Point(12, 318);
            this.tbInfo.Multiline = true;
            this.tbInfo.Name = "tbInfo";
            this.tbInfo.ReadOnly = true;
            this.tbInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbInfo.Size = new System.Drawing.Size(450, 84);
            this.tbInfo.TabIndex = 96;
            this.tbInfo.TabStop = false;
            // 
            // FormNivelesSalidaEqOL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(717, 413);
            this.ControlBox = false;
            this.Controls.Add(this.tbInfo);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btEnviar);
            this.Controls.Add(this.btRecibir);
            this.Controls.Add(this.btCerrar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNivelesSalidaEqOL";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Niveles de salida EqOL";
            this.Load += new System.EventHandler(this.FormNivelesSalidaEqOL_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormNivelesSalidaEqOL_FormClosed);
            this.tabControl1.ResumeLayout(false);
            this.tabNivelesEqOL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNivelesEqOL)).EndInit();
            this.tabAmplificadores.ResumeLayout(false);
            this.gbListaAmplificadores.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAmplificadores)).EndInit();
            this.tabNivelesSalida.ResumeLayout(false);
            this.tabNivelesSalida.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNivelesSalida)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btCerrar;
        private System.Windows.Forms.Button btRecibir;
        private System.Windows.Forms.Button btEnviar;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabNivelesEqOL;
        private System.Windows.Forms.TabPage tabNivelesSalida;
        private System.Windows.Forms.TabPage tabEspectro;
        private System.Windows.Forms.DataGridView dgvNivelesEqOL;
        private System.Windows.Forms.DataGridView dgvNivelesSalida;
        private System.Windows.Forms.CheckBox cbAplicar;
        private System.Windows.Forms.Label lbNivelSalida;
        private System.Windows.Forms.TextBox txtNivelSalida;
        private System.Windows.Forms.TabPage tabAmplificadores;
        private System.Windows.Forms.GroupBox gbListaAmplificadores;
        private System.Windows.Forms.DataGridView dgvAmplificadores;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcAmplificador;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcNumAmplificador;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgcEntrada1;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgcEntrada2;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgcEntrada3;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgcEntrada4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcCanal;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcTipoSeñal;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcNum;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgcEqOL;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgcReg;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcAmplEntrada;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcSalidaEquipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcSalidaEpOL;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcSalidaAmpl;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcTipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcValor;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcUnidad;
        private System.Windows.Forms.TextBox tbInfo;
    }
}
