using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using CabeceraUserControls;


namespace VisualizadorCabecera {
	public partial class FormPrincipal : Form {


	
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPrincipal));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.archivoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.abrirInstalaciónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cerrarInstalaciónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fileMenuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.guardarInstalaciónBásicaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.guardarInstalaciónCompletaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fileMenuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.informeDeLaInstalaciónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.imprimirInstalaciónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fileMenuSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.salirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ediciónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copiarModuloToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pegarModuloToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editMenuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.guardarMóduloToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importarMóduloToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editMenuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.copiarInstalaciónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pegarInstalaciónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importarInstalaciónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.configuraciónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.conexiónMCULPUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.localUSBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.localLANToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.establecerIPLocalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.remotaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.comunicacionesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.idiomaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.configurationMenuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.chequearLCNsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.chequearSIDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.configurationMenuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.guardarTramasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.instalaciónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.datosDeLaInstalaciónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.configuraciónRemotaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.installationMenuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.canalesDeSalidaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.asignacionAutomaticaDeCanalesDeSalidaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.nivelDeSalidaEqOLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tablasNITToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.actualizaciónDelFirmwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.monitorizarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.monitorizaciónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.alarmasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.logsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.installationMenuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.memorizarInstalaciónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.recuperarDatosInicialesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.generarInformeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ayudaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ayudaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.abrirManualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.acercaDeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.usuarioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cerrarSesiónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabelDate = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabelTime = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
			this.toolStripStatusLabelMensaje = new System.Windows.Forms.ToolStripStatusLabel();
			this.Timer_lbStatusStripTime = new System.Windows.Forms.Timer(this.components);
			this.secondCounterTimer = new System.Windows.Forms.Timer(this.components);
			this.tbInfo = new System.Windows.Forms.TextBox();
			this.pbLogo8000series = new System.Windows.Forms.PictureBox();
			this.pbLogoGalvaro = new System.Windows.Forms.PictureBox();
			this.pbFondo = new System.Windows.Forms.PictureBox();
			this.toolStrip2 = new System.Windows.Forms.ToolStrip();
			this.tslbEstadoConexion = new System.Windows.Forms.ToolStripLabel();
			this.toolbarSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbtConectar = new System.Windows.Forms.ToolStripButton();
			this.tsbtDesconectar = new System.Windows.Forms.ToolStripButton();
			this.tsbtRefrescar = new System.Windows.Forms.ToolStripButton();
			this.toolbarSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbtMemorizarInstalacion = new System.Windows.Forms.ToolStripButton();
			this.tsbtRestaurarInstalacion = new System.Windows.Forms.ToolStripButton();
			this.tslbEspacio = new System.Windows.Forms.ToolStripLabel();
			this.tslbEquipo = new System.Windows.Forms.ToolStripLabel();
			this.contextMenuStripEquipo = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.copiarMóduloContextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pegarMóduloContextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.moduleContextMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.guardarMóduloToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.importarMóduloContextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStripInstalacion = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.guardarInstalaciónBásicaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.guardarInstalaciónCompletaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.intallationContextMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.importarInstalaciónToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.ucTreeView1 = new CabeceraUserControls.ucTreeView();
			this.ucPanel1 = new CabeceraUserControls.ucPanel();
			this.menuStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbLogo8000series)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbLogoGalvaro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbFondo)).BeginInit();
			this.toolStrip2.SuspendLayout();
			this.contextMenuStripEquipo.SuspendLayout();
			this.contextMenuStripInstalacion.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.archivoToolStripMenuItem,
            this.ediciónToolStripMenuItem,
            this.configuraciónToolStripMenuItem,
            this.instalaciónToolStripMenuItem,
            this.ayudaToolStripMenuItem,
            this.usuarioToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(1018, 24);
			this.menuStrip1.TabIndex = 1;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// archivoToolStripMenuItem
			// 
			this.archivoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.abrirInstalaciónToolStripMenuItem,
            this.cerrarInstalaciónToolStripMenuItem,
            this.fileMenuSeparator1,
            this.guardarInstalaciónBásicaToolStripMenuItem,
            this.guardarInstalaciónCompletaToolStripMenuItem,
            this.fileMenuSeparator2,
            this.informeDeLaInstalaciónToolStripMenuItem,
            this.imprimirInstalaciónToolStripMenuItem,
            this.fileMenuSeparator3,
            this.salirToolStripMenuItem});
			this.archivoToolStripMenuItem.Name = "archivoToolStripMenuItem";
			this.archivoToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
			this.archivoToolStripMenuItem.Text = "Archivo";
			this.archivoToolStripMenuItem.Click += new System.EventHandler(this.menuGeneralMenuItem_Click);
			// 
			// abrirInstalaciónToolStripMenuItem
			// 
			this.abrirInstalaciónToolStripMenuItem.Name = "abrirInstalaciónToolStripMenuItem";
			this.abrirInstalaciónToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.abrirInstalaciónToolStripMenuItem.Text = "Abrir Instalación...";
			this.abrirInstalaciónToolStripMenuItem.Click += new System.EventHandler(this.abrirInstalaciónToolStripMenuItem_Click);
			// 
			// cerrarInstalaciónToolStripMenuItem
			// 
			this.cerrarInstalaciónToolStripMenuItem.Enabled = false;
			this.cerrarInstalaciónToolStripMenuItem.Name = "cerrarInstalaciónToolStripMenuItem";
			this.cerrarInstalaciónToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.cerrarInstalaciónToolStripMenuItem.Text = "Cerrar Instalación";
			this.cerrarInstalaciónToolStripMenuItem.Click += new System.EventHandler(this.cerrarInstalaciónToolStripMenuItem_Click);
			// 
			// fileMenuSeparator1
			// 
			this.fileMenuSeparator1.Name = "fileMenuSeparator1";
			this.fileMenuSeparator1.Size = new System.Drawing.Size(235, 6);
			// 
			// guardarInstalaciónBásicaToolStripMenuItem
			// 
			this.guardarInstalaciónBásicaToolStripMenuItem.Enabled = false;
			this.guardarInstalaciónBásicaToolStripMenuItem.Name = "guardarInstalaciónBásicaToolStripMenuItem";
			this.guardarInstalaciónBásicaToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.guardarInstalaciónBásicaToolStripMenuItem.Text = "Guardar instalación básica...";
			this.guardarInstalaciónBásicaToolStripMenuItem.Click += new System.EventHandler(this.guardarInstalaciónBásicaToolStripMenuItem_Click);
			// 
			// guardarInstalaciónCompletaToolStripMenuItem
			// 
			this.guardarInstalaciónCompletaToolStripMenuItem.Enabled = false;
			this.guardarInstalaciónCompletaToolStripMenuItem.Name = "guardarInstalaciónCompletaToolStripMenuItem";
			this.guardarInstalaciónCompletaToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.guardarInstalaciónCompletaToolStripMenuItem.Text = "Guardar instalación completa...";
			this.guardarInstalaciónCompletaToolStripMenuItem.Click += new System.EventHandler(this.guardarInstalaciónCompletaToolStripMenuItem_Click);
			// 
			// fileMenuSeparator2
			// 
			this.fileMenuSeparator2.Name = "fileMenuSeparator2";
			this.fileMenuSeparator2.Size = new System.Drawing.Size(235, 6);
			// 
			// informeDeLaInstalaciónToolStripMenuItem
			// 
			this.informeDeLaInstalaciónToolStripMenuItem.Name = "informeDeLaInstalaciónToolStripMenuItem";
			this.informeDeLaInstalaciónToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.informeDeLaInstalaciónToolStripMenuItem.Text = "Informe de la instalación";
			this.informeDeLaInstalaciónToolStripMenuItem.Visible = false;
			// 
			// imprimirInstalaciónToolStripMenuItem
			// 
			this.imprimirInstalaciónToolStripMenuItem.Name = "imprimirInstalaciónToolStripMenuItem";
			this.imprimirInstalaciónToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.imprimirInstalaciónToolStripMenuItem.Text = "Imprimir instalación";
			this.imprimirInstalaciónToolStripMenuItem.Visible = false;
			// 
			// fileMenuSeparator3
			// 
			this.fileMenuSeparator3.Name = "fileMenuSeparator3";
			this.fileMenuSeparator3.Size = new System.Drawing.Size(235, 6);
			this.fileMenuSeparator3.Visible = false;
			// 
			// salirToolStripMenuItem
			// 
			this.salirToolStripMenuItem.Name = "salirToolStripMenuItem";
			this.salirToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.salirToolStripMenuItem.Text = "Salir";
			this.salirToolStripMenuItem.Click += new System.EventHandler(this.salirToolStripMenuItem_Click);
			// 
			// ediciónToolStripMenuItem
			// 
			this.ediciónToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copiarModuloToolStripMenuItem,
            this.pegarModuloToolStripMenuItem,
            this.editMenuSeparator1,
            this.guardarMóduloToolStripMenuItem,
            this.importarMóduloToolStripMenuItem,
            this.editMenuSeparator2,
            this.copiarInstalaciónToolStripMenuItem,
            this.pegarInstalaciónToolStripMenuItem,
            this.importarInstalaciónToolStripMenuItem});
			this.ediciónToolStripMenuItem.Enabled = false;
			this.ediciónToolStripMenuItem.Name = "ediciónToolStripMenuItem";
			this.ediciónToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
			this.ediciónToolStripMenuItem.Text = "Edición";
			this.ediciónToolStripMenuItem.Click += new System.EventHandler(this.menuGeneralMenuItem_Click);
			// 
			// copiarModuloToolStripMenuItem
			// 
			this.copiarModuloToolStripMenuItem.Enabled = false;
			this.copiarModuloToolStripMenuItem.Name = "copiarModuloToolStripMenuItem";
			this.copiarModuloToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.copiarModuloToolStripMenuItem.Text = "Copiar módulo";
			this.copiarModuloToolStripMenuItem.Click += new System.EventHandler(this.copiarModuloToolStripMenuItem_Click);
			// 
			// pegarModuloToolStripMenuItem
			// 
			this.pegarModuloToolStripMenuItem.Enabled = false;
			this.pegarModuloToolStripMenuItem.Name = "pegarModuloToolStripMenuItem";
			this.pegarModuloToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.pegarModuloToolStripMenuItem.Text = "Pegar módulo";
			this.pegarModuloToolStripMenuItem.Click += new System.EventHandler(this.pegarModuloToolStripMenuItem_Click);
			// 
			// editMenuSeparator1
			// 
			this.editMenuSeparator1.Name = "editMenuSeparator1";
			this.editMenuSeparator1.Size = new System.Drawing.Size(177, 6);
			// 
			// guardarMóduloToolStripMenuItem
			// 
			this.guardarMóduloToolStripMenuItem.Name = "guardarMóduloToolStripMenuItem";
			this.guardarMóduloToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.guardarMóduloToolStripMenuItem.Text = "Guardar módulo";
			this.guardarMóduloToolStripMenuItem.Click += new System.EventHandler(this.guardarMóduloToolStripMenuItem_Click);
			// 
			// importarMóduloToolStripMenuItem
			// 
			this.importarMóduloToolStripMenuItem.Name = "importarMóduloToolStripMenuItem";
			this.importarMóduloToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.importarMóduloToolStripMenuItem.Text = "Importar módulo";
			this.importarMóduloToolStripMenuItem.Click += new System.EventHandler(this.importarMóduloToolStripMenuItem_Click);
			// 
			// editMenuSeparator2
			// 
			this.editMenuSeparator2.Name = "editMenuSeparator2";
			this.editMenuSeparator2.Size = new System.Drawing.Size(177, 6);
			// 
			// copiarInstalaciónToolStripMenuItem
			// 
			this.copiarInstalaciónToolStripMenuItem.Name = "copiarInstalaciónToolStripMenuItem";
			this.copiarInstalaciónToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.copiarInstalaciónToolStripMenuItem.Text = "Copiar instalación";
			this.copiarInstalaciónToolStripMenuItem.Visible = false;
			this.copiarInstalaciónToolStripMenuItem.Click += new System.EventHandler(this.copiarInstalaciónToolStripMenuItem_Click);
			// 
			// pegarInstalaciónToolStripMenuItem
			// 
			this.pegarInstalaciónToolStripMenuItem.Enabled = false;
			this.pegarInstalaciónToolStripMenuItem.Name = "pegarInstalaciónToolStripMenuItem";
			this.pegarInstalaciónToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.pegarInstalaciónToolStripMenuItem.Text = "Pegar instalación";
			this.pegarInstalaciónToolStripMenuItem.Visible = false;
			this.pegarInstalaciónToolStripMenuItem.Click += new System.EventHandler(this.pegarInstalaciónToolStripMenuItem_Click);
			// 
			// importarInstalaciónToolStripMenuItem
			// 
			this.importarInstalaciónToolStripMenuItem.Name = "importarInstalaciónToolStripMenuItem";
			this.importarInstalaciónToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.importarInstalaciónToolStripMenuItem.Text = "Importar instalación";
			this.importarInstalaciónToolStripMenuItem.Click += new System.EventHandler(this.importarInstalaciónToolStripMenuItem_Click);
			// 
			// configuraciónToolStripMenuItem
			// 
			this.configuraciónToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.conexiónMCULPUToolStripMenuItem,
            this.comunicacionesToolStripMenuItem,
            this.idiomaToolStripMenuItem,
            this.configurationMenuSeparator1,
            this.chequearLCNsToolStripMenuItem,
            this.chequearSIDToolStripMenuItem,
            this.configurationMenuSeparator2,
            this.guardarTramasToolStripMenuItem});
			this.configuraciónToolStripMenuItem.Name = "configuraciónToolStripMenuItem";
			this.configuraciónToolStripMenuItem.Size = new System.Drawing.Size(95, 20);
			this.configuraciónToolStripMenuItem.Text = "Configuración";
			this.configuraciónToolStripMenuItem.Click += new System.EventHandler(this.menuGeneralMenuItem_Click);
			// 
			// conexiónMCULPUToolStripMenuItem
			// 
			this.conexiónMCULPUToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.localUSBToolStripMenuItem,
            this.localLANToolStripMenuItem,
            this.remotaToolStripMenuItem});
			this.conexiónMCULPUToolStripMenuItem.Name = "conexiónMCULPUToolStripMenuItem";
			this.conexiónMCULPUToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.conexiónMCULPUToolStripMenuItem.Text = "Conexión MCU/LPU";
			// 
			// localUSBToolStripMenuItem
			// 
			this.localUSBToolStripMenuItem.CheckOnClick = true;
			this.localUSBToolStripMenuItem.Name = "localUSBToolStripMenuItem";
			this.localUSBToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.localUSBToolStripMenuItem.Text = "Local (USB)";
			this.localUSBToolStripMenuItem.Click += new System.EventHandler(this.localUSBToolStripMenuItem_Click);
			// 
			// localLANToolStripMenuItem
			// 
			this.localLANToolStripMenuItem.CheckOnClick = true;
			this.localLANToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.establecerIPLocalToolStripMenuItem});
			this.localLANToolStripMenuItem.Name = "localLANToolStripMenuItem";
			this.localLANToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.localLANToolStripMenuItem.Text = "Local (LAN)";
			this.localLANToolStripMenuItem.Click += new System.EventHandler(this.localLANToolStripMenuItem_Click);
			// 
			// establecerIPLocalToolStripMenuItem
			// 
			this.establecerIPLocalToolStripMenuItem.Name = "establecerIPLocalToolStripMenuItem";
			this.establecerIPLocalToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
			this.establecerIPLocalToolStripMenuItem.Text = "Establecer IP local";
			this.establecerIPLocalToolStripMenuItem.Click += new System.EventHandler(this.establecerIPLocalToolStripMenuItem_Click);
			// 
			// remotaToolStripMenuItem
			// 
			this.remotaToolStripMenuItem.CheckOnClick = true;
			this.remotaToolStripMenuItem.Name = "remotaToolStripMenuItem";
			this.remotaToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.remotaToolStripMenuItem.Text = "Remota";
			this.remotaToolStripMenuItem.Click += new System.EventHandler(this.remotaToolStripMenuItem_Click);
			// 
			// comunicacionesToolStripMenuItem
			// 
			this.comunicacionesToolStripMenuItem.Name = "comunicacionesToolStripMenuItem";
			this.comunicacionesToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.comunicacionesToolStripMenuItem.Text = "Comunicaciones";
			this.comunicacionesToolStripMenuItem.Visible = false;
			// 
			// idiomaToolStripMenuItem
			// 
			this.idiomaToolStripMenuItem.Name = "idiomaToolStripMenuItem";
			this.idiomaToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.idiomaToolStripMenuItem.Text = "Idioma";
			this.idiomaToolStripMenuItem.Click += new System.EventHandler(this.idiomaToolStripMenuItem_Click);
			// 
			// configurationMenuSeparator1
			// 
			this.configurationMenuSeparator1.Name = "configurationMenuSeparator1";
			this.configurationMenuSeparator1.Size = new System.Drawing.Size(177, 6);
			// 
			// chequearLCNsToolStripMenuItem
			// 
			this.chequearLCNsToolStripMenuItem.CheckOnClick = true;
			this.chequearLCNsToolStripMenuItem.Name = "chequearLCNsToolStripMenuItem";
			this.chequearLCNsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.chequearLCNsToolStripMenuItem.Text = "Chequear LCNs";
			this.chequearLCNsToolStripMenuItem.Click += new System.EventHandler(this.chequearLCNsToolStripMenuItem_Click);
			// 
			// chequearSIDToolStripMenuItem
			// 
			this.chequearSIDToolStripMenuItem.CheckOnClick = true;
			this.chequearSIDToolStripMenuItem.Name = "chequearSIDToolStripMenuItem";
			this.chequearSIDToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.chequearSIDToolStripMenuItem.Text = "Chequear SID";
			this.chequearSIDToolStripMenuItem.Click += new System.EventHandler(this.chequearSIDToolStripMenuItem_Click);
			// 
			// configurationMenuSeparator2
			// 
			this.configurationMenuSeparator2.Name = "configurationMenuSeparator2";
			this.configurationMenuSeparator2.Size = new System.Drawing.Size(177, 6);
			// 
			// guardarTramasToolStripMenuItem
			// 
			this.guardarTramasToolStripMenuItem.CheckOnClick = true;
			this.guardarTramasToolStripMenuItem.Name = "guardarTramasToolStripMenuItem";
			this.guardarTramasToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.guardarTramasToolStripMenuItem.Text = "Guardar tramas";
			this.guardarTramasToolStripMenuItem.Click += new System.EventHandler(this.guardarTramasToolStripMenuItem_Click);
			// 
			// instalaciónToolStripMenuItem
			// 
			this.instalaciónToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.datosDeLaInstalaciónToolStripMenuItem,
            this.configuraciónRemotaToolStripMenuItem,
            this.installationMenuSeparator1,
            this.canalesDeSalidaToolStripMenuItem,
            this.asignacionAutomaticaDeCanalesDeSalidaToolStripMenuItem,
            this.nivelDeSalidaEqOLToolStripMenuItem,
            this.tablasNITToolStripMenuItem,
            this.actualizaciónDelFirmwareToolStripMenuItem,
            this.monitorizarToolStripMenuItem,
            this.installationMenuSeparator2,
            this.memorizarInstalaciónToolStripMenuItem,
            this.recuperarDatosInicialesToolStripMenuItem,
            this.generarInformeToolStripMenuItem});
			this.instalaciónToolStripMenuItem.Enabled = false;
			this.instalaciónToolStripMenuItem.Name = "instalaciónToolStripMenuItem";
			this.instalaciónToolStripMenuItem.Size = new System.Drawing.Size(76, 20);
			this.instalaciónToolStripMenuItem.Text = "Instalación";
			this.instalaciónToolStripMenuItem.Click += new System.EventHandler(this.menuGeneralMenuItem_Click);
			// 
			// datosDeLaInstalaciónToolStripMenuItem
			// 
			this.datosDeLaInstalaciónToolStripMenuItem.Name = "datosDeLaInstalaciónToolStripMenuItem";
			this.datosDeLaInstalaciónToolStripMenuItem.Size = new System.Drawing.Size(306, 22);
			this.datosDeLaInstalaciónToolStripMenuItem.Text = "Datos de la instalación";
			this.datosDeLaInstalaciónToolStripMenuItem.Click += new System.EventHandler(this.datosDeLaInstalaciónToolStripMenuItem_Click);
			// 
			// configuraciónRemotaToolStripMenuItem
			// 
			this.configuraciónRemotaToolStripMenuItem.Name = "configuraciónRemotaToolStripMenuItem";
			this.configuraciónRemotaToolStripMenuItem.Size = new System.Drawing.Size(306, 22);
			this.configuraciónRemotaToolStripMenuItem.Text = "Configuración remota";
			this.configuraciónRemotaToolStripMenuItem.Click += new System.EventHandler(this.configuraciónRemotaToolStripMenuItem_Click);
			// 
			// installationMenuSeparator1
			// 
			this.installationMenuSeparator1.Name = "installationMenuSeparator1";
			this.installationMenuSeparator1.Size = new System.Drawing.Size(303, 6);
			// 
			// canalesDeSalidaToolStripMenuItem
			// 
			this.canalesDeSalidaToolStripMenuItem.Name = "canalesDeSalidaToolStripMenuItem";
			this.canalesDeSalidaToolStripMenuItem.Size = new System.Drawing.Size(306, 22);
			this.canalesDeSalidaToolStripMenuItem.Text = "Canales de salida";
			this.canalesDeSalidaToolStripMenuItem.Click += new System.EventHandler(this.canalesDeSalidaToolStripMenuItem_Click);
			// 
			// asignacionAutomaticaDeCanalesDeSalidaToolStripMenuItem
			// 
			this.asignacionAutomaticaDeCanalesDeSalidaToolStripMenuItem.Name = "asignacionAutomaticaDeCanalesDeSalidaToolStripMenuItem";
			this.asignacionAutomaticaDeCanalesDeSalidaToolStripMenuItem.Size = new System.Drawing.Size(306, 22);
			this.asignacionAutomaticaDeCanalesDeSalidaToolStripMenuItem.Text = "Asignacion automatica de Canales de Salida";
			this.asignacionAutomaticaDeCanalesDeSalidaToolStripMenuItem.Click += new System.EventHandler(this.asignacionAutomaticaDeCanalesDeSalidaToolStripMenuItem_Click);
			// 
			// nivelDeSalidaEqOLToolStripMenuItem
			// 
			this.nivelDeSalidaEqOLToolStripMenuItem.Name = "nivelDeSalidaEqOLToolStripMenuItem";
			this.nivelDeSalidaEqOLToolStripMenuItem.Size = new System.Drawing.Size(306, 22);
			this.nivelDeSalidaEqOLToolStripMenuItem.Text = "Nivel de salida EqOL";
			this.nivelDeSalidaEqOLToolStripMenuItem.Visible = false;
			this.nivelDeSalidaEqOLToolStripMenuItem.Click += new System.EventHandler(this.nivelDeSalidaEqOLToolStripMenuItem_Click);
			// 
			// tablasNITToolStripMenuItem
			// 
			this.tablasNITToolStripMenuItem.Name = "tablasNITToolStripMenuItem";
			this.tablasNITToolStripMenuItem.Size = new System.Drawing.Size(306, 22);
			this.tablasNITToolStripMenuItem.Text = "Tablas NIT";
			this.tablasNITToolStripMenuItem.Click += new System.EventHandler(this.tablasNITToolStripMenuItem_Click);
			// 
			// actualizaciónDelFirmwareToolStripMenuItem
			// 
			this.actualizaciónDelFirmwareToolStripMenuItem.Name = "actualizaciónDelFirmwareToolStripMenuItem";
			this.actualizaciónDelFirmwareToolStripMenuItem.Size = new System.Drawing.Size(306, 22);
			this.actualizaciónDelFirmwareToolStripMenuItem.Text = "Actualización del firmware";
			this.actualizaciónDelFirmwareToolStripMenuItem.Click += new System.EventHandler(this.actualizaciónDelFirmwareToolStripMenuItem_Click);
			// 
			// monitorizarToolStripMenuItem
			// 
			this.monitorizarToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.monitorizaciónToolStripMenuItem,
            this.alarmasToolStripMenuItem,
            this.logsToolStripMenuItem});
			this.monitorizarToolStripMenuItem.Name = "monitorizarToolStripMenuItem";
			this.monitorizarToolStripMenuItem.Size = new System.Drawing.Size(306, 22);
			this.monitorizarToolStripMenuItem.Text = "Monitorización";
			// 
			// monitorizaciónToolStripMenuItem
			// 
			this.monitorizaciónToolStripMenuItem.Name = "monitorizaciónToolStripMenuItem";
			this.monitorizaciónToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
			this.monitorizaciónToolStripMenuItem.Text = "Monitorización";
			this.monitorizaciónToolStripMenuItem.Visible = false;
			this.monitorizaciónToolStripMenuItem.Click += new System.EventHandler(this.monitorizaciónToolStripMenuItem_Click);
			// 
			// alarmasToolStripMenuItem
			// 
			this.alarmasToolStripMenuItem.Name = "alarmasToolStripMenuItem";
			this.alarmasToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
			this.alarmasToolStripMenuItem.Text = "Alarmas";
			this.alarmasToolStripMenuItem.Click += new System.EventHandler(this.alarmasToolStripMenuItem_Click);
			// 
			// logsToolStripMenuItem
			// 
			this.logsToolStripMenuItem.Name = "logsToolStripMenuItem";
			this.logsToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
			this.logsToolStripMenuItem.Text = "Logs";
			this.logsToolStripMenuItem.Click += new System.EventHandler(this.logsToolStripMenuItem_Click);
			// 
			// installationMenuSeparator2
			// 
			this.installationMenuSeparator2.Name = "installationMenuSeparator2";
			this.installationMenuSeparator2.Size = new System.Drawing.Size(303, 6);
			this.installationMenuSeparator2.Visible = false;
			// 
			// memorizarInstalaciónToolStripMenuItem
			// 
			this.memorizarInstalaciónToolStripMenuItem.Enabled = false;
			this.memorizarInstalaciónToolStripMenuItem.Name = "memorizarInstalaciónToolStripMenuItem";
			this.memorizarInstalaciónToolStripMenuItem.Size = new System.Drawing.Size(306, 22);
			this.memorizarInstalaciónToolStripMenuItem.Text = "Memorizar instalación";
			this.memorizarInstalaciónToolStripMenuItem.Visible = false;
			this.memorizarInstalaciónToolStripMenuItem.Click += new System.EventHandler(this.memorizarInstalaciónToolStripMenuItem_Click);
			// 
			// recuperarDatosInicialesToolStripMenuItem
			// 
			this.recuperarDatosInicialesToolStripMenuItem.Enabled = false;
			this.recuperarDatosInicialesToolStripMenuItem.Name = "recuperarDatosInicialesToolStripMenuItem";
			this.recuperarDatosInicialesToolStripMenuItem.Size = new System.Drawing.Size(306, 22);
			this.recuperarDatosInicialesToolStripMenuItem.Text = "Recuperar datos iniciales";
			this.recuperarDatosInicialesToolStripMenuItem.Visible = false;
			this.recuperarDatosInicialesToolStripMenuItem.Click += new System.EventHandler(this.recuperarDatosInicialesToolStripMenuItem_Click);
			// 
			// generarInformeToolStripMenuItem
			// 
			this.generarInformeToolStripMenuItem.Name = "generarInformeToolStripMenuItem";
			this.generarInformeToolStripMenuItem.Size = new System.Drawing.Size(306, 22);
			this.generarInformeToolStripMenuItem.Text = "Generar informe";
			this.generarInformeToolStripMenuItem.Click += new System.EventHandler(this.generarInformeToolStripMenuItem_Click);
			// 
			// ayudaToolStripMenuItem
			// 
			this.ayudaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ayudaToolStripMenuItem1,
            this.abrirManualToolStripMenuItem,
            this.acercaDeToolStripMenuItem});
			this.ayudaToolStripMenuItem.Name = "ayudaToolStripMenuItem";
			this.ayudaToolStripMenuItem.Size = new System.Drawing.Size(53, 20);
			this.ayudaToolStripMenuItem.Text = "Ayuda";
			this.ayudaToolStripMenuItem.Click += new System.EventHandler(this.menuGeneralMenuItem_Click);
			// 
			// ayudaToolStripMenuItem1
			// 
			this.ayudaToolStripMenuItem1.Name = "ayudaToolStripMenuItem1";
			this.ayudaToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
			this.ayudaToolStripMenuItem1.Text = "Ayuda";
			this.ayudaToolStripMenuItem1.Visible = false;
			// 
			// abrirManualToolStripMenuItem
			// 
			this.abrirManualToolStripMenuItem.Name = "abrirManualToolStripMenuItem";
			this.abrirManualToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.abrirManualToolStripMenuItem.Text = "Abrir manual...";
			this.abrirManualToolStripMenuItem.Click += new System.EventHandler(this.abrirManualToolStripMenuItem_Click);
			// 
			// acercaDeToolStripMenuItem
			// 
			this.acercaDeToolStripMenuItem.Name = "acercaDeToolStripMenuItem";
			this.acercaDeToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.acercaDeToolStripMenuItem.Text = "Acerca de...";
			this.acercaDeToolStripMenuItem.Click += new System.EventHandler(this.acercaDeToolStripMenuItem_Click);
			// 
			// usuarioToolStripMenuItem
			// 
			this.usuarioToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.usuarioToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cerrarSesiónToolStripMenuItem});
			this.usuarioToolStripMenuItem.Name = "usuarioToolStripMenuItem";
			this.usuarioToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
			this.usuarioToolStripMenuItem.Text = "Usuario";
			this.usuarioToolStripMenuItem.Visible = false;
			// 
			// cerrarSesiónToolStripMenuItem
			// 
			this.cerrarSesiónToolStripMenuItem.Name = "cerrarSesiónToolStripMenuItem";
			this.cerrarSesiónToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
			this.cerrarSesiónToolStripMenuItem.Text = "Cerrar sesión";
			this.cerrarSesiónToolStripMenuItem.Click += new System.EventHandler(this.cerrarSesiónToolStripMenuItem_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelDate,
            this.toolStripStatusLabelTime,
            this.toolStripProgressBar1,
            this.toolStripStatusLabelMensaje});
			this.statusStrip1.Location = new System.Drawing.Point(0, 683);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(1018, 24);
			this.statusStrip1.SizingGrip = false;
			this.statusStrip1.TabIndex = 4;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabelDate
			// 
			this.toolStripStatusLabelDate.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
			this.toolStripStatusLabelDate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripStatusLabelDate.Name = "toolStripStatusLabelDate";
			this.toolStripStatusLabelDate.Size = new System.Drawing.Size(140, 19);
			this.toolStripStatusLabelDate.Text = "toolStripStatusLabelDate";
			// 
			// toolStripStatusLabelTime
			// 
			this.toolStripStatusLabelTime.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
			this.toolStripStatusLabelTime.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripStatusLabelTime.Name = "toolStripStatusLabelTime";
			this.toolStripStatusLabelTime.Size = new System.Drawing.Size(143, 19);
			this.toolStripStatusLabelTime.Text = "toolStripStatusLabelTime";
			// 
			// toolStripProgressBar1
			// 
			this.toolStripProgressBar1.Name = "toolStripProgressBar1";
			this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 18);
			// 
			// toolStripStatusLabelMensaje
			// 
			this.toolStripStatusLabelMensaje.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
			this.toolStripStatusLabelMensaje.Name = "toolStripStatusLabelMensaje";
			this.toolStripStatusLabelMensaje.Size = new System.Drawing.Size(160, 19);
			this.toolStripStatusLabelMensaje.Text = "toolStripStatusLabelMensaje";
			// 
			// Timer_lbStatusStripTime
			// 
			this.Timer_lbStatusStripTime.Enabled = true;
			this.Timer_lbStatusStripTime.Interval = 30000;
			this.Timer_lbStatusStripTime.Tick += new System.EventHandler(this.Timer_lbStatusStripTime_Tick);
			// 
			// secondCounterTimer
			// 
			this.secondCounterTimer.Interval = 1000;
			this.secondCounterTimer.Tick += new System.EventHandler(this.timerSegundero_Tick);
			// 
			// tbInfo
			// 
			this.tbInfo.BackColor = System.Drawing.Color.White;
			this.tbInfo.Location = new System.Drawing.Point(354, 622);
			this.tbInfo.Multiline = true;
			this.tbInfo.Name = "tbInfo";
			this.tbInfo.ReadOnly = true;
			this.tbInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tbInfo.Size = new System.Drawing.Size(457, 60);
			this.tbInfo.TabIndex = 8;
			this.tbInfo.TabStop = false;
			this.tbInfo.Visible = false;
			// 
			// pbLogo8000series
			// 
			this.pbLogo8000series.Image = ((System.Drawing.Image)(resources.GetObject("pbLogo8000series.Image")));
			this.pbLogo8000series.Location = new System.Drawing.Point(5, 630);
			this.pbLogo8000series.Name = "pbLogo8000series";
			this.pbLogo8000series.Size = new System.Drawing.Size(91, 50);
			this.pbLogo8000series.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pbLogo8000series.TabIndex = 9;
			this.pbLogo8000series.TabStop = false;
			// 
			// pbLogoGalvaro
			// 
			this.pbLogoGalvaro.Image = ((System.Drawing.Image)(resources.GetObject("pbLogoGalvaro.Image")));
			this.pbLogoGalvaro.Location = new System.Drawing.Point(100, 630);
			this.pbLogoGalvaro.Name = "pbLogoGalvaro";
			this.pbLogoGalvaro.Size = new System.Drawing.Size(145, 50);
			this.pbLogoGalvaro.TabIndex = 10;
			this.pbLogoGalvaro.TabStop = false;
			this.pbLogoGalvaro.Visible = false;
			// 
			// pbFondo
			// 
			this.pbFondo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbFondo.BackgroundImage")));
			this.pbFondo.Location = new System.Drawing.Point(310, 130);
			this.pbFondo.Name = "pbFondo";
			this.pbFondo.Size = new System.Drawing.Size(510, 450);
			this.pbFondo.TabIndex = 11;
			this.pbFondo.TabStop = false;
			// 
			// toolStrip2
			// 
			this.toolStrip2.AutoSize = false;
			this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslbEstadoConexion,
            this.toolbarSeparator1,
            this.tsbtConectar,
            this.tsbtDesconectar,
            this.tsbtRefrescar,
            this.toolbarSeparator2,
            this.tsbtMemorizarInstalacion,
            this.tsbtRestaurarInstalacion,
            this.tslbEspacio,
            this.tslbEquipo});
			this.toolStrip2.Location = new System.Drawing.Point(0, 24);
			this.toolStrip2.Name = "toolStrip2";
			this.toolStrip2.Size = new System.Drawing.Size(1018, 24);
			this.toolStrip2.TabIndex = 13;
			this.toolStrip2.Text = "toolStrip2";
			// 
			// tslbEstadoConexion
			// 
			this.tslbEstadoConexion.AutoSize = false;
			this.tslbEstadoConexion.Image = ((System.Drawing.Image)(resources.GetObject("tslbEstadoConexion.Image")));
			this.tslbEstadoConexion.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tslbEstadoConexion.Name = "tslbEstadoConexion";
			this.tslbEstadoConexion.Size = new System.Drawing.Size(32, 22);
			// 
			// toolbarSeparator1
			// 
			this.toolbarSeparator1.Name = "toolbarSeparator1";
			this.toolbarSeparator1.Size = new System.Drawing.Size(6, 24);
			// 
			// tsbtConectar
			// 
			this.tsbtConectar.AutoSize = false;
			this.tsbtConectar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtConectar.Image = ((System.Drawing.Image)(resources.GetObject("tsbtConectar.Image")));
			this.tsbtConectar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsbtConectar.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtConectar.Name = "tsbtConectar";
			this.tsbtConectar.Size = new System.Drawing.Size(38, 22);
			this.tsbtConectar.Text = "Conectar XX";
			this.tsbtConectar.Click += new System.EventHandler(this.tsbtConectar_Click);
			// 
			// tsbtDesconectar
			// 
			this.tsbtDesconectar.AutoSize = false;
			this.tsbtDesconectar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtDesconectar.Enabled = false;
			this.tsbtDesconectar.Image = ((System.Drawing.Image)(resources.GetObject("tsbtDesconectar.Image")));
			this.tsbtDesconectar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsbtDesconectar.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtDesconectar.Name = "tsbtDesconectar";
			this.tsbtDesconectar.Size = new System.Drawing.Size(37, 22);
			this.tsbtDesconectar.Text = "toolStripButton1";
			this.tsbtDesconectar.Click += new System.EventHandler(this.tsbtDesconectar_Click);
			// 
			// tsbtRefrescar
			// 
			this.tsbtRefrescar.AutoSize = false;
			this.tsbtRefrescar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtRefrescar.Enabled = false;
			this.tsbtRefrescar.Image = ((System.Drawing.Image)(resources.GetObject("tsbtRefrescar.Image")));
			this.tsbtRefrescar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsbtRefrescar.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtRefrescar.Name = "tsbtRefrescar";
			this.tsbtRefrescar.Size = new System.Drawing.Size(27, 22);
			this.tsbtRefrescar.Text = "toolStripButton2";
			this.tsbtRefrescar.Click += new System.EventHandler(this.tsbtRefrescar_Click);
			// 
			// toolbarSeparator2
			// 
			this.toolbarSeparator2.Name = "toolbarSeparator2";
			this.toolbarSeparator2.Size = new System.Drawing.Size(6, 24);
			// 
			// tsbtMemorizarInstalacion
			// 
			this.tsbtMemorizarInstalacion.AutoSize = false;
			this.tsbtMemorizarInstalacion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtMemorizarInstalacion.Enabled = false;
			this.tsbtMemorizarInstalacion.Image = ((System.Drawing.Image)(resources.GetObject("tsbtMemorizarInstalacion.Image")));
			this.tsbtMemorizarInstalacion.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsbtMemorizarInstalacion.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtMemorizarInstalacion.Name = "tsbtMemorizarInstalacion";
			this.tsbtMemorizarInstalacion.Size = new System.Drawing.Size(24, 22);
			this.tsbtMemorizarInstalacion.Text = "toolStripButton3";
			this.tsbtMemorizarInstalacion.Click += new System.EventHandler(this.tsbtMemorizarInstalacion_Click);
			// 
			// tsbtRestaurarInstalacion
			// 
			this.tsbtRestaurarInstalacion.AutoSize = false;
			this.tsbtRestaurarInstalacion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtRestaurarInstalacion.Enabled = false;
			this.tsbtRestaurarInstalacion.Image = ((System.Drawing.Image)(resources.GetObject("tsbtRestaurarInstalacion.Image")));
			this.tsbtRestaurarInstalacion.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsbtRestaurarInstalacion.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtRestaurarInstalacion.Name = "tsbtRestaurarInstalacion";
			this.tsbtRestaurarInstalacion.Size = new System.Drawing.Size(40, 22);
			this.tsbtRestaurarInstalacion.Text = "toolStripButton4";
			this.tsbtRestaurarInstalacion.Click += new System.EventHandler(this.tsbtRestaurarInstalacion_Click);
			// 
			// tslbEspacio
			// 
			this.tslbEspacio.AutoSize = false;
			this.tslbEspacio.Name = "tslbEspacio";
			this.tslbEspacio.Size = new System.Drawing.Size(210, 21);
			// 
			// tslbEquipo
			// 
			this.tslbEquipo.AutoSize = false;
			this.tslbEquipo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tslbEquipo.Name = "tslbEquipo";
			this.tslbEquipo.Size = new System.Drawing.Size(530, 21);
			// 
			// contextMenuStripEquipo
			// 
			this.contextMenuStripEquipo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copiarMóduloContextToolStripMenuItem,
            this.pegarMóduloContextToolStripMenuItem,
            this.moduleContextMenuSeparator,
            this.guardarMóduloToolStripMenuItem1,
            this.importarMóduloContextToolStripMenuItem});
			this.contextMenuStripEquipo.Name = "contextMenuStrip1";
			this.contextMenuStripEquipo.Size = new System.Drawing.Size(175, 98);
			this.contextMenuStripEquipo.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.contextMenuStrip1_Closing);
			this.contextMenuStripEquipo.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			// 
			// copiarMóduloContextToolStripMenuItem
			// 
			this.copiarMóduloContextToolStripMenuItem.Name = "copiarMóduloContextToolStripMenuItem";
			this.copiarMóduloContextToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.copiarMóduloContextToolStripMenuItem.Text = "Copiar módulo";
			this.copiarMóduloContextToolStripMenuItem.Click += new System.EventHandler(this.copiarMóduloContextToolStripMenuItem_Click);
			// 
			// pegarMóduloContextToolStripMenuItem
			// 
			this.pegarMóduloContextToolStripMenuItem.Name = "pegarMóduloContextToolStripMenuItem";
			this.pegarMóduloContextToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.pegarMóduloContextToolStripMenuItem.Text = "Pegar módulo";
			this.pegarMóduloContextToolStripMenuItem.Click += new System.EventHandler(this.pegarMóduloContextToolStripMenuItem_Click);
			// 
			// moduleContextMenuSeparator
			// 
			this.moduleContextMenuSeparator.Name = "moduleContextMenuSeparator";
			this.moduleContextMenuSeparator.Size = new System.Drawing.Size(171, 6);
			// 
			// guardarMóduloToolStripMenuItem1
			// 
			this.guardarMóduloToolStripMenuItem1.Name = "guardarMóduloToolStripMenuItem1";
			this.guardarMóduloToolStripMenuItem1.Size = new System.Drawing.Size(174, 22);
			this.guardarMóduloToolStripMenuItem1.Text = "Guardar módulo...";
			this.guardarMóduloToolStripMenuItem1.Click += new System.EventHandler(this.guardarMóduloToolStripMenuItem1_Click);
			// 
			// importarMóduloContextToolStripMenuItem
			// 
			this.importarMóduloContextToolStripMenuItem.Name = "importarMóduloContextToolStripMenuItem";
			this.importarMóduloContextToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.importarMóduloContextToolStripMenuItem.Text = "Importar módulo...";
			this.importarMóduloContextToolStripMenuItem.Click += new System.EventHandler(this.importarMóduloContextToolStripMenuItem_Click);
			// 
			// contextMenuStripInstalacion
			// 
			this.contextMenuStripInstalacion.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.guardarInstalaciónBásicaToolStripMenuItem1,
            this.guardarInstalaciónCompletaToolStripMenuItem1,
            this.intallationContextMenuSeparator,
            this.importarInstalaciónToolStripMenuItem1});
			this.contextMenuStripInstalacion.Name = "contextMenuStripInstalacion";
			this.contextMenuStripInstalacion.Size = new System.Drawing.Size(239, 76);
			this.contextMenuStripInstalacion.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.contextMenuStrip1_Closing);
			// 
			// guardarInstalaciónBásicaToolStripMenuItem1
			// 
			this.guardarInstalaciónBásicaToolStripMenuItem1.Name = "guardarInstalaciónBásicaToolStripMenuItem1";
			this.guardarInstalaciónBásicaToolStripMenuItem1.Size = new System.Drawing.Size(238, 22);
			this.guardarInstalaciónBásicaToolStripMenuItem1.Text = "Guardar instalación básica...";
			this.guardarInstalaciónBásicaToolStripMenuItem1.Click += new System.EventHandler(this.guardarInstalaciónBásicaToolStripMenuItem1_Click);
			// 
			// guardarInstalaciónCompletaToolStripMenuItem1
			// 
			this.guardarInstalaciónCompletaToolStripMenuItem1.Name = "guardarInstalaciónCompletaToolStripMenuItem1";
			this.guardarInstalaciónCompletaToolStripMenuItem1.Size = new System.Drawing.Size(238, 22);
			this.guardarInstalaciónCompletaToolStripMenuItem1.Text = "Guardar instalación completa...";
			this.guardarInstalaciónCompletaToolStripMenuItem1.Click += new System.EventHandler(this.guardarInstalaciónCompletaToolStripMenuItem1_Click);
			// 
			// intallationContextMenuSeparator
			// 
			this.intallationContextMenuSeparator.Name = "intallationContextMenuSeparator";
			this.intallationContextMenuSeparator.Size = new System.Drawing.Size(235, 6);
			// 
			// importarInstalaciónToolStripMenuItem1
			// 
			this.importarInstalaciónToolStripMenuItem1.Name = "importarInstalaciónToolStripMenuItem1";
			this.importarInstalaciónToolStripMenuItem1.Size = new System.Drawing.Size(238, 22);
			this.importarInstalaciónToolStripMenuItem1.Text = "Importar instalación...";
			this.importarInstalaciónToolStripMenuItem1.Click += new System.EventHandler(this.importarInstalaciónToolStripMenuItem1_Click);
			// 
			// ucTreeView1
			// 
			this.ucTreeView1.HideSelection = false;
			this.ucTreeView1.ImageIndex = 0;
			this.ucTreeView1.Location = new System.Drawing.Point(5, 52);
			this.ucTreeView1.Name = "ucTreeView1";
			this.ucTreeView1.SelectedImageIndex = 0;
			this.ucTreeView1.Size = new System.Drawing.Size(240, 575);
			this.ucTreeView1.TabIndex = 1;
			this.ucTreeView1.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.ucTreeView1_BeforeSelect);
			this.ucTreeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ucTreeView1_AfterSelect);
			this.ucTreeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.ucTreeView1_NodeMouseClick);
			this.ucTreeView1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ucTreeView1_MouseMove);
			// 
			// ucPanel1
			// 
			this.ucPanel1.AutoScroll = true;
			this.ucPanel1.BackColor = System.Drawing.SystemColors.Control;
			this.ucPanel1.FrameControl = null;
			this.ucPanel1.InstallationControl = null;
			this.ucPanel1.Location = new System.Drawing.Point(253, 52);
			this.ucPanel1.ModuleControl = null;
			this.ucPanel1.Name = "ucPanel1";
			this.ucPanel1.Size = new System.Drawing.Size(590, 623);
			this.ucPanel1.State = CabeceraUserControls.PanelStates.ShowingInstallation;
			this.ucPanel1.TabIndex = 7;
			this.ucPanel1.TabStop = false;
			this.ucPanel1.Visible = false;
			this.ucPanel1.ModulePressed += new CabeceraUserControls.Utils.ModulePressedDelegate(this.ucPanel_EquipoPulsado);
			// 
			// FormPrincipal
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1018, 707);
			this.Controls.Add(this.toolStrip2);
			this.Controls.Add(this.pbLogoGalvaro);
			this.Controls.Add(this.pbLogo8000series);
			this.Controls.Add(this.tbInfo);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.ucTreeView1);
			this.Controls.Add(this.ucPanel1);
			this.Controls.Add(this.pbFondo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.MaximizeBox = false;
			this.Name = "FormPrincipal";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "8000 series";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPrincipalFormClosing);
			this.Load += new System.EventHandler(this.FormPrincipalLoad);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbLogo8000series)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbLogoGalvaro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbFondo)).EndInit();
			this.toolStrip2.ResumeLayout(false);
			this.toolStrip2.PerformLayout();
			this.contextMenuStripEquipo.ResumeLayout(false);
			this.contextMenuStripInstalacion.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

	}
}
