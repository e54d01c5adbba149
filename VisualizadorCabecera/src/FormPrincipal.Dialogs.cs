using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using QuanoLix;

namespace VisualizadorCabecera
{
    public partial class FormPrincipal : Form
    {
        #region Alarmas y Logs

        /// <summary>
        /// Evento del formulario: pide las alarmas a la MCU (AlarmsReceived las devuelve).
        /// </summary>
        private void formAlarmas_RecibirAlarmasEvent()
        {
            SerialManager.OnReadAlarmInfo();
        }

        /// <summary>
        /// Evento del formulario: borra las alarmas de la MCU (AlarmsErased lo confirma).
        /// </summary>
        private void formAlarmas_BorrarAlarmasEvent()
        {
            SerialManager.OnEraseAlarmInfo();
        }

        /// <summary>
        /// Evento del formulario: pide los logs a la MCU (LogsReceived los devuelve).
        /// </summary>
        private void formLogs_RecibirLogsEvent()
        {
            SerialManager.OnReadLogInfo();
        }

        /// <summary>
        /// Evento del formulario: borra los logs de la MCU (LogsErased lo confirma).
        /// </summary>
        private void formLogs_BorrarLogsEvent()
        {
            SerialManager.OnEraseLogInfo();
        }

        #endregion

        #region LecturaTodosLosEquipos

        /// <summary>
        /// Evento del formulario: lee todas las secciones (con la S:0) del equipo indicado. La respuesta
        /// avanza LecturasRealizadas y lanza LecturaInstalacionChangedEvent.
        /// </summary>
        private void formLecturaParametrosTodosLosEquipos_LecturaEquipoEvent(int bastidor, int equipo)
        {
            const Constants.Sections section = unchecked((Constants.Sections)(-1)); // Mask AllSections
            lecturaParametros((byte)bastidor, (byte)equipo, section, 2);
        }

        /// <summary>
        /// Evento del formulario: se han leído todos los equipos. Se guarda la instalación completa en el
        /// fichero escogido o se copia para pegarla después.
        /// </summary>
        private void formLecturaParametrosTodosLosEquipos_FinLecturaTodosLosEquiposEvent()
        {
            if (guardandoInstalacionCompleta)
            {
                guardandoInstalacionCompleta = false;

                var instalacionCompleta = InstalacionCompletaToXMLBytes();
                using (FileStream fileStream = new FileStream(pathFicheroParaGuardar, FileMode.Create))
                    fileStream.Write(instalacionCompleta, 0, instalacionCompleta.Length);
            }
            else if (copiandoInstalacion)
            {
                copiandoInstalacion = false;

                instalacionCopiadaBytes = InstalacionCompletaToXMLBytes();
                pegarInstalaciónToolStripMenuItem.Enabled = true;
            }
        }

        #endregion

        #region ProgramacionInstalacion

        /// <summary>
        /// Evento del formulario: programa la configuración de la cabecera de la instalación pegada.
        /// </summary>
        /// <param name="configuracionCabecera">Configuración completa de la cabecera (UTF-8)</param>
        private void formProgramacionInstalacion_ProgramarCebeceraEvent(byte[] configuracionCabecera)
        {
            CultureInfo ci = Application.CurrentCulture;
            ResourceManager rm = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());
            programmingInstallationWindow.ActualizarInformacion(rm.GetString("InfoProgramacionCabeceraInicio", ci) + Environment.NewLine);

            programacionParametrosGlobales(System.Text.Encoding.UTF8.GetString(configuracionCabecera));
        }

        /// <summary>
        /// Evento del formulario: programa un equipo de la instalación pegada.
        /// </summary>
        private void formProgramacionInstalacion_ProgramacionEquipoEvent(byte[] programacion, int bastidor, int equipo)
        {
            CultureInfo ci = Application.CurrentCulture;
            ResourceManager rm = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());
            programmingInstallationWindow.ActualizarInformacion(rm.GetString("InfoProgramacionEquipoInicio", ci) + " " + bastidor + "." + equipo + "..." + Environment.NewLine);

