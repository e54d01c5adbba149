/*
 * Lets the user choose a COM port from a list the caller supplies, and reports the choice through
 * SelectedComPort once the form closes. The caller sets ComPorts before showing the form; this
 * fills the combo box and preselects the first entry, and that selection enables the accept
 * button. A port name is left in SelectedComPort only when the user accepts with an item selected.
 * Any other way of closing leaves null, because FormClosing clears the value whenever
 * isComPortSelected is false.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace VisualizadorCabecera
{
    // Formulario para seleccionar el puerto de comunicaciones
    public partial class FormSeleccionarPuertoCom : Form
    {
        #region Properties
        /// <summary>
        /// List of COM Ports.
        /// </summary>
        public List<string> ComPorts
        {
            get
            {
                return comPorts;
            }

            set
            {
                comPorts = value;
                // Items are appended without clearing the box, so setting the list twice shows
                // each port twice. A null list throws here.
                comPorts.ForEach(com => cmbComPorts.Items.Add(com));

                // Setting index 0 raises SelectedIndexChanged, which enables btAceptar; an empty
                // list leaves the button disabled.
                if (cmbComPorts.Items.Count > 0)
                    cmbComPorts.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The COM port selected in the combo box.
        /// </summary>
        public string SelectedComPort
        {
            get;

            private set;
        }
        #endregion

        #region Member Variables
        /// <summary>
        /// Boolean variable to tell us whether a COM port was selected or not.
        /// </summary>
        bool isComPortSelected = false;

        /// <summary>
        /// Variable to store List of COM Ports.
        /// </summary>
        List<string> comPorts = null;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public FormSeleccionarPuertoCom()
        {
            InitializeComponent();
            InicializarIdioma();
        }
        #endregion

        private void InicializarIdioma()
        {
            CultureInfo ci = Application.CurrentCulture;
            // Reads the strings from the entry assembly, that is, the executable that started the
            // process.
            System.Resources.ResourceManager resources = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetEntryAssembly());
            this.Text = resources.GetString("SeleccionarPuerto_Titulo", ci);
            lbMensaje.Text = resources.GetString("SeleccionarPuerto_Mensaje", ci);
            linkDeviceManager.Text =
    resources.GetString("SeleccionarPuerto_AbrirAdministradorDispositivos", ci);


            ToolTip tpAyuda = new ToolTip();
            tpAyuda.AutoPopDelay = 5000;
            tpAyuda.InitialDelay = 500;
            tpAyuda.ReshowDelay = 500;
            tpAyuda.ShowAlways = true;
            tpAyuda.SetToolTip(btAceptar, resources.GetString("General_Aceptar", ci));
            tpAyuda.SetToolTip(btCerrar, resources.GetString("General_Cerrar", ci));
        }

        private void FormSeleccionarPuertoCom_Load(object sender, EventArgs e)
        {            
            SelectedComPort = null;
        }


        private void FormSeleccionarPuertoCom_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!isComPortSelected)
            {
                SelectedComPort = null;
            }
        }

        private void cmbComPorts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The button is never disabled again once any item has been selected.
            btAceptar.Enabled = true;
        }

        #region Buttons Events
        private void btAceptar_Click(object sender, EventArgs e)
        {
            // With no selection the form still closes, and FormClosing then leaves SelectedComPort
            // null.
            if (cmbComPorts.SelectedIndex > -1)
            {
                SelectedComPort = cmbComPorts.SelectedItem as string;
                isComPortSelected = true;
            }

            this.Close();
        }

        private void btCerrar_Click(object sender, EventArgs e)
        {                        
            // FormClosing replaces this empty string with null, because isComPortSelected is still
            // false at that point.
            SelectedComPort = String.Empty;
            this.Close();
        }

        private void linkDeviceManager_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the Windows Device Manager console so the user can see which COM ports exist.
            System.Diagnostics.Process.Start("devmgmt.msc");
        }
        #endregion
    }
}
