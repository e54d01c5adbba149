/*
 * Handles events from the equipment control and the installation-data, output-channel,
 * memorize/restore, firmware-update and NIT-table windows of the main form, and turns them into
 * checks or requests to SerialManager. The LCN and SID checks parse the S21 output-services
 * section, either from a module's raw configuration bytes or from ModuleList, and compare service
 * numbers across the headend. Multi-module work runs one entry at a time. For example,
 * prepararLecturasS11 builds parallel frame/position lists, and lecturaSeccion11 reads the entry
 * at index numeroLecturasS11Realizadas, then notifies whichever window is open once the index
 * reaches the end. Firmware files are checked by their text header in chequearCabecera, and
 * fileToByteArray then strips that header before the bytes are sent.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using CabeceraClases;
using CabeceraUserControls.Utils;
using QuanoLix;
using QuanoLix.Classes;
using CabeceraUserControls;
using static QuanoLix.Constants;
using QuanoLix.Sections;
using System.Linq;

namespace VisualizadorCabecera
{
	public partial class FormPrincipal : Form
    {
        #region Equipo

        /// <summary>
        /// Método que se ejecuta cuando le llega información (la S21 del equipo) para chequear los LCN's
        /// </summary>
        /// <param name="servicios">Información del equipo</param>
        private void ucEquipo1_ChequeoInicialLCNsEvent(S21OutputServices servicios)
        {
            // Localized texts for the warning come from the VisualizadorCabecera resource set in
            // the current UI culture.
            CultureInfo ci = Application.CurrentCulture;
            ResourceManager rm = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera",
                Assembly.GetExecutingAssembly());

            // msg collects the lines for the selected module and msgSuma the lines for the other
            // module. msgResta is never changed here and stays empty, so "msg == msgResta" is a
            // test for msg still being empty.
            string msg = string.Empty;
            string msgResta = string.Empty;
            string msgSuma = string.Empty;

            var serviciosEquipo = servicios;

            List<S21OutputServices.ProgramStruct> programasEquipo = null;

            // The selected tree node is cast to ucTreeNode, so a node of another type throws here.
            // Its module's frame and position identify the module being activated.
            ModuleBase equipo = ((ucTreeNode)this.ucTreeView1.SelectedNode).RealModuleBase;

            if ((serviciosEquipo != null) && (serviciosEquipo.ListOfServices != null))
            {
                // Only services returned by obtenerCanalesActivos take part in the comparison.
                // With no services, programasEquipo stays null and no warning is built.
                programasEquipo = obtenerCanalesActivos(serviciosEquipo);
            }

            if ((programasEquipo != null) && (programasEquipo.Count > 0))
            {
                // msgSuma is cleared once, before the outer loop. Its heading is therefore written
                // only for the first conflicting module found.
                msgSuma = string.Empty;

                // ADVERTENCIA EN CASO DE LCN COINCIDENTE
                foreach (S21OutputServices.ProgramStruct ps1 in programasEquipo)
                {
                    // An LCN of 0 never counts as a collision, on either side of the comparison.
                    if (ps1.Lcn == 0) continue;     // Si el LCN es 0, no interesa, sigo al siguiente.
                    // bCoincidencia stops the scan of further modules for this LCN as soon as one
                    // module has a matching service.
                    bool bCoincidencia = false;

                    foreach (ModuleBase modulo in ModuleList)
                    {
                        // Primero, si el módulo es el de la activación, salgo
                        if ((equipo.Cfg.FrameNumber == modulo.Cfg.FrameNumber) && (equipo.Cfg.PositionNumber == modulo.Cfg.PositionNumber))
                        {
                            continue;
                        }
                        S21OutputServices sC = S21OutputServices.Parse(modulo);
                        // Virtual headends and output devices whose S21 data is in pass-through
                        // are left out of the comparison. A module with no parseable S21 data is
                        // skipped a few lines further down.
                        if ((sC != null) &&
                            (((modulo.Cfg.ModuleType == ModuleTypes.Virtual_headend) && sC.PassThrough) ||
                            ((modulo.Cfg.ModuleType == ModuleTypes.Output_device) && sC.PassThrough)))
                        {
                            continue;
                        }

                        // Obtengo sus servicios
                        List<S21OutputServices.ProgramStruct> programasModulo;
                        if ((sC != null) && (sC.ListOfServices != null))
                            programasModulo = obtenerCanalesActivos(sC);
                        else
                            continue;

                        // Si no tiene, salgo.
                        if (programasModulo.Count == 0)
                            continue;

                        // Recorro los servicios buscando algún LCN que coincida con el otro
                        foreach (S21OutputServices.ProgramStruct ps2 in programasModulo)
                        {
                            if (ps2.Lcn == 0) continue;     // Si el LCN es 0, no interesa, sigo al siguiente.

                            // A match on equal, non-zero LCNs records one line for each side. The
                            // break then ends the search inside this module, so at most one pair
                            // is reported per LCN of the selected module.
                            if (ps1.Lcn == ps2.Lcn)
                            {
                                bCoincidencia = true;
                                // The heading with the selected module's frame.position is added
                                // only while msg is still empty, so it appears once, above that
                                // module's lines.
                                if (msg == msgResta)
                                {
                                    msg = msg + Environment.NewLine + "        " + rm.GetString("Principal_LCNCoincidente", ci) + " " +
                                        equipo.Cfg.FrameNumber.ToString() + "." + equipo.Cfg.PositionNumber.ToString() + Environment.NewLine;
                                }

                                // The heading uses the frame.position of the first module that
                                // collides. Matches found later in other modules are appended
                                // under that same heading.
                                if (msgSuma == string.Empty)
                                {
                                    msgSuma = msgSuma + Environment.NewLine +
                                            "        " + rm.GetString("Principal_LCNCoincidente", ci) + " " +
                                            modulo.Cfg.FrameNumber.ToString() + "." + modulo.Cfg.PositionNumber.ToString() +
                                            Environment.NewLine;
                                }
                                // The service name goes to UTF-8 bytes, Parameter.RemoveBoldBytes
                                // removes the bold bytes, and Parameter.GetEncodedStringFromBytes
                                // turns the result back into text for the message.
                                var utf8Encoding = System.Text.Encoding.UTF8.GetBytes(ps1.ServiceName);
                                utf8Encoding = Parameter.RemoveBoldBytes(utf8Encoding);

                                string nombre = Parameter.GetEncodedStringFromBytes(utf8Encoding);


                                // With ps1.Lcn = 5, this appends "- LCN 5: name" with its
                                // indentation to the selected module's section.
                                msg = msg + "                - LCN " + ps1.Lcn + ": " + nombre + Environment.NewLine;

                                utf8Encoding = System.Text.Encoding.UTF8.GetBytes(ps2.ServiceName);
                                utf8Encoding = Parameter.RemoveBoldBytes(utf8Encoding);
                                nombre = Parameter.GetEncodedStringFromBytes(utf8Encoding);

                                msgSuma = msgSuma + "                - LCN " + ps2.Lcn + ": " + nombre + Environment.NewLine;

                                break;
                            }
                        }

                        if (bCoincidencia)
                            break;
                    }
                }
                // The other modules' section is appended after the selected module's section, so
                // the dialog shows both sides of each collision.
                msg = msg + msgSuma;
            }
            if (msg != string.Empty)
            {
                // The "repeated LCNs" title is put in front only when at least one collision was
                // found.
                msg = rm.GetString("Principal_LCNsRepetidos", ci) + Environment.NewLine + msg;

                // The warning dialog is modal. It is disposed right after it closes, because
                // ShowDialog does not dispose the form.
                FormAvisoFirmware fAviso = new FormAvisoFirmware(msg);
                fAviso.ShowDialog();
                fAviso.Dispose();
            }
        }

        /// <summary>
        /// Evento de UC equipo: Realiza una comprobación de la programación de S21 para comprobar los LCN's
        /// </summary>
        /// <param name="tipoEquipo">Tipo del equipo</param>
        /// <param name="configuracion">Byte array recibido de la s21</param>
        /// <returns>
        /// True si se han detectado LCN, false si no. (Devuelve true siempre que alguno de los LCN programados ya estén programados en otros servicios en la cabecera)
        /// </returns>
        private bool ucEquipo1_ChequearLCNsEvent(ModuleTypes tipoEquipo, byte[] configuracion)
        {
            // With chequearLCNs off, no check runs and the method reports no conflict.
            if (chequearLCNs)
            {
                // Only the module types listed below are checked. Any other type falls through to
                // the final return false.
                switch (tipoEquipo)
                {
                    case ModuleTypes.Output_device:	// Interface S → RF
                    case ModuleTypes.Virtual_headend:                // Emulador
                    case ModuleTypes.Mixer:          // Mezclador TSi
                    case ModuleTypes.Mixer2:         // Mezclador TSi 8300MIX
                    case ModuleTypes.RH2:
                    case ModuleTypes.RH2v2:
                    case ModuleTypes.DTT_Demodulator:
                    case ModuleTypes.DTT_Modulator:	// Twin
                    case ModuleTypes.DTTv4_Demodulator:
                    case ModuleTypes.DTTv4_Modulator:	// Twin
                    case ModuleTypes.IF_CH8:	// IF
                    case ModuleTypes.QPSK_Demodulator:
                    case ModuleTypes.QPSK_Demodulatorv2:
                    case ModuleTypes.QPSK_LNBpower:	// LNB
                    case ModuleTypes.QPSK_Router:
                    case ModuleTypes.QPSK_Router2:
                    case ModuleTypes.TwinCAM:
                    case ModuleTypes.Ranura_2A_4B:	// Twin
                    case ModuleTypes.DVBS2:
                        {
                            ModuleBase equipo;
                            // The raw configuration bytes are parsed into a ModuleBase. Both the
                            // stream and the reader are disposed before the result is used.
                            using (MemoryStream ms = new MemoryStream(configuracion))
                            using (ByteStreamReader sr = new ByteStreamReader(ms))
                            {
                                equipo = ModuleBase.Parse(sr, false);
                            }
                            if (equipo == null)
                                return false;

                            S21OutputServices sC = S21OutputServices.Parse(equipo);
                            if (sC == null)
                                return false;
                            // Only two cases are checked: an output device that is not in
                            // pass-through, and a virtual headend that is in pass-through. Every
                            // other combination reports no conflict.
                            if ((tipoEquipo == ModuleTypes.Output_device && !sC.PassThrough) ||
                                (tipoEquipo == ModuleTypes.Virtual_headend && sC.PassThrough))
                            {
                                // The parsed service list is copied into the virtual model of the
                                // selected module, so the headend-wide check sees the pending
                                // programming rather than the stored one.
                                ModuleBase m = ((ucTreeNode)this.ucTreeView1.SelectedNode).RealModuleBase;
                                var equipoVirtual = CabeceraClases.EquipoVirtual.ObtenerEquipoVirtual(m);
                                if (equipoVirtual is IS21)
                                {
                                    (equipoVirtual as IS21).GetOutputServices().ListOfServices = sC.ListOfServices;
                                    // Twin modules also carry a second service list, and that list
                                    // is copied as well.
                                    if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                                        (equipoVirtual as IS21).GetOutputServices().ListOfServices2 = sC.ListOfServices2;
                                }
                                // A false result from chequearLCNsEnTodosLosEquipos is turned into
                                // true, meaning that a conflict was found.
                                if (!chequearLCNsEnTodosLosEquipos(equipoVirtual))
                                {
                                    return true;
                                }
                            }
                        }
                        break;
                }
            }

            return false;
        }

        /// <summary>
        /// Evento de UC equipo: Realiza una comprobación de la programación de S21 para comprobar los SID's
        /// </summary>
        /// <param name="tipoEquipo">Tipo del equipo</param>
        /// <param name="configuracion">Byte array recibido de la s21</param>
        /// <returns>
        /// True si se han detectado SID, false si no. (Devuelve true siempre que alguno de los SID programados ya estén programados en otros servicios en la cabecera)
        /// </returns>
        private bool ucEquipo1_ChequearSIDsEvent(ModuleTypes tipoEquipo, byte[] configuracion)
        {
            // This mirrors the LCN check above. It is gated by chequearIdEditables and ends with
            // chequearSIDsEnTodosLosEquipos.
            if (chequearIdEditables)
            {
                // Module types outside this list are never checked for SID conflicts.
                switch (tipoEquipo)
                {
                    case ModuleTypes.Output_device:	// Interface S → RF
                    case ModuleTypes.Virtual_headend:                // Emulador
                    case ModuleTypes.Mixer:          // Mezclador TSi
                    case ModuleTypes.Mixer2:         // Mezclador TSi 8300MIX
                    case ModuleTypes.RH2:
                    case ModuleTypes.RH2v2:
                    case ModuleTypes.DTT_Demodulator:
                    case ModuleTypes.DTT_Modulator:	// Twin
                    case ModuleTypes.DTTv4_Demodulator:
                    case ModuleTypes.DTTv4_Modulator:	// Twin
                    case ModuleTypes.IF_CH8:	// IF
                    case ModuleTypes.QPSK_Demodulator:
                    case ModuleTypes.QPSK_Demodulatorv2:
                    case ModuleTypes.QPSK_LNBpower:	// LNB
                    case ModuleTypes.QPSK_Router:
                    case ModuleTypes.QPSK_Router2:
                    case ModuleTypes.TwinCAM:
                    case ModuleTypes.Ranura_2A_4B:	// Twin
                    case ModuleTypes.DVBS2:
                        {
                            ModuleBase equipo;
                            using (MemoryStream ms = new MemoryStream(configuracion))
                            using (ByteStreamReader sr = new ByteStreamReader(ms))
                            {
                                equipo = ModuleBase.Parse(sr, false);
                            }
                            if (equipo == null)
                                return false;

                            S21OutputServices sC = S21OutputServices.Parse(equipo);
                            if (sC == null)
                                return false;
                            // As with LCNs, only a non-pass-through output device or a
                            // pass-through virtual headend is compared against the rest of the
                            // headend.
                            if ((tipoEquipo == ModuleTypes.Output_device && !sC.PassThrough) ||
                                (tipoEquipo == ModuleTypes.Virtual_headend && sC.PassThrough))
                            {
                                // The selected node's virtual module receives the newly parsed
                                // service lists before the check, including the second list for
                                // twin modules.
                                ModuleBase m = ((ucTreeNode)this.ucTreeView1.SelectedNode).RealModuleBase;
                                var equipoVirtual = CabeceraClases.EquipoVirtual.ObtenerEquipoVirtual(m);
                                if (equipoVirtual is IS21)
                                {
                                    (equipoVirtual as IS21).GetOutputServices().ListOfServices = sC.ListOfServices;
                                    if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(tipoEquipo))
                                        (equipoVirtual as IS21).GetOutputServices().ListOfServices2 = sC.ListOfServices2;
                                }

                                // A false result from the headend-wide SID check is reported to
                                // the caller as true, meaning a conflict.
                                if (!chequearSIDsEnTodosLosEquipos(equipoVirtual))
                                {
                                    return true;
                                }
                            }
                        }
                        break;
                }
            }
            return false;
        }

        #endregion

        #region Firmware

        /// <summary>
        /// Comprueba si el fichero de firmware, pasado por parámetro, tiene una cabecera correcta
        /// </summary>
        /// <param name="firmware">Firmware seleccionado</param>
        /// <param name="tipoFW">Codigo de tipo de firmware</param>
        /// <param name="versionPrincipal">Codigo de la version principal</param>
        /// <param name="versionSecundaria">Codigo de la version secundaria</param>
        /// <returns></returns>
        internal bool chequearCabecera(string firmware, out byte tipoFW, out byte versionPrincipal, out int versionSecundaria)
        {
            string name;
            string version = "";

            // All out values start at zero so every return path has assigned them. A value set
            // before a later step fails is kept, for example tipoFW when the VERSION line is bad.
            tipoFW = 0;
            versionPrincipal = 0;
            versionSecundaria = 0;

            // Por ahora sólo hacemos la comprobación contra el formato de cabecera
            // No validamos que la información realmente corresponda con el firmware.
            using (StreamReader sr = new StreamReader(new FileStream(firmware, FileMode.Open)))
            {
                // The expected header is an exact "<H>" line, then lines starting with "NAME:UCF",
                // "FW:", "VERSION:" and "REBOOT:", in that order, then any lines up to an exact
                // "</H>". Opening the file with FileMode.Open throws if it does not exist.
                string linea = sr.ReadLine();
                if (linea != "<H>")
                    return false;
                linea = sr.ReadLine();
                if (!linea.StartsWith("NAME:UCF"))
                    return false;
                linea = sr.ReadLine();
                if (!linea.StartsWith("FW:"))
                    return false;
                try
                {
                    // "FW:FW2" gives "FW2". A bare "FW:" gives an empty name, which the checks
                    // below reject.
                    name = linea.Split(new char[] { ':' })[1];
                }
                catch
                {
                    return false;
                }
                // Only FW1 to FW4 are accepted; tipoFW keeps the digit (1–4) and goes to the update
                // as the firmware type.
                if (name == "FW1") tipoFW = 1;
                else if (name == "FW2") tipoFW = 2;
                else if (name == "FW3") tipoFW = 3;
                else if (name == "FW4") tipoFW = 4;
                else return false;

                linea = sr.ReadLine();
                if (!linea.StartsWith("VERSION:"))
                    return false;
                try
                {
                    // "VERSION:3.12" gives versionPrincipal = 3 and versionSecundaria = 12. A major part outside 0–255 fails
                    // byte.TryParse, and a missing '.' throws inside the try and returns false.
                    version = linea.Split(new char[] { ':' })[1];
                    if (!byte.TryParse(version.Split(new char[] { '.' })[0], out versionPrincipal)) return false;
                    if (!int.TryParse(version.Split(new char[] { '.' })[1], out versionSecundaria)) return false;
                }
                catch
                {
                    return false;
                }

                linea = sr.ReadLine();
                if (!linea.StartsWith("REBOOT:"))
                    return false;

                // Lines after REBOOT are skipped until "</H>" is found or the stream ends.
                linea = sr.ReadLine();
                while ((linea != "</H>") && !sr.EndOfStream)
                {
                    linea = sr.ReadLine();
                }
                // The header counts as valid only when the last line read is exactly "</H>", and
                // this also holds when that line is the final line of the file.
                if (linea == "</H>")
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Lee un fichero y retorna su contenido como byte array
        /// </summary>
        /// <param name="path">Ruta del fichero</param>
        /// <returns>Contenido del fichero (sin cabecera) como array de bytes</returns>
        internal byte[] fileToByteArray(string path)
        {
            // The whole file is read into memory, 32768 bytes at a time, through the MemoryStream.
            FileStream fs = new System.IO.FileStream(path, FileMode.Open, FileAccess.Read);
            BinaryReader br = new BinaryReader(fs);

            byte[] fichero;
            byte[] b = new byte[32768];
            using (MemoryStream stream = new MemoryStream())
            {
                while (true)
                {
                    int lidos = fs.Read(b, 0, b.Length);
                    if (lidos <= 0)
                    {
                        break;
                    }
                    stream.Write(b, 0, lidos);
                }
                fichero = stream.ToArray();
            }

            br.Close();
            fs.Close();

            // The index scans forward for the four-byte end-of-header marker, whose first byte is
            // fichero[i].
            int i = 0;
            while (true)
            {
                if ((fichero[i] == 0x3C) && (fichero[i + 1] == 0x2F) && (fichero[i + 2] == 0x48) && (fichero[i + 3] == 0x3E))
                    break;
                i++;
            }

            // The payload starts five bytes after the start of the marker: the four marker bytes
            // plus one more byte. For a 1000-byte file with the marker at i = 100, ret holds 895
            // bytes copied from index 105.
            byte[] ret = new byte[fichero.Length - (i + 5)];
            Array.Copy(fichero, i + 5, ret, 0, fichero.Length - (i + 5));

            return ret;
        }
        #endregion

        #region Árbol

        /// <summary>
        /// Evento que se lanza cada vez que se va a seleccionar (o seleccionar otro) nodo del TreeView
        /// </summary>
        /// <param name="e">Argumento del evento contiene el nodo que va a ser seleccionado</param>
        private void previoSeleccionNodo(TreeViewCancelEventArgs e)
        {
            Console.WriteLine("FormPrincipal.previoSeleccionNodo()");
            // This is still the node being left. e.Node is the node about to be selected.
            ucTreeNode nodo = (ucTreeNode)this.ucTreeView1.SelectedNode;

            if (nodo != null && nodo.NodeType == TreeNodeTypes.Module)
            {
                Console.WriteLine("\tnodo.TipoNodo == " + nodo.NodeType.ToString() + "!!!!!!!!!!!");
                // comprueba si lo estamos saldiendo lo tenemos programado
                Address posicionActual = new Address(nodo.RealModuleBase.Cfg.FrameNumber, nodo.RealModuleBase.Cfg.PositionNumber);
                // A module whose address is in programmedModules has programming that has not been
                // memorized, so the user is asked before leaving it.
                if (programmedModules.Contains(posicionActual))
                {
                    pendienteEsperaPregunta = true;

                    DialogResult respuesta = MessageBoxHelper.Show("ucEquipo_PreguntaMemorizar", "General_Atencion", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    if (respuesta == DialogResult.Yes)
                    {
                        // On "Yes", the target node is kept in nodoASeleccionar,
                        // pendienteLecturaPostMemorizacion is set and memorization of the current
                        // module starts. The selection change is cancelled, so the tree stays on
                        // the current node.
                        nodoASeleccionar = (ucTreeNode)e.Node;
                        pendienteLecturaPostMemorizacion = true;
                        memorizacionEquipo(posicionActual.Frame, posicionActual.Position);
                        e.Cancel = true;
                    }
                    else
                    {
                        // On "No", the equipment panel is only hidden and the selection change
                        // goes ahead.
                        this.ucEquipo1.Visible = false;
                    }
                }
                else
                {
                    // A module with nothing pending needs no question, so pendienteEsperaPregunta
                    // is cleared.
                    pendienteEsperaPregunta = false;
                    this.ucEquipo1.Visible = false;
                }
            }
            else
            {
                if (nodo == null)
                    Console.WriteLine("\tnodo == null");
                else
                    Console.WriteLine("\tnodo.TipoNodo == " + nodo.NodeType.ToString());

                // Leaving a node that is not a module, or having no node selected, also hides the
                // equipment panel.
                this.ucEquipo1.Visible = false;
            }
        }

        #endregion

        #region LecturaProgramación

        /// <summary>
        /// Evento del formulario: Realiza la lectura de todos los parámetros relacionados con los datos de instalación
        /// </summary>
        private void formDatosInstalación_LecturaParametrosGlobalesEvent()
        {
            // Global parameters are read only when communications are free. The request asks for
            // the installation data and the analog standard sections together, as combined flags.
            if (SerialManager.EstadoComunicaciones == SerialManager.OpcionesEstadoComunicaciones.LIBRE)
            {
                HeadendSections secciones = HeadendSections.DATOS | HeadendSections.STANDARD_ANALOGICO;
                lecturaParametrosGlobales(secciones, 2);
            }
        }

        /// <summary>
        /// Método que programa los parámetros de instalación
        /// </summary>
        /// <param name="xml">Parámetros relacionados con los datos de instalación en string XML</param>
        private void formDatosInstalación_ProgramarParametrosGlobalesEvent(string xml)
        {
            // Nothing is programmed while the serial link is busy.
            if (SerialManager.EstadoComunicaciones == SerialManager.OpcionesEstadoComunicaciones.LIBRE)
            {
                CultureInfo ci = Application.CurrentCulture;
                ResourceManager rm = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());
                string infoMonitor = rm.GetString("InfoProgramacionCabeceraInicio", ci) + Environment.NewLine;
                installationDataWindow.ActualizarInformacion(infoMonitor);
                HeadendConfiguration hc;
                // The XML is encoded as ISO-8859-9 before parsing. The first line is read and
                // thrown away before HeadendConfiguration.Parse sees the rest.
                using (MemoryStream msr = new MemoryStream(System.Text.Encoding.GetEncoding("iso-8859-9").GetBytes(xml)))
                using (ByteStreamReader bsr = new ByteStreamReader(msr))
                {
                    bsr.ReadLine();
                    hc = HeadendConfiguration.Parse(bsr);
                }

                if (hc.StandardAnalogico != null)
                {
                    // A changed analog standard check is pushed to the equipment panel, so the
                    // panel matches what is about to be programmed.
                    if (hc.StandardAnalogico.StandardCheck != Headend.ConfiguracionCabecera.StandardAnalogico.StandardCheck)
                    {
                        if (ucEquipo1 != null)
                        {
                            ucEquipo1.StandardCheck = hc.StandardAnalogico.StandardCheck;
                        }
                    }
                }


                hc.ProcesarParametros();
                // When the new data includes a time value, elapsedSeconds restarts from 0.
                if (hc.Datos != null && hc.Datos.Time != null)
                    elapsedSeconds = 0;
                // The parsed values are merged into the in-memory headend configuration and the
                // installation name is refreshed. Only then is the XML sent by
                // programacionParametrosGlobales.
                Headend.ConfiguracionCabecera.ProcesarParametros(hc);
                UpdateInstallationName();

                programacionParametrosGlobales(xml);
            }
        }

        private void formDatosInstalación_ProgramarParametroStandardEnEquiposEvent(string standard)
        {
            if (SerialManager.EstadoComunicaciones == SerialManager.OpcionesEstadoComunicaciones.LIBRE)
            {
                // The standard-check request is raised only when communications are free.
                // Otherwise the event is ignored.
                SerialManager.OnChequearStandardAnalogico();
            }
        }

        private void programarParametroStandard()
        {
            CultureInfo ci = Application.CurrentCulture;
            ResourceManager rm = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());
            string infoMonitor;
            // Each call programs only the first queued address. Removing that entry is not done
            // here, so a new call starts on whatever is at index 0.
            if (listaEquiposParaProgramar.Count > 0)
            {
                string direccion = listaEquiposParaProgramar[0];
                // The address has the form "frame.position". "2.5" gives frame 2 and position 5.
                // byte.Parse throws on text that is not a number or on a value above 255.
                byte frame = byte.Parse(direccion.Split(new char[] { '.' })[0]);
                byte position = byte.Parse(direccion.Split(new char[] { '.' })[1]);


                infoMonitor = rm.GetString("InfoProgramandoEquipo", ci) + " " +
                    frame.ToString() + "." + position.ToString() + "..." + Environment.NewLine;
                installationDataWindow.ActualizarInformacion(infoMonitor);

                // The shared programacion string is sent as UTF-8 to this one module.
                programacionParametros(frame, position, System.Text.Encoding.UTF8.GetBytes(programacion));
            }
            else
            {
                // An empty queue ends the sequence. The monitor shows the end message and the
                // window leaves its programming state.
                infoMonitor = rm.GetString("InfoSecuenciaProgramacionesFin", ci) + Environment.NewLine;

                installationDataWindow.ActualizarInformacion(infoMonitor);
                installationDataWindow.Programando = false;
            }
        }
        #endregion

        #region LecturaProgramacion

        /// <summary>
        /// Evento del formulario: Realiza la lectura de todos los parámetros relacionados con canales de salida (lista de canales de salida de los equipos)
        /// </summary>
        private void formDatosInstalación_LecturaEquipoEvent()
        {
            // The flag marks the channel lists as needing a refresh. The memorize/restore window
            // uses it to decide on a new S11 read.
            cambioEnListaDeCanales = true;
            prepararLecturasS11();
            if (hayLecturas11)
            {
                string[] mensajes = new string[2];
                mensajes[0] = "Principal_LeyendoDatos";
                mensajes[1] = "Principal_LescturasListaCanales";

                // The wait message runs on a thread-pool thread, and the first section-11 read is
                // started right away on this thread.
                ThreadPool.QueueUserWorkItem(mostrarMensajeEspera, mensajes);

                lecturaSeccion11();
            }
            else
            {
                // With no module to read, the installation-data listeners are told at once that
                // the data changed.
                if (ProgramacionDatosInstalacionChangedEvent != null)
                    ProgramacionDatosInstalacionChangedEvent.Invoke();
            }
        }

        #region Lectura S.11 Lista de servicios de salida de equipos - Funciones

        /// <summary>
        /// Crea la lista de los equipos que se van a leer por la sección S:11
        /// </summary>
        private void prepararLecturasS11()
        {
            // The frame and position lists are rebuilt together and stay parallel: the entry at
            // index k in each list belongs to the same module.
            listaLecturasS11Bastidores = new List<byte>();
            listaLecturasS11Posiciones = new List<byte>();

            // The read counter is reset, so lecturaSeccion11 starts from the first entry.
            numeroLecturasS11Realizadas = 0;

            foreach (ModuleBase m in ListaDeEquiposAlcanzables)
            {
                // Only reachable modules that have section 11 are queued for reading.
                if (m.GetSection(11) != null)
                {
                    listaLecturasS11Bastidores.Add(m.Cfg.FrameNumber);
                    listaLecturasS11Posiciones.Add(m.Cfg.PositionNumber);
                }
            }
            hayLecturas11 = listaLecturasS11Posiciones.Count > 0;
        }

        /// <summary>
        /// Realiza la lectura de la sección 11 para cada equipo de la lista (que se ha preparado dependiendo de los módulos existentes en las ranuras configuradas como disponibles).
        /// </summary>
        private void lecturaSeccion11()
        {
            // The module at index numeroLecturasS11Realizadas is read next. The counter is not
            // advanced here.
            if (numeroLecturasS11Realizadas < listaLecturasS11Bastidores.Count)
            {
                byte bastidor = listaLecturasS11Bastidores[numeroLecturasS11Realizadas];
                byte posicion = listaLecturasS11Posiciones[numeroLecturasS11Realizadas];

                Sections seccion = Sections.RfOutput;

                // The request reads the RF-output section of the module at this frame and
                // position.
                lecturaParametros(bastidor, posicion, seccion, 2);
            }
            else
            {
                // When every entry has been read, the flag is cleared, the cursor is restored and
                // the data-sending window is closed if it is active.
                hayLecturas11 = false;
                this.Cursor = Cursors.Arrow;

                if (IsDataSendingWindowActive)
                    dataSendingWindow.Close();

                // The installation-data window takes priority when it is visible. Otherwise the
                // memorize/restore flow, if active, is told that the S11 refresh has finished.
                if (installationDataWindow != null && installationDataWindow.Visible)
                {
                    if (ProgramacionDatosInstalacionChangedEvent != null)
                        ProgramacionDatosInstalacionChangedEvent.Invoke();
                }
                else if (memorizacionRecuperacionActiva)
                {
                    formMemorizarRecuperarInstalacion.ActualizarS11 = false;
                    if (MemorizacionRecuperacionInstalacionFinEvent != null)
                        MemorizacionRecuperacionInstalacionFinEvent.Invoke();
                }
            }
        }
        #endregion

        #endregion

        #region CanalesSalida
        /// <summary>
        /// Evento del formulario: Comprueba la programación de las secciones O y C de los módulos activos de la cabecera, frente a LCN, Community, etc, en la cabecera.
        /// </summary>
        /// <param name="channelcheck">Programación en formato XML</param>
        private void formCanalesSalida_ProgramacionChannelCheckEvent(string channelcheck)
        {
            CultureInfo ci = Application.CurrentCulture;
            ResourceManager rm = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());
            string infoMonitor = rm.GetString("InfoProgramacionCabeceraInicio", ci) + Environment.NewLine;
            outputChannelsWindow.ActualizarInformacion(infoMonitor);

            // The channel-check XML goes through the same global programming path as the
            // installation data. Progress is shown in the output-channels window.
            programacionParametrosGlobales(channelcheck);
        }

        /// <summary>
        /// Método que se ejecuta cuando se produce un evento relacionado con la programación de canales de salida de un equipo
        /// </summary>
        /// <param name="programacion">String con la programación</param>
        /// <param name="direccion">String con la dirección del equipo a programar</param>
        private void formCanalesSalida_ProgramacionCanalDeSalidaEvent(string programacion, string direccion)
        {
            byte bastidor, posicion;
            // The address has the form "frame.position". "3.7" gives bastidor 3 and posicion 7.
            // Convert.ToByte throws for values outside 0–255.
            string[] valores = direccion.Split(new char[] { '.' });
            posicion = Convert.ToByte(valores[1]);
            bastidor = Convert.ToByte(valores[0]);

            CultureInfo ci = Application.CurrentCulture;
            ResourceManager rm = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());
            string infoMonitor = rm.GetString("InfoProgramacionEquipoInicio", ci) + " " + direccion + "..." + Environment.NewLine;
            outputChannelsWindow.ActualizarInformacion(infoMonitor);
            // The programming text is sent as UTF-8 to the single module at that address.
            programacionParametros(bastidor, posicion, System.Text.Encoding.UTF8.GetBytes(programacion));
        }
        #endregion

        #region MemorizacionRecuperacion
        private void formMemorizarRecuperarInstalacion_MemorizarEquiposEvent()
        {
            CultureInfo ci = Application.CurrentCulture;
            ResourceManager rm = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());

            // Each call does one step: the headend's global parameters if they are programmed,
            // otherwise the first programmed module. When neither is left, the end event is
            // raised.
            if (isHeadendProgrammed)
            {
                formMemorizarRecuperarInstalacion.ActualizarInformacion(rm.GetString("InfoInicioMemorizacionCabecera", ci));
                formMemorizarRecuperarInstalacion.ActualizarTexto(rm.GetString("MemorizarInstalacion_Cabecera", ci));
                memorizarParametrosGlogabes();
            }
            else if (programmedModules.Count > 0)
            {
                Address direccion = programmedModules[0];

                // lastMemorization is read only after memorizacionEquipo has run for the first
                // programmed address.
                memorizacionEquipo(direccion.Frame, direccion.Position);
                formMemorizarRecuperarInstalacion.ActualizarInformacion(rm.GetString("InfoMemorizacionEquipoInicio", ci) + " " + lastMemorization + "...");
                formMemorizarRecuperarInstalacion.ActualizarTexto(rm.GetString("MemorizarInstalacion_Modulo", ci) + " " + lastMemorization + "...");
            }
            else
            {
                formMemorizarRecuperarInstalacion.ActualizarInformacion(rm.GetString("InfoSecuenciaMemorizacionesFin", ci));
                formMemorizarRecuperarInstalacion.ActualizarTexto(rm.GetString("MemorizarInstalacion_Fin", ci));
                if (MemorizacionRecuperacionInstalacionFinEvent != null)
                    MemorizacionRecuperacionInstalacionFinEvent.Invoke();
            }
        }

        private void formMemorizarRecuperarInstalacion_RecuperarEquiposEvent()
        {
            CultureInfo ci = Application.CurrentCulture;
            ResourceManager rm = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());

            // Restoring follows the same order as memorizing: headend first, then the first
            // programmed module, then the end event.
            if (isHeadendProgrammed)
            {
                formMemorizarRecuperarInstalacion.ActualizarInformacion(rm.GetString("InfoInicioRestauracionCabecera", ci));
                formMemorizarRecuperarInstalacion.ActualizarTexto(rm.GetString("RestaurarInstalacion_Cabecera", ci));
                restaurarParametrosGlogabes();
            }
            else if (programmedModules.Count > 0)
            {
                Address direccion = programmedModules[0];

                // lastRecoveredModule is read for the status texts only after restauracionEquipo
                // has run.
                restauracionEquipo(direccion.Frame, direccion.Position);
                formMemorizarRecuperarInstalacion.ActualizarInformacion(rm.GetString("InfoRestauracionEquipoInicio", ci) + " " + lastRecoveredModule + "...");
                formMemorizarRecuperarInstalacion.ActualizarTexto(rm.GetString("RestaurarInstalacion_Modulo", ci) + " " + lastRecoveredModule + "...");
            }
            else
            {
                formMemorizarRecuperarInstalacion.ActualizarInformacion(rm.GetString("InfoSecuenciaRestauracionesFin", ci));
                formMemorizarRecuperarInstalacion.ActualizarTexto(rm.GetString("RestaurarInstalacion_Fin", ci));
                if (MemorizacionRecuperacionInstalacionFinEvent != null)
                    MemorizacionRecuperacionInstalacionFinEvent.Invoke();
            }
        }

        /// <summary>
        /// Método que realiza una nueva lectura de sección S:11 en caso de que se hubieran algún cambio.
        /// </summary>
        /// <param name="sender">Origen del evento.</param>
        /// <param name="e">información del evento</param>
        private void formMemorizarRecuperarInstalacion_ActualizarCanalesDeSalidaEvent(object sender, EventArgs e)
        {
            // A re-read of section 11 happens only when a channel list has changed. The flag is
            // cleared first, so one change triggers only one refresh.
            if (cambioEnListaDeCanales)
            {
                cambioEnListaDeCanales = false;

                prepararLecturasS11();
                if (hayLecturas11)
                {
                    string[] mensajes = new string[2];
                    mensajes[0] = "Principal_LeyendoDatos";
                    mensajes[1] = "Principal_LescturasListaCanales";

                    // The wait message is queued on the thread pool before the first S11 read is
                    // started.
                    ThreadPool.QueueUserWorkItem(mostrarMensajeEspera, mensajes);

                    lecturaSeccion11();
                }
            }
        }

        private void formMemorizarRecuperarInstalacion_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A disconnection requested while the memorize/restore window was open is carried out
            // once the window closes.
            if (pendienteDesconectar)
            {
                desconectar();
            }
        }
        #endregion

        #region ActualizacionFirmware
        private void formActualizacionFirmware_ActualizarFirmwareEvent(byte[] firmware, int[] bastidores, int[] posiciones, byte tipoFW, byte versionPrincipal, int versionSecundaria)
        {
            lastFwType = tipoFW;
            // A type of 1, major 3 and minor 12 gives "FW1: 03.012", because the major part is
            // padded to two digits and the minor part to three.
            ultimaVersionFW = "FW" + tipoFW.ToString() + ": " + versionPrincipal.ToString("D2") + "." + versionSecundaria.ToString("D3");

            // The firmware bytes and the parallel frame and position arrays are passed to
            // SerialManager along with the type and version.
            SerialManager.UpdateFirmware(firmware, bastidores, posiciones, tipoFW, versionPrincipal, versionSecundaria);
        }

        private void formActualizacionFirmware_ForzarDesconexionEvent()
        {
            // The default wait is 230000. The two device types named in the condition get 15000
            // instead. The value goes unchanged to the reset-wait form.
            int espera = 230000;
            if (formActualizacionFirmware.TipoEquipo == "MCU-ETH 8000" || formActualizacionFirmware.TipoEquipo == "LPU-ETH 8000")
                espera = 15000;

            // The connection is marked as deactivated and the interface is cleared before the wait
            // form is shown.
            SerialManager.EstadoConexion = ESTADOCONEXION.ESTADO_CONEXION_DESACTIVADA;

            limpiarInterface();

            // The wait form is started from a thread-pool thread. mostrarEsperaReset moves it back
            // to the UI thread.
            ThreadPool.QueueUserWorkItem(mostrarEsperaReset, espera);
        }

        private void mostrarEsperaReset(object stateInfo)
        {
            // A call from a non-UI thread is re-invoked on the UI thread with the same state
            // object and blocks until the form has been handled.
            if (InvokeRequired)
                Invoke(new WaitCallback(mostrarEsperaReset), new object[] { stateInfo });
            else
            {
                Debug.WriteLine(string.Format("Mostrar espera durante {0} segundos", (int)stateInfo));
                bool resetear = false;
                // ResetearMCU is copied from the firmware form only when that form still exists.
                // Otherwise no reset is asked for.
                if (formActualizacionFirmware != null)
                    resetear = formActualizacionFirmware.ResetearMCU;

                formEsperaReseteo = new FormEsperaReseteo((int)stateInfo);
                formEsperaReseteo.ResetearMCU = resetear;

                // Cloud and remote connections count as remote.
                formEsperaReseteo.EsConexionRemota = ((SerialManager.TipoConexion == SerialManager.TiposConexion.Cloud) ||
                    (SerialManager.TipoConexion == SerialManager.TiposConexion.Remota));

                formEsperaReseteo.ShowDialog();

                // After the modal wait, the link is reconnected only when a reset was requested
                // over a remote connection.
                if (resetear && formEsperaReseteo.EsConexionRemota)
                    conectar();

                if (!formEsperaReseteo.IsDisposed)
                    formEsperaReseteo.Dispose();

                // The field is cleared so a later wait always creates a new form.
                formEsperaReseteo = null;
            }
        }

        private void formActualizacionFirmware_CancelarUpdateEvent()
        {
            // Cancelling is handed straight to SerialManager.
            SerialManager.CancelarUpdate();
        }
        #endregion

        #region TablasNIT

        private void formTablasNIT_ProgramacionTablasNITCabeceraEvent(string programacion)
        {
            CultureInfo ci = Application.CurrentCulture;
            ResourceManager rm = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetExecutingAssembly());

            // The NIT programming text goes through programacionParametrosGlobales, like the other
            // headend-wide settings. Progress is shown in the NIT window.
            nitTablesWindow.ActualizarInformacion(rm.GetString("InfoProgramacionCabeceraInicio", ci) + Environment.NewLine);

            programacionParametrosGlobales(programacion);
        }

        #endregion

    }
}