            programacionParametros((byte)bastidor, (byte)equipo, programacion);
        }

        #endregion

        #region NivelesSalidaEqOL

        private void formNivelesSalidaEqOL_ProgramacionNivelesSalidaCabeceraEvent(string programacion)
        {
            CultureInfo ci = Application.CurrentCulture;
            ResourceManager rm = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());
            eqOlOutLevelWindow.ActualizarInformacion(rm.GetString("InfoProgramacionCabeceraInicio", ci) + Environment.NewLine);

            programacionParametrosGlobales(programacion);
        }

        /// <param name="programacion">String con la programación</param>
        /// <param name="direccion">String con la dirección del equipo a programar ("bastidor.posición")</param>
        private void formNivelesSalidaEqOL_ProgramacionNivelesSalidaEvent(string programacion, string direccion)
        {
            string[] valores = direccion.Split(new char[] { '.' });
            byte bastidor = Convert.ToByte(valores[0]);
            byte posicion = Convert.ToByte(valores[1]);

            CultureInfo ci = Application.CurrentCulture;
            ResourceManager rm = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());
            eqOlOutLevelWindow.ActualizarInformacion(rm.GetString("InfoProgramacionEquipoInicio", ci) + " " + direccion + "..." + Environment.NewLine);

            programacionParametros(bastidor, posicion, System.Text.Encoding.UTF8.GetBytes(programacion));
        }

        #endregion

        #region TablasNIT

        /// <param name="programacion">String con la programación</param>
        /// <param name="direccion">String con la dirección del equipo a programar ("bastidor.posición")</param>
        private void formTablasNIT_ProgramacionGlobalNITEvent(string programacion, string direccion)
        {
            string[] valores = direccion.Split(new char[] { '.' });
            byte bastidor = Convert.ToByte(valores[0]);
            byte posicion = Convert.ToByte(valores[1]);

            CultureInfo ci = Application.CurrentCulture;
            ResourceManager rm = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());
            nitTablesWindow.ActualizarInformacion(rm.GetString("InfoProgramacionEquipoInicio", ci) + " " + direccion + "..." + Environment.NewLine);

            programacionParametros(bastidor, posicion, System.Text.Encoding.UTF8.GetBytes(programacion));
        }

        /// <summary>
        /// Evento del formulario: genera la tabla NIT global. GlobalNitTableBuilt cierra la ventana de
        /// espera y vuelve a leer las tablas NIT.
        /// </summary>
        private void formTablasNIT_GenerarTablaGlobalNITEvent(Constants.TablasNIT tabla)
        {
            ThreadPool.QueueUserWorkItem(mostrarMensajeEspera, "Principal_GenerandoTablaNIT");

            SerialManager.OnCreateNITTable(tabla);
        }

        #endregion

        #region Monitorizacion

        /// <summary>
        /// Evento del formulario: vuelve a presentar la cabecera; al recibirla se refresca la
        /// monitorización (RefrescoMonitorizacionCabeceraChangedEvent). El árbol se vacía antes,
        /// como en el refresco de la barra, para que la presentación no añada otro árbol.
        /// </summary>
        private void formMonitorizacion_MonitorizacionCabeceraEvent()
        {
            ucTreeView1.Nodes.Clear();
            SerialManager.Presentar();
        }

        #endregion

        #region AsignacionAutomaticaCanalesSalida

        /// <param name="programacion">String con la programación</param>
        /// <param name="direccion">String con la dirección del equipo a programar ("bastidor.posición")</param>
        private void formAsignacionAutomaticaCanalesSalida_ProgramacionCanalDeSalidaEvent(string programacion, string direccion)
        {
            string[] valores = direccion.Split(new char[] { '.' });
            byte bastidor = Convert.ToByte(valores[0]);
            byte posicion = Convert.ToByte(valores[1]);

            CultureInfo ci = Application.CurrentCulture;
            ResourceManager rm = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());
            outputChannelsAutomaticAssignmentWindow.ActualizarInformacion(rm.GetString("InfoProgramacionEquipoInicio", ci) + " " + direccion + "..." + Environment.NewLine);

            programacionParametros(bastidor, posicion, System.Text.Encoding.UTF8.GetBytes(programacion));
        }

        #endregion
    }
}
