/*
 * A fixed-size About dialog: InitializeComponent builds the labels, images, link and button with
 * placeholder texts, and InicializarIdioma then replaces those texts with resource strings for the
 * application's current culture, filled in with the product name, entry-assembly version and a
 * fixed product ID. Enter triggers the accept button, which closes the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;

using System.Resources;
using System.Reflection;
using System.Globalization;


namespace VisualizadorCabecera {
public class FormAcercaDe : Form {
    /// <summary>
    /// Read once, in the static initializer, before any dialog is built.
    /// </summary>
    public static string Version = System.Reflection.Assembly.GetEntryAssembly().GetName().Version.ToString();

    private Label lbVersion;
    private PictureBox pbImagen;
    private Label lbProductId;
    private Label lbAvisoLegal;
    private LinkLabel linkLabel1;
    private PictureBox pb8000series;
    private PictureBox pictureBox1;
    private Button btAceptar;
    private IContainer components = null;

    public FormAcercaDe(){
        InitializeComponent();

        // Must follow InitializeComponent: it replaces the designer's placeholder texts and needs
        // the labels to exist.
        InicializarIdioma();
    }

    public void InicializarIdioma(){
        CultureInfo myCurrentCulture = Application.CurrentCulture;


        // The base name must match the embedded resource's full name.
        ResourceManager resourceTextos = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetEntryAssembly());

        // Each title, version and product ID resource is a format pattern whose {0} gets the
        // argument; if a key is found in no culture, GetString returns null and String.Format
        // throws.
        this.Text = String.Format(resourceTextos.GetString("AcercaDe_Titulo", myCurrentCulture), Application.ProductName);

        lbVersion.Text = String.Format(resourceTextos.GetString("AcercaDe_Version", myCurrentCulture), Version);
        lbProductId.Text = String.Format(resourceTextos.GetString("AcercaDe_IdProducto", myCurrentCulture), "18CDA130-1F57-4878-8F6B-393AD0BE4352");
        lbAvisoLegal.Text = resourceTextos.GetString("AcercaDe_AvisoLegal", myCurrentCulture);
        btAceptar.Text = resourceTextos.GetString("General_Aceptar", myCurrentCulture);

    }

    private void btAceptar_Click(object sender, EventArgs e) {
        this.Close();
    }

    private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
        // On .NET Framework UseShellExecute defaults to true, so the URL opens in the default
        // browser.
        ProcessStartInfo sInfo = new ProcessStartInfo("http://www.vendor.example/");
        Process.Start(sInfo);
    }
    private void FormAcercaDe_FormClosed(object sender, FormClosedEventArgs e) {
    }

    /// <summary>
    /// InitializeComponent never assigns components, so it stays null and only the base cleanup
    /// runs.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// SuspendLayout and BeginInit defer layout and image setup until every property is set. The
    /// link text and the images are the only visible content that InicializarIdioma leaves as set
    /// here.
    /// </summary>
    private void InitializeComponent() {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(FormAcercaDe));
        this.lbVersion = new Label();
        this.pbImagen = new PictureBox();
        this.lbProductId = new Label();
        this.lbAvisoLegal = new Label();
        this.linkLabel1 = new LinkLabel();
        this.pb8000series = new PictureBox();
        this.pictureBox1 = new PictureBox();
        this.btAceptar = new Button();
        ((ISupportInitialize)(this.pbImagen)).BeginInit();
        ((ISupportInitialize)(this.pb8000series)).BeginInit();
        ((ISupportInitialize)(this.pictureBox1)).BeginInit();
        this.SuspendLayout();
        // 
        // lbVersion
        // 
        this.lbVersion.AutoSize = true;
        this.lbVersion.Location = new Point(12, 125);
        this.lbVersion.Name = "lbVersion";
        this.lbVersion.Size = new Size(75, 13);
        this.lbVersion.TabIndex = 0;
        this.lbVersion.Text = "Versión: 0.000";
        // 
        // pbImagen
        // 
        this.pbImagen.Image = ((Image)(resources.GetObject("pbImagen.Image")));
        this.pbImagen.Location = new Point(15, 12);
        this.pbImagen.Name = "pbImagen";
        this.pbImagen.Size = new Size(170, 95);
        this.pbImagen.SizeMode = PictureBoxSizeMode.StretchImage;
        this.pbImagen.TabIndex = 2;
        this.pbImagen.TabStop = false;
        // 
        // lbProductId
        // 
        this.lbProductId.AutoSize = true;
        this.lbProductId.Location = new Point(12, 139);
        this.lbProductId.Name = "lbProductId";
        this.lbProductId.Size = new Size(278, 13);
        this.lbProductId.TabIndex = 3;
        this.lbProductId.Text = "Product ID: 18CDA130-1F57-4878-8F6B-393AD0BE4352";
        // 
        // lbAvisoLegal
        // 
        this.lbAvisoLegal.Location = new Point(12, 165);
        this.lbAvisoLegal.Name = "lbAvisoLegal";
        this.lbAvisoLegal.Size = new Size(370, 125);
        this.lbAvisoLegal.TabIndex = 4;
        this.lbAvisoLegal.Text = resources.GetString("lbAvisoLegal.Text");
        this.lbAvisoLegal.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // linkLabel1
        // 
        this.linkLabel1.AutoSize = true;
        this.linkLabel1.Location = new Point(12, 300);
        this.linkLabel1.Name = "linkLabel1";
        this.linkLabel1.Size = new Size(134, 13);
        this.linkLabel1.TabIndex = 5;
        this.linkLabel1.TabStop = true;
        this.linkLabel1.Text = "Vendor Electronics Co.";
        this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
        // 
        // pb8000series
        // 
        this.pb8000series.Image = ((Image)(resources.GetObject("pb8000series.Image")));
        this.pb8000series.Location = new Point(283, 12);
        this.pb8000series.Name = "pb8000series";
        this.pb8000series.Size = new Size(99, 56);
        this.pb8000series.SizeMode = PictureBoxSizeMode.StretchImage;
        this.pb8000series.TabIndex = 6;
        this.pb8000series.TabStop = false;
        // 
        // pictureBox1
        // 
        this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
        this.pictureBox1.Location = new Point(273, 71);
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.Size = new Size(109, 37);
        this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
        this.pictureBox1.TabIndex = 7;
        this.pictureBox1.TabStop = false;
        // 
        // btAceptar
        // 
        this.btAceptar.Location = new Point(307, 293);
        this.btAceptar.Name = "btAceptar";
        this.btAceptar.Size = new Size(75, 23);
        this.btAceptar.TabIndex = 8;
        this.btAceptar.Click += new EventHandler(this.btAceptar_Click);
        // 
        // FormAcercaDe
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(394, 322);
        this.AcceptButton = this.btAceptar;
        this.Controls.Add(this.btAceptar);
        this.Controls.Add(this.pictureBox1);
        this.Controls.Add(this.pb8000series);
        this.Controls.Add(this.linkLabel1);
        this.Controls.Add(this.lbAvisoLegal);
        this.Controls.Add(this.lbProductId);
        this.Controls.Add(this.pbImagen);
        this.Controls.Add(this.lbVersion);
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FormAcercaDe";
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Acerca de Galvaro 8000 series";
        this.FormClosed += new FormClosedEventHandler(this.FormAcercaDe_FormClosed);
        ((ISupportInitialize)(this.pbImagen)).EndInit();
        ((ISupportInitialize)(this.pb8000series)).EndInit();
        ((ISupportInitialize)(this.pictureBox1)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
}
