/*
 * Drives and displays the sequence that programs an installation: first its header unit, then each
 * device in turn. Load raises ProgramarCebeceraEvent with the header configuration. After that,
 * each firing of FormPrincipal's static change event calls programacionEquipo, which raises
 * ProgramacionEquipoEvent for the device selected by ProgramacionesRealizadas; the owner must
 * advance that counter through the public property. When the counter reaches the device count plus
 * one, the end message is shown and the close button is enabled. A static error event halts the
 * sequence on screen, and both static subscriptions are removed when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using QuanoLix;

namespace VisualizadorCabecera
{
    /// <summary>
    /// Formulario que muestra las programaciones de los equipos de la instalación.
    /// 
    /// lbContador: Contador de programaciones ejecutadas.
    /// progressBar1: ProgreesBar para el contador de programaciones ejecutadas.
    /// *** El contador empieza en 1, porque 1 es la programación de la cabecera.
    /// btCerrar: Para cerrar el formulario.
    /// lbProgramando: Indica que feedback que indica que se están prograando los equipos.
    /// Dispone de los siguientes eventos:
    /// Programación Equipo: Programa todos los equipos de la instalación y actualiza el contador y el progressBar.
    /// Programación Cabecera: Programa la cabecera de la instalación.
    /// </summary>
    public partial class FormProgramacionInstalacion : Form
    {
        private Byte[] programacionCabecera;
        /// <summary>
        /// listaBastidores, listaEquipos and listaProgramaciones are read with the same index, so
        /// they must have the same length.
        /// </summary>
        private List<int> listaBastidores;
        private List<int> listaEquipos;
        private List<Byte[]> listaProgramaciones;
        public delegate void ProgramacionEquipoDelegate(Byte[] programacion, int bastidor, int equipo);
        private int programacionesRealizadas;
        /// <summary>
        /// Counts finished programmings, including the header, so it runs from 0 to the device
        /// count plus one.
        /// </summary>
        public int ProgramacionesRealizadas
        {
            get { return programacionesRealizadas; }
            set
            {
                programacionesRealizadas = value;
                // The value must stay within the progress bar's range of 0 to the device count
                // plus one, or ProgressBar throws ArgumentOutOfRangeException. These control
                // writes are not marshalled, so the setter must run on the UI thread.
                progressBar1.Value = value;
                lbContador.Text = String.Concat(value.ToString(), " / ", (listaEquipos.Count + 1).ToString());
                progressBar1.Refresh();
                lbContador.Refresh();

                return;
            }
        }

        public FormProgramacionInstalacion(Byte[] configuracionCabecera, List<int> bastidores, List<int> equipos, List<Byte[]> programaciones)
        {
            InitializeComponent();
            InicializarIdioma();

            programacionCabecera = configuracionCabecera;
            listaBastidores = bastidores;
            listaEquipos = equipos;
            listaProgramaciones = programaciones;
            this.programacionesRealizadas = 0;

            // The total is the device count plus one because the header is the first step; with 3
            // devices the label reads "0 / 4".
            this.lbContador.Text = String.Concat("0 / ", (listaEquipos.Count+1).ToString());

            this.progressBar1.Maximum = listaEquipos.Count+1;
            this.progressBar1.Value = 0;

            // FormPrincipal's events are static, so they keep a reference to this form until
            // FormProgramacionInstalacion_FormClosed removes the handlers.
            FormPrincipal.ProgramacionInstalacionChangedEvent += programacionEquipo;
            FormPrincipal.ProgramacionInstalacionErrorEvent += FormPrincipal_ProgramacionInstalacionErrorEvent;

            // The height of 185 leaves the log box, which starts at y=162, below the visible area.
            this.tbInfo.Visible = false;
            this.Height = 185;
        }

        private void InicializarIdioma()
        {
            CultureInfo ci = Application.CurrentCulture;
            // Replaces the designer texts with strings for the current culture, read from this
            // assembly's VisualizadorCabecera.VisualizadorCabecera resources.
            System.Resources.ResourceManager resources = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());
            this.Text = resources.GetString("ProgramandoInstalacion_Titulo", ci);
            this.lbProgramando.Text = resources.GetString("ProgramandoInstalacion_ProgramandoEquipos", ci);
        }

        private void FormProgramacionInstalacion_Load(object sender, EventArgs e)
        {
            CultureInfo ci = Application.CurrentCulture;
            System.Resources.ResourceManager resources = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());

            // Comprobamos si las comunicaciones están ocupadas
            if (FormPrincipal.SerialManager.EstadoComunicaciones == SerialManager.OpcionesEstadoComunicaciones.OCUPADO)
            {
                // When the serial link is busy, nothing is programmed. Only the close button is
                // enabled, and since ControlBox is off, btCerrar is the only way to leave the
                // form.
                tbInfo.Text = resources.GetString("Principal_ComunicacionesOcupadas", ci);
                btCerrar.Enabled = true;
            }
            else
            {                
                tbInfo.Text = resources.GetString("InfoSecuenciaProgramacionesInicio", ci) + Environment.NewLine;
                programarCabecera();
            }
        }

        #region Programacion Equipo

        public event Action<Byte[]> ProgramarCebeceraEvent;        
        public event ProgramacionEquipoDelegate ProgramacionEquipoEvent;

        /// <summary>
        /// Lanza la programación de la cabecera.
        /// </summary>
        private void programarCabecera()
        {
            // If nothing is subscribed, the header is not sent and nothing else happens.
            if (ProgramarCebeceraEvent != null)                
                ProgramarCebeceraEvent(programacionCabecera);
        }


        /// <summary>
        /// Lanza la programación del siguiente equipo o finaliza la secuencia de programaciones.
        /// </summary>
        private void programacionEquipo()
        {
            // The counter already includes the header, so the device index is the counter minus
            // one. With 3 devices, counts 1, 2 and 3 send entries 0, 1 and 2, and count 4 takes
            // the end branch. The counter must be at least 1 when this runs, or the index is -1.
            if (listaProgramaciones.Count > 0 && listaProgramaciones.Count + 1 > programacionesRealizadas)
            {
                if (ProgramacionEquipoEvent != null)                
                    ProgramacionEquipoEvent(listaProgramaciones[programacionesRealizadas-1], listaBastidores[programacionesRealizadas-1], listaEquipos[programacionesRealizadas-1]);
            }

            else if (listaProgramaciones.Count + 1 == programacionesRealizadas)
            {
                CultureInfo ci = Application.CurrentCulture;
                System.Resources.ResourceManager resources = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());
                String str = resources.GetString("InfoSecuenciaProgramacionesFin", ci);
                this.lbProgramando.Text = str;

                ActualizarInformacion(str + Environment.NewLine);

                btCerrar.Enabled = true;
            }
        }

        #endregion

        #region Botones

        private void btCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormProgramacionInstalacion_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Detaching here stops the static events from calling into a closed form.
            FormPrincipal.ProgramacionInstalacionChangedEvent -= programacionEquipo;
            FormPrincipal.ProgramacionInstalacionErrorEvent -= FormPrincipal_ProgramacionInstalacionErrorEvent;
        }

        #endregion

        #region Feedback

        private void FormPrincipal_ProgramacionInstalacionErrorEvent()
        {
            CultureInfo ci = Application.CurrentCulture;
            System.Resources.ResourceManager resources = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());
            lbProgramando.Text = resources.GetString("ProgramandoInstalacion_ErrorProgramación", ci);  

            // Restores the cursor, replaces the OK image with the embedded cerrar.png and enables
            // the button, so the user can close the form after a failure.
            this.Cursor = Cursors.Arrow;
            btCerrar.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("VisualizadorCabecera.Resources.cerrar.png"));
            btCerrar.Enabled = true;
        }

        public void ActualizarInformacion(String str)
        {
            // When called from another thread, Invoke runs this method again on the UI thread and
            // waits for it to finish.
            if (tbInfo.InvokeRequired)
                this.Invoke(new Action<String>(ActualizarInformacion), new object[] { str });
            else
            {
                tbInfo.Text += str;

                // Moving the caret to the end and scrolling keeps the newest line in view.
                tbInfo.SelectionStart = tbInfo.Text.Length;
                tbInfo.ScrollToCaret();
                tbInfo.Refresh();
            }
        }

        #endregion
    }
}
