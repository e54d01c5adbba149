/*
 * Dialog for viewing and changing the LAN IP kept in Settings.IpLanLocal. The constructor builds
 * the controls, puts in the localized texts and tooltips, loads the stored IP into the text box
 * and gives both buttons images from embedded resources. Accept checks the trimmed text with
 * IPAddress.TryParse. A valid address is saved and the dialog closes with OK; an invalid one shows
 * an error, restores the stored value and leaves the dialog open. Cancel closes without touching
 * the setting.
 */
using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using CabeceraUserControls.Utils;

namespace VisualizadorCabecera
{
    /// <summary>
    /// Edita la IP del equipo para la conexión local LAN (Settings.IpLanLocal), la que usa
    /// FormPrincipal como SerialManager.IPRemota al conectar por LAN.
    /// </summary>
    public partial class FormEstablecerIpLocal : Form
    {
        public FormEstablecerIpLocal()
        {
            // This must run first, because every following line uses controls that
            // InitializeComponent creates.
            InitializeComponent();

            // Overwrites the designer's fixed title and label text with strings for the current
            // culture.
            InicializarIdioma();

            tbIp.Text = Properties.Settings.Default.IpLanLocal;

            // The manifest resource names must match the embedded file paths exactly, including
            // the namespace prefix.
            btAceptar.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("VisualizadorCabecera.Resources.OK.png"));
            btCancelar.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("VisualizadorCabecera.Resources.cerrar.png"));
        }

        private void InicializarIdioma()
        {
            System.Globalization.CultureInfo culture = Application.CurrentCulture;
            System.Resources.ResourceManager res = new System.Resources.ResourceManager("VisualizadorCabecera.VisualizadorCabecera", System.Reflection.Assembly.GetExecutingAssembly());

            this.Text = res.GetString("EstablecerIpLocal_Titulo", culture);
            lbIp.Text = res.GetString("ConfiguracionRemota_LanIp", culture);

            ToolTip tpAyuda = new ToolTip();
            tpAyuda.AutoPopDelay = 5000;
            tpAyuda.InitialDelay = 500;
            tpAyuda.ReshowDelay = 500;
            tpAyuda.ShowAlways = true;
            tpAyuda.SetToolTip(btAceptar, res.GetString("General_Aceptar", culture));
            tpAyuda.SetToolTip(btCancelar, res.GetString("General_Cancelar", culture));
        }

        private void btAceptar_Click(object sender, EventArgs e)
        {
            // Same check as the remote configuration: an address IPAddress.TryParse rejects is
            // refused with its message and the dialog stays open.
            IPAddress ip;
            if (!IPAddress.TryParse(tbIp.Text.Trim(), out ip))
            {
                MessageBoxHelper.Show(this, "ConfiguracionRemota_IPNoValida", "General_Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Putting back the stored value means a rejected entry never stays in the box to
                // be accepted later.
                tbIp.Text = Properties.Settings.Default.IpLanLocal;
                return;
            }

            Properties.Settings.Default.IpLanLocal = tbIp.Text.Trim();
            Properties.Settings.Default.Save();

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btCancelar_Click(object sender, EventArgs e)
        {
            // Closing a modal dialog this way leaves its DialogResult as Cancel, so the caller
            // sees no change.
            Close();
        }
    }
}
