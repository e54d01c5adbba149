using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace VisualizadorCabecera
{
    /// <summary>
    /// Formulario que muestra el progreso de la lectura de los parámetros de todos los equipos de la instalación.
    /// 
    /// lbContador: Contador de lecturas realizadas.
    /// progressBar1: ProgressBar para el contador de lecturas realizadas.
    /// btCerrar: Para cerrar el formulario, se habilita al terminar o al fallar la lectura.
    /// Dispone de los siguientes eventos:
    /// Lectura Equipo: Pide la lectura del siguiente equipo (bastidor, posición).
    /// Fin Lectura Todos Los Equipos: Se han leído todos los equipos.
    /// </summary>
    public partial class FormLecturaParametrosTodosLosEquipos : Form
    {
        /// <summary>
        /// listaBastidores and listaEquipos are parallel: item i of both is the address of read i.
        /// </summary>
        private List<int> listaBastidores;
        private List<int> listaEquipos;
        private int lecturasRealizadas;

        public delegate void LecturaEquipoDelegate(int bastidor, int equipo);

        public event LecturaEquipoDelegate LecturaEquipoEvent;
        public event Action FinLecturaTodosLosEquiposEvent;

        /// <summary>
        /// FormPrincipal raises it after each module read; the setter touches controls, so it is
        /// set from the UI thread only.
        /// </summary>
        public int LecturasRealizadas
        {
            get { return lecturasRealizadas; }
            set
            {
                lecturasRealizadas = value;
                progressBar1.Value = Math.Min(value, progressBar1.Maximum);
                lbContador.Text = String.Concat(value.ToString(), " / ", listaEquipos.Count.ToString());
                progressBar1.Refresh();
                lbContador.Refresh();
            }
        }

        public FormLecturaParametrosTodosLosEquipos(List<int> bastidores, List<int> equipos)
        {
            InitializeComponent();
            InicializarIdioma();

            listaBastidores = bastidores;
            listaEquipos = equipos;
            lecturasRealizadas = 0;

            this.lbContador.Text = String.Concat("0 / ", listaEquipos.Count.ToString());
            this.progressBar1.Maximum = listaEquipos.Count;
            this.progressBar1.Value = 0;

            // Static events: FormClosed removes the handlers.
            FormPrincipal.LecturaInstalacionChangedEvent += lecturaEquipo;
            FormPrincipal.LecturaInstalacionErrorEvent += FormPrincipal_LecturaInstalacionErrorEvent;
        }

        private void InicializarIdioma()
        {
            CultureInfo ci = Application.CurrentCulture;
            ResourceManager resources = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());
            this.Text = resources.GetString("LecturaDeParametros_Titulo", ci);
            this.lbLeyendo.Text = resources.GetString("LecturaDeParametros_LeyendoParametros", ci);
            this.btCerrar.Text = resources.GetString("General_Cerrar", ci);
        }

        private void FormLecturaParametrosTodosLosEquipos_Load(object sender, EventArgs e)
        {
            lecturaEquipo();
        }

        #region Lectura Equipo

        /// <summary>
        /// Pide la lectura del siguiente equipo o termina la secuencia de lecturas.
        /// </summary>
        private void lecturaEquipo()
        {
            if (lecturasRealizadas < listaEquipos.Count)
            {
                if (LecturaEquipoEvent != null)
                    LecturaEquipoEvent(listaBastidores[lecturasRealizadas], listaEquipos[lecturasRealizadas]);
            }
            else
            {
                CultureInfo ci = Application.CurrentCulture;
                ResourceManager resources = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());
                lbLeyendo.Text = resources.GetString("LecturaDeParametros_FinProceso", ci);

                if (FinLecturaTodosLosEquiposEvent != null)
                    FinLecturaTodosLosEquiposEvent();

                btCerrar.Enabled = true;
            }
        }

        #endregion

        #region Botones

        private void btCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormLecturaParametrosTodosLosEquipos_FormClosed(object sender, FormClosedEventArgs e)
        {
            FormPrincipal.LecturaInstalacionChangedEvent -= lecturaEquipo;
            FormPrincipal.LecturaInstalacionErrorEvent -= FormPrincipal_LecturaInstalacionErrorEvent;
        }

        #endregion

        #region Feedback

        private void FormPrincipal_LecturaInstalacionErrorEvent()
        {
            CultureInfo ci = Application.CurrentCulture;
            ResourceManager resources = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());
            lbLeyendo.Text = resources.GetString("LecturaDeParametros_Error", ci);

            this.Cursor = Cursors.Arrow;
            btCerrar.Enabled = true;
        }

        #endregion
    }
}
