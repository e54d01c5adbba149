/*
 * Shows and edits the headend's installation settings and standard settings, and sends only the
 * values the user changed. On load it fills the controls from the cached configuration, then asks
 * for a fresh read unless working offline. On send it validates the edited time and date, builds a
 * change script from the fields that differ from the stored baseline, locks the form and raises
 * the programming event. Each later update notification refills the form and, while programming,
 * runs one pending follow-up step (equipment reread, then the standard question) before unlocking.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using CabeceraUserControls.Utils;
using QuanoLix;

namespace VisualizadorCabecera
{
    /// <summary>
    /// Formulario de los datos de la instalación: datos globales de la cabecera (sección 1 DATOS) y
    /// standard analógico (sección 2 STANDARD ANALOGICO).
    /// 
    /// Al abrirse muestra la configuración de la cabecera y pide su lectura (LecturaParametrosGlobalesEvent);
    /// FormPrincipal avisa con ProgramacionDatosInstalacionChangedEvent cuando la tiene.
    /// btEnviar: Envía sólo los valores cambiados, como "&lt;c&gt;\r&lt;s&gt;\r1\rDATOS\r...&lt;/s&gt;\r&lt;/c&gt;\r" (ProgramarParametrosGlobalesEvent).
    /// Si ha cambiado la tabla de canales se vuelven a leer los canales de los equipos (LecturaEquipoEvent) y
    /// si ha cambiado el standard se pregunta si se aplica el chequeo de standard a los equipos
    /// (ProgramarParametroStandardEnEquiposEvent).
    /// </summary>
    public partial class FormDatosInstalacion : Form
    {
        /// <summary>
        /// Every event is raised only when it has a subscriber; with none, the request is silently
        /// skipped, and after a send the form stays locked because no notification will arrive.
        /// </summary>
        public event Action LecturaParametrosGlobalesEvent;
        public event Action<string> ProgramarParametrosGlobalesEvent;
        public event Action<string> ProgramarParametroStandardEnEquiposEvent;
        public event Action LecturaEquipoEvent;

        /// <summary>
        /// Valores mostrados al rellenar el formulario; un control distinto de su valor es un cambio.
        /// </summary>
        private string hora = string.Empty;
        private string fecha = string.Empty;
        private string nombreInstalacion = string.Empty;
        private string fechaInstalacion = string.Empty;
        private bool channelCheck;
        private string channelList = string.Empty;
        private bool standardCheck;
        private string standard = string.Empty;

        /// <summary>
        /// Pasos pendientes tras la programación de la cabecera.
        /// </summary>
        private bool pendienteLecturaEquipos = false;
        /// <summary>
        /// Set by examinarCambios and consumed by datosInstalacionActualizados, one per
        /// notification, channel reread first and standard question second.
        /// </summary>
        private bool pendienteStandard = false;

        /// <summary>
        /// Order matters: index 0 is used to format long times and index 1 short ones, when the
        /// loaded time is shifted by the elapsed seconds.
        /// </summary>
        private static readonly string[] formatosHora = new string[] { "HH:mm:ss", "HH:mm" };
        private static readonly string[] formatosFecha = new string[] { "dd/MM/yyyy", "dd/MM/yy", "dd/MM" };

        /// <summary>
        /// Seconds since the headend was presented. The time loaded at presentation is shown moved on
        /// by them until the headend's own time is read.
        /// </summary>
        private int segundosTranscurridos;
        /// <summary>
        /// Read only by the Load handler, so it must be set before the form is shown to take
        /// effect.
        /// </summary>
        public int SegundosTranscurridos
        {
            get { return segundosTranscurridos; }
            set { segundosTranscurridos = value; }
        }

        private bool trabajandoSinConexion;
        public bool TrabajandoSinConexion
        {
            get { return trabajandoSinConexion; }
            set
            {
                trabajandoSinConexion = value;
                // Hides sending and disables each control placed directly on a tab page; setting
                // false re-enables every one of them, whatever its previous state.
                btEnviar.Visible = !value;
                foreach (TabPage tab in tabControl1.TabPages)
                    foreach (Control control in tab.Controls)
                        control.Enabled = !value;
            }
        }

        private bool programando = false;
        public bool Programando
        {
            get { return programando; }
            set
            {
                programando = value;
                // Locks the whole tab control rather than each control, so clearing it does not
                // undo the per-control disabling done for offline work.
                tabControl1.Enabled = !value;
                btEnviar.Enabled = !value;
                btCerrar.Enabled = !value;

                // Only datosInstalacionActualizados clears this after a send, so the form stays
                // locked until the update notification chain finishes.
                if (value)
                    this.Cursor = Cursors.WaitCursor;
                else
                    this.Cursor = Cursors.Arrow;
            }
        }

        public FormDatosInstalacion()
        {
            InitializeComponent();
            InicializarIdioma();

            // Static event: FormClosed removes the handler.
            FormPrincipal.ProgramacionDatosInstalacionChangedEvent += datosInstalacionActualizados;
        }

        private void InicializarIdioma()
        {
            CultureInfo ci = Application.CurrentCulture;
            // Every text comes from this resource set in the current culture; a missing key gives
            // a null text.
            ResourceManager rm = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());

            this.Text = rm.GetString("DatosInstalacion_Titulo", ci);
            tabDatos.Text = rm.GetString("DatosInstalacion_PestañaDatos", ci);
            tabHoraFecha.Text = rm.GetString("DatosInstalacion_PestañaHoraYFecha", ci);
            tabStandard.Text = rm.GetString("DatosInstalacion_PestañaStandardAnalogico", ci);
            lbNombreInstalacion.Text = rm.GetString("DatosInstalacion_InstallationName", ci);
            lbFechaInstalacion.Text = rm.GetString("DatosInstalacion_InstallationDate", ci);
            cbChannelCheck.Text = rm.GetString("DatosInstalacion_ChannelCheck", ci);
            lbChannelList.Text = rm.GetString("DatosInstalacion_ChannelList", ci);
            lbHora.Text = rm.GetString("DatosInstalacion_Time", ci);
            lbFecha.Text = rm.GetString("DatosInstalacion_Date", ci);
            cbStandardCheck.Text = rm.GetString("DatosInstalacion_PestañaStandardAnalogico", ci);
            lbStandard.Text = rm.GetString("DatosInstalacion_Standard", ci);
            btEnviar.Text = rm.GetString("General_Enviar", ci);
            btCerrar.Text = rm.GetString("General_Cerrar", ci);
        }

        /// <summary>
        /// The cached values appear at once, shifted by the elapsed seconds; the fresh read only
        /// arrives later through the update notification, which refills with no shift.
        /// </summary>
        private void FormDatosInstalacion_Load(object sender, EventArgs e)
        {
            RellenarDatos(segundosTranscurridos);

            if (!trabajandoSinConexion)
            {
                if (LecturaParametrosGlobalesEvent != null)
                    LecturaParametrosGlobalesEvent();
            }
        }

        #region Datos

        /// <summary>
        /// Rellena los controles con la configuración de la cabecera y guarda los valores mostrados.
        /// </summary>
        /// <param name="segundos">Segundos que se suman a la hora leída.</param>
        private void RellenarDatos(int segundos)
        {
            // Each section is refilled only when present; a null section leaves its controls and
            // baseline values as they were.
            HeadendConfiguration configuracion = FormPrincipal.Headend.ConfiguracionCabecera;

            if (configuracion.Datos != null)
            {
                DateTime dt;
                hora = configuracion.Datos.Time;
                // Example: "10:59:50" with 15 seconds parses and becomes "11:00:05", because
                // length 8 selects HH:mm:ss; "10:59" with 90 seconds becomes "11:00", dropping
                // seconds. A text that fails both formats is kept unchanged. Crossing midnight
                // does not move the date.
                if (segundos != 0 && DateTime.TryParseExact(hora, formatosHora, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                    hora = dt.AddSeconds(segundos).ToString(hora.Length > 5 ? formatosHora[0] : formatosHora[1], CultureInfo.InvariantCulture);
                fecha = configuracion.Datos.Date;
                nombreInstalacion = configuracion.Datos.InstallationName;
                fechaInstalacion = configuracion.Datos.InstallationDate;
                channelCheck = configuracion.Datos.ChannelCheck;
                channelList = configuracion.Datos.ChannelList;

                txtHora.Text = hora;
                txtFecha.Text = fecha;
                txtNombreInstalacion.Text = nombreInstalacion;
                txtFechaInstalacion.Text = fechaInstalacion;
                cbChannelCheck.Checked = channelCheck;
                rellenarCombo(cbChannelList, channelList, configuracion.Datos.ChannelListOptions);
            }

            if (configuracion.StandardAnalogico != null)
            {
                standardCheck = configuracion.StandardAnalogico.StandardCheck;
                standard = configuracion.StandardAnalogico.Standard;

                cbStandardCheck.Checked = standardCheck;
                rellenarCombo(cbStandard, standard, configuracion.StandardAnalogico.StandardOptions);
            }
        }

        /// <summary>
        /// Rebuilds the list from the options and selects the current value, so an untouched combo
        /// always compares equal to its baseline in examinarCambios.
        /// </summary>
        private void rellenarCombo(ComboBox combo, string valor, List<string> opciones)
        {
            combo.Items.Clear();
            if (opciones != null)
                foreach (string opcion in opciones)
                    combo.Items.Add(opcion);
            // A value missing from the options is appended so that it can still be selected and
            // shown.
            if (!combo.Items.Contains(valor))
                combo.Items.Add(valor);
            combo.SelectedItem = valor;
        }

        /// <summary>
        /// Devuelve el texto de programación con los valores cambiados, o "" si no hay cambios.
        /// </summary>
        private string examinarCambios()
        {
            // Each field that differs from its baseline adds a begin/value/end block carrying the
            // parameter number and name used by the headend; unchanged fields add nothing.
            string datos = string.Empty;
            if (txtHora.Text != hora)
            {
                datos += Parameter.ParameterBeginToXml(1, "TIME");
                datos += Parameter.TextToXml(txtHora.Text);
                datos += Parameter.ParameterEndToXml();
            }
            if (txtFecha.Text != fecha)
            {
                datos += Parameter.ParameterBeginToXml(2, "DATE");
                datos += Parameter.TextToXml(txtFecha.Text);
                datos += Parameter.ParameterEndToXml();
            }
            if (txtNombreInstalacion.Text != nombreInstalacion)
            {
                datos += Parameter.ParameterBeginToXml(3, "INSTALLATION NAME");
                datos += Parameter.TextToXml(txtNombreInstalacion.Text);
                datos += Parameter.ParameterEndToXml();
            }
            if (txtFechaInstalacion.Text != fechaInstalacion)
            {
                datos += Parameter.ParameterBeginToXml(4, "INSTALLATION DATE");
                datos += Parameter.TextToXml(txtFechaInstalacion.Text);
                datos += Parameter.ParameterEndToXml();
            }
            if (cbChannelCheck.Checked != channelCheck)
            {
                datos += Parameter.ParameterBeginToXml(6, "CHANNEL CHECK");
                datos += Parameter.BooleanToXml(cbChannelCheck.Checked);
                datos += Parameter.ParameterEndToXml();
            }
            // A changed table selection also marks the modules' channel lists for rereading once
            // the headend confirms.
            if ((string)cbChannelList.SelectedItem != channelList)
            {
                datos += Parameter.ParameterBeginToXml(7, "CHANNEL LIST");
                datos += Parameter.TextListToXml((string)cbChannelList.SelectedItem);
                datos += Parameter.ParameterEndToXml();
                // A new channel table changes the modules' channel lists.
                pendienteLecturaEquipos = true;
            }

            // Both standard parameters go together, since FormPrincipal compares the check it parses.
            string standardAnalogico = string.Empty;
            // Either difference sends both parameters with their current values.
            if (cbStandardCheck.Checked != standardCheck || (string)cbStandard.SelectedItem != standard)
            {
                standardAnalogico += Parameter.ParameterBeginToXml(1, "STANDARD CHECK");
                standardAnalogico += Parameter.BooleanToXml(cbStandardCheck.Checked);
                standardAnalogico += Parameter.ParameterEndToXml();
                standardAnalogico += Parameter.ParameterBeginToXml(2, "STANDARD");
                standardAnalogico += Parameter.TextListToXml((string)cbStandard.SelectedItem);
                standardAnalogico += Parameter.ParameterEndToXml();
                // The equipment question is queued only when the check ends up on; turning it off
                // or changing the standard with the check off sends the section but asks nothing.
                pendienteStandard = cbStandardCheck.Checked;
            }

            // No changes means no script, and btEnviar then returns without locking the form.
            if (datos == string.Empty && standardAnalogico == string.Empty)
                return string.Empty;

            // Section 1 and section 2 are each wrapped only when they have content, with section 1
            // first when both are present.
            string configuracion = "<c>" + "\r";
            if (datos != string.Empty)
                configuracion += "<s>" + "\r" + "1" + "\r" + "DATOS" + "\r" + datos + "</s>" + "\r";
            if (standardAnalogico != string.Empty)
                configuracion += "<s>" + "\r" + "2" + "\r" + "STANDARD ANALOGICO" + "\r" + standardAnalogico + "</s>" + "\r";
            configuracion += "</c>" + "\r";

            return configuracion;
        }

        #endregion

        #region Botones

        private void btEnviar_Click(object sender, EventArgs e)
        {
            DateTime dt;
            // Validation applies only to edited text; an unchanged time or date is not sent, so
            // its format is never checked. The time accepts HH:mm:ss or HH:mm, and the date
            // accepts day-first patterns with a four-digit year, a two-digit year, or no year.
            if (txtHora.Text != hora && !DateTime.TryParseExact(txtHora.Text, formatosHora, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
            {
                MessageBoxHelper.Show("DatosInstalacion_FormatoHoraIncorrecto", "General_Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (txtFecha.Text != fecha && !DateTime.TryParseExact(txtFecha.Text, formatosFecha, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
            {
                MessageBoxHelper.Show("DatosInstalacion_FormatoFechaIncorrecto1", "General_Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Cleared before examinarCambios so that flags from an earlier send that never
            // completed cannot trigger follow-up steps now.
            pendienteLecturaEquipos = false;
            pendienteStandard = false;
            string configuracion = examinarCambios();
            if (configuracion == string.Empty)
                return;

            // Clears the progress log so that only messages for this send appear.
            tbInfo.Text = string.Empty;
            // Locking here also marks the send as in progress, which lets
            // datosInstalacionActualizados tell a post-send notification from the read requested
            // on load.
            Programando = true;
            if (ProgramarParametrosGlobalesEvent != null)
                ProgramarParametrosGlobalesEvent(configuracion);
        }

        private void btCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormDatosInstalacion_FormClosed(object sender, FormClosedEventArgs e)
        {
            FormPrincipal.ProgramacionDatosInstalacionChangedEvent -= datosInstalacionActualizados;
        }

        #endregion

        #region Feedback

        /// <summary>
        /// FormPrincipal ha leído los datos de la cabecera (o los canales de los equipos). Tras una
        /// programación se lanzan los pasos pendientes y, al acabar, se desbloquea el formulario.
        /// </summary>
        private void datosInstalacionActualizados()
        {
            // The static event can be raised from another thread. Invoke reruns this handler on
            // the UI thread and blocks the caller until it ends.
            if (this.InvokeRequired)
            {
                Invoke(new Action(datosInstalacionActualizados));
                return;
            }

            // Refilling also resets the baseline values, so later edits are compared with what the
            // headend now reports, with no time shift.
            RellenarDatos(0);

            // Notifications outside a send only refresh the display.
            if (!programando)
                return;

            if (pendienteLecturaEquipos)
            {
                pendienteLecturaEquipos = false;
                if (LecturaEquipoEvent != null)
                    LecturaEquipoEvent();
                // Returns with the form still locked; the notification that follows the equipment
                // read comes back here and continues with the standard step.
                return;
            }

            // Reached only after any channel reread has finished, so the standard step always runs
            // last.
            if (pendienteStandard)
            {
                pendienteStandard = false;
                if (MessageBoxHelper.Show("DatosInstalacion_PreguntaChequeoStandard", "General_Atencion", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // FormPrincipal unblocks the window when the check ends.
                    if (ProgramarParametroStandardEnEquiposEvent != null)
                        ProgramarParametroStandardEnEquiposEvent(standard);
                    return;
                }
            }

            // Runs when nothing is pending or the user answered No, ending the send and unlocking
            // the form.
            Programando = false;
        }

        /// <summary>
        /// Appends progress text from any thread. Off the UI thread it re-enters through Invoke,
        /// then moves the caret to the end, scrolls to the newest text and repaints immediately.
        /// </summary>
        public void ActualizarInformacion(string str)
        {
            if (tbInfo.InvokeRequired)
                this.Invoke(new Action<string>(ActualizarInformacion), new object[] { str });
            else
            {
                tbInfo.Text += str;
                tbInfo.SelectionStart = tbInfo.Text.Length;
                tbInfo.ScrollToCaret();
                tbInfo.Refresh();
            }
        }

        #endregion
    }
}
