/*
 * Implements the main form's File and Edit menu actions: saving the installation or one module to
 * disk, copying or importing a module and pasting its current values onto the selected module,
 * copying or importing a whole installation and pasting it onto the headend, and opening the tool
 * windows. Module copy, import and paste share the fields copiedModuleType, hardwareEquipoCopiado
 * and equipoCopiadoBytes. Installation import and paste share instalacionCopiadaBytes and three
 * parallel lists of frame, position and bytes. A copy or import must fill these fields before the
 * matching paste can act. Hardware compatibility is always judged by the major number of the
 * HwVersion text, taken after the colon and before the first dot.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using QuanoLix;
using QuanoLix.Classes;
using CabeceraUserControls;
using CabeceraUserControls.Utils;
using CabeceraClases;

namespace VisualizadorCabecera
{
    public partial class FormPrincipal : Form
    {
        /// <summary>
        /// Saves the installation to a .scm file. It stops with a message when the tree is empty or
        /// a repeated address exists, and when offline it asks before going on.
        /// </summary>
        private void guardarInstalaciónBásicaToolStripMenuItem_Click(
            object sender, EventArgs e)
        {
            // Used only for the save dialog's texts. MessageBoxHelper is passed resource key names
            // directly.
            var rm =
                new System.Resources.ResourceManager(
                    "VisualizadorCabecera.VisualizadorCabecera",
                    System.Reflection.Assembly.GetExecutingAssembly());

            // InstalacionBasicaToXMLBytes indexes Nodes[0], so this check is what keeps that index
            // valid.
            if (ucTreeView1.Nodes.Count == 0)
            {
                MessageBoxHelper.Show("Principal_NoInstalacion");
            }
            else
            {
                // Offline, Cancel abandons the whole save before any dialog is created, and OK
                // carries on to the address check.
                if (workingWithoutConnection)
                    if (MessageBoxHelper.Show(
                            "Principal_LosCambiosNoSeGuardaran",
                            "General_Atencion",
                            MessageBoxButtons.OKCancel) ==
                        DialogResult.Cancel)
                        return;

                // Any entry returned by chequearDireccionesRepetidas blocks saving; the user only
                // gets a warning.
                if (chequearDireccionesRepetidas().Count > 0)
                {
                    MessageBoxHelper.Show(
                        "Principal_CambiarConmutador",
                        "Principal_DirecciónRepetida",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    var saveFileDialog = new SaveFileDialog();

                    // Together with AddExtension, a typed name with no extension is given one by
                    // the dialog.
                    saveFileDialog.DefaultExt = "scm";
                    saveFileDialog.FileName =
                        rm.GetString("Principal_InstalacionBasica",
                                    Application.CurrentCulture);
                    // Two filter entries with the same label: the first matches *.scm, the second
                    // matches every file.
                    saveFileDialog.Filter = rm.GetString("Principal_ArchivoInstalacion",
                                                        Application.CurrentCulture) +
                                            " (*.scm)|*.scm|" +
                                            rm.GetString("Principal_ArchivoInstalacion",
                                                        Application.CurrentCulture) +
                                            " (*.*)|*.*";
                    saveFileDialog.AddExtension = true;
                    // RestoreDirectory puts the process's current directory back after the dialog
                    // closes.
                    saveFileDialog.RestoreDirectory = true;
                    saveFileDialog.Title = rm.GetString("Principal_GuardarInstalacionBasica",
                                                        Application.CurrentCulture);
                    saveFileDialog.InitialDirectory = @"C:/";

                    try
                    {
                        // A dialog cancel writes nothing and shows no message.
                        if (saveFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            if (saveFileDialog.FileName != "")
                            {
                                // SaveFileDialog.OpenFile creates or truncates the chosen file, so
                                // an existing file is fully replaced by the new bytes.
                                var archivo = (System.IO.FileStream)saveFileDialog.OpenFile();
                                var bytes = InstalacionBasicaToXMLBytes();
                                archivo.Write(bytes, 0, bytes.Length);
                                archivo.Close();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Error details go only to debug output. The user sees a generic resource
                        // message.
                        System.Diagnostics.Debug.WriteLine("Error al guardar la instalación básica.");
                        System.Diagnostics.Debug.WriteLine(ex.Message);
                        System.Diagnostics.Debug.WriteLine(ex.StackTrace);

                        MessageBoxHelper.Show(
                            "Principal_ErrorGuardandoInstalacionBasica");
                    }
                    // The catch does not rethrow, so this line is reached both after a successful
                    // write and after a failure.
                    saveFileDialog.Dispose();
                }
            }
        }



        /// <summary>
        /// Builds the saved installation as one byte buffer. The headend configuration's complete
        /// XML comes first, then the basic sections of each module, in tree order root, chassis,
        /// module. A module whose virtual equipment does not implement IToXmlBytes adds nothing.
        /// Every node two levels below the root is cast to ucTreeNode.
        /// </summary>
        public byte[] InstalacionBasicaToXMLBytes()
        {
            ByteBuffer bytes = new ByteBuffer();

            bytes.Append(Headend.ConfiguracionCabecera.ToXmlComplete());

            foreach (TreeNode nodoChasis in ucTreeView1.Nodes[0].Nodes)
            {
                foreach (TreeNode nodoEquipo in nodoChasis.Nodes)
                {
                    ucTreeNode nodo = (ucTreeNode)nodoEquipo;
                    // Each tree node's RealModuleBase is wrapped in its EquipoVirtual, because the
                    // XML byte methods are on that wrapper.
                    var equipoVirtual = EquipoVirtual.ObtenerEquipoVirtual(nodo.RealModuleBase);
                    if (equipoVirtual is IToXmlBytes)
                        bytes.Append((equipoVirtual as IToXmlBytes).ToXmlBasicSectionsBytes());
                }
            }

            return bytes.Bytes;
        }



        /// <summary>
        /// Closes the application through Application.Exit, which lets all open forms close.
        /// </summary>
        private void salirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }



        /// <summary>
        /// Records what a later module paste needs from the selected node: its type, its hardware
        /// version text and, where possible, its current values as XML bytes.
        /// </summary>
        private void copiarModuloToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EquipoVirtual provider =
                ((ucTreeNode)ucTreeView1.SelectedNode).Module;
            copiedModuleType = provider.cfg.Type;
            // pegarModuloToolStripMenuItem_Click later parses this text, so it must contain a
            // colon followed by a dotted number.
            hardwareEquipoCopiado = provider.cfg.HwVersion;
            // ECU, TSC and MCU modules, and providers without IToXmlBytes, give no bytes, so the
            // bytes of an earlier copy or import are dropped and a later paste sends nothing.
            if ((provider.cfg.Type != ModuleTypes.Ecu8000) &&
                (provider.cfg.Type != ModuleTypes.TSC) &&
                (provider.cfg.Type != ModuleTypes.Mcu8000) &&
                (provider.cfg.Type != ModuleTypes.McuEth8000) &&
                (provider is IToXmlBytes))
                equipoCopiadoBytes =
                    (provider as IToXmlBytes).ToXmlAllCurrentValuesBytes();
            else
                equipoCopiadoBytes = null;
            // Paste is enabled even when no bytes were captured above; OnProgramParam sends
            // nothing for null bytes.
            pegarModuloToolStripMenuItem.Enabled = true;
        }



        /// <summary>
        /// Programs the copied bytes into the selected module if both hardware major versions
        /// match. Offline it returns at once and sends nothing.
        /// </summary>
        private void pegarModuloToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (workingWithoutConnection) return;

            // Frame and position come from RealModuleBase, but the hardware version is read from
            // the Module's cfg.
            byte frame =
                ((ucTreeNode)ucTreeView1.SelectedNode).RealModuleBase.Cfg.FrameNumber;
            byte pos =
                ((ucTreeNode)ucTreeView1.SelectedNode).RealModuleBase.Cfg.PositionNumber;
            string hwVersion = ((ucTreeNode)ucTreeView1.SelectedNode).Module.cfg.HwVersion;

            // Example: a version text "X:2.05" splits to "2.05" and then to "2", giving 2. So 2.05
            // and 2.10 count as equal.
            int hwCopiado = int.Parse(hardwareEquipoCopiado.Split(':')[1].Split('.')[0]);
            int hw = int.Parse(hwVersion.Split(':')[1].Split('.')[0]);

            // Only hardware majors are compared in this method; the module type is not checked
            // here. The bytes passed may be null.
            if (hwCopiado == hw)
                programacionParametros(frame, pos, equipoCopiadoBytes);
            else
                MessageBoxHelper.Show(
                    this, "Principal_HWDiferentes", "General_Atencion",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }



        /// <summary>
        /// Rejects nodes that are not modules, and rejects MCU, MCU Eth and ECU modules; TSC
        /// modules are not rejected here. The file holds all sections of the module as XML. The
        /// import handler reads such a file back and expects its first line to be &lt;m&gt;.
        /// </summary>
        private void guardarMóduloToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Obtiene la configuración del equipo y la guarda a disco.

            var ci = Application.CurrentCulture;
            var rm =
                new System.Resources.ResourceManager(
                    "VisualizadorCabecera.VisualizadorCabecera",
                    System.Reflection.Assembly.GetExecutingAssembly());

            var nodo = (ucTreeNode)ucTreeView1.SelectedNode;

            // Chassis or root nodes have no Module to save, so they are turned away with a
            // message.
            if (nodo.NodeType != TreeNodeTypes.Module)
            {
                MessageBoxHelper.Show(
                    "Principal_NodoNoEquipo",
                    "General_Atencion");
                return;
            }

            if ((nodo.Module.cfg.Type == ModuleTypes.Mcu8000) ||
                (nodo.Module.cfg.Type == ModuleTypes.McuEth8000) ||
                (nodo.Module.cfg.Type == ModuleTypes.Ecu8000))
            {
                MessageBoxHelper.Show(
                    "Principal_NodoMCUECU",
                    "General_Atencion");
                return;
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.DefaultExt = "scm";
            saveFileDialog.FileName = rm.GetString("Principal_Modulo", ci);
            saveFileDialog.Filter = rm.GetString("Principal_ArchivoModulo", ci) +
                                    " (*.mod)|*.mod|" +
                                    rm.GetString("Principal_ArchivoModulo", ci) +
                                    " (*.*)|*.*";
            saveFileDialog.AddExtension = true;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.Title = rm.GetString("Principal_GuardarModulo", ci);
            saveFileDialog.InitialDirectory = @"C:/";

            try
            {
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    if (saveFileDialog.FileName != "")
                    {
                        // The module is read again from the tree after the dialog closes; the
                        // dialog is modal, so the selection is the same one checked above.
                        EquipoVirtual equipoVirtual = ((ucTreeNode)ucTreeView1.SelectedNode)
                                                                              .Module;
                        // For a module without IToXmlBytes, OpenFile is never called, so no file
                        // is created and no message is shown.
                        if (equipoVirtual is IToXmlBytes)
                        {
                            byte[] bytes = (equipoVirtual as IToXmlBytes)
                                .ToXmlAllSectionsBytes();

                            // The using block closes the stream even if Write throws. The
                            // exception then reaches the catch below.
                            using (System.IO.FileStream file = (saveFileDialog.OpenFile() as System.IO.FileStream))
                            {
                                file.Write(bytes, 0, bytes.Length);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("Error al guardar el módulo.");
                System.Diagnostics.Debug.WriteLine(ex.Message);
                System.Diagnostics.Debug.WriteLine(ex.StackTrace);

                MessageBoxHelper.Show(
                    "Principal_ErrorGuardandoModulo");
            }

            // Reached after success, cancel and handled errors alike, because the catch does not
            // rethrow.
            saveFileDialog.Dispose();
        }



        /// <summary>
        /// Loads a module file saved by guardarMódulo and, after checks and confirmation, pastes it
        /// onto the selected module. It requires the same module type and the same hardware major.
        /// Any exception in reading, parsing, version parsing or the paste itself ends in the
        /// generic catch.
        /// </summary>
        private void importarMóduloToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var ci = Application.CurrentCulture;
            var rm =
                new System.Resources.ResourceManager(
                    "VisualizadorCabecera.VisualizadorCabecera",
                    System.Reflection.Assembly.GetExecutingAssembly());

            var openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = rm.GetString("Principal_ArchivoModulo", ci) +
                                    " (*.mod)|*.mod|" +
                                    rm.GetString("Principal_ArchivoModulo", ci) +
                                    " (*.*)|*.*";
            openFileDialog.Title = rm.GetString("Principal_ImportarModulo", ci);

            // A cancelled dialog returns here without disposing it.
            if (openFileDialog.ShowDialog() != DialogResult.OK) return;

            try
            {
                QuanoLix.ModuleBase equipoBase;

                // FileMode.Open throws when the file is missing; the catch below reports it.
                using (var br = new QuanoLix.Classes.ByteStreamReader(
                    new System.IO.FileStream(openFileDialog.FileName,
                                             System.IO.FileMode.Open)))
                {
                    string line = br.ReadLine();
                    // A file whose first line is not <m> is rejected. This path disposes the
                    // dialog itself because it returns before the final Dispose.
                    if (line != "<m>")
                    {
                        MessageBoxHelper.Show(
                            "Principal_ArchivoFormatoError", "General_Atencion",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        openFileDialog.Dispose();
                        return;
                    }
                    // Parses the module from the lines after <m>.
                    equipoBase =
                        QuanoLix.ModuleBase.Parse(br, true);

                    // This fills equipoCopiadoBytes and copiedModuleType before any check. A
                    // rejected import still replaces the previous copy's bytes, though paste is
                    // then disabled.
                    obtenerValoresActuales(equipoBase);
                }

                hardwareEquipoCopiado = equipoBase.Cfg.HwVersion;
                // Types are compared against the selected node's RealModuleBase, not its Module.
                if (((ucTreeNode)ucTreeView1.SelectedNode).RealModuleBase.Cfg.ModuleType ==
                    equipoBase.Cfg.ModuleType)
                {
                    // A version without a colon, or with a non-numeric major, throws here and
                    // lands in the catch below.
                    int hwCopiado =
                        int.Parse(hardwareEquipoCopiado.Split(':')[1].Split('.')[0]);
                    int hwDestino =
                        int.Parse(((ucTreeNode)ucTreeView1.SelectedNode).RealModuleBase
                                                            .Cfg.HwVersion.Split(':')[1]
                                                                          .Split('.')[0]);

                    if (hwCopiado != hwDestino)
                    {
                        MessageBoxHelper.Show(this, "Principal_HWDiferentes",
                                              "General_Atencion",
                                              MessageBoxButtons.OK,
                                              MessageBoxIcon.Warning);
                    }
                    else if (MessageBoxHelper.Show(
                            "Principal_PreguntaImportarModulo",
                            "General_Atencion",
                            MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Warning) ==
                        DialogResult.OK)
                    {
                        copiedModuleType = equipoBase.Cfg.ModuleType;
                        pegarModuloToolStripMenuItem.Enabled = true;

                        // Calls the paste handler directly with the same arguments, so offline the
                        // import is stored but nothing is sent.
                        pegarModuloToolStripMenuItem_Click(sender, e);
                    }
                    else
                    {
                        // After a cancel, the type is cleared and paste disabled, but
                        // equipoCopiadoBytes keeps the imported bytes.
                        copiedModuleType = ModuleTypes.Unknown;
                        pegarModuloToolStripMenuItem.Enabled = false;
                    }
                }
                else
                {
                    copiedModuleType = ModuleTypes.Unknown;
                    pegarModuloToolStripMenuItem.Enabled = false;

                    MessageBoxHelper.Show("Principal_NoSeImportara", "General_Atencion",
                                          MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this message is fixed English text with the exception
                // message appended, not a resource key.
                System.Windows.Forms.MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                System.Diagnostics.Debug.WriteLine(ex.Message);
                System.Diagnostics.Debug.WriteLine(ex.StackTrace);
            }
            openFileDialog.Dispose();
        }



        /// <summary>
        /// Shared by module import to refresh the copied bytes and type from a parsed module. The
        /// bytes become null when the module has no XML byte support.
        /// </summary>
        private void obtenerValoresActuales(QuanoLix.ModuleBase equipoBase)
        {
            equipoCopiadoBytes = GetAllCurrentValuesBytes(equipoBase);
            copiedModuleType = equipoBase.Cfg.ModuleType;
        }



        /// <summary>
        /// Wraps a parsed ModuleBase in its EquipoVirtual and returns all its current values as XML
        /// bytes. Returns null when the wrapper lacks IToXmlBytes;
        /// prepararVariablesParaProgramarInstalacionBytes skips such modules.
        /// </summary>
        private byte[] GetAllCurrentValuesBytes(QuanoLix.ModuleBase equipoBase)
        {
            var equipoVirtual = EquipoVirtual.ObtenerEquipoVirtual(equipoBase);
            if (equipoVirtual is IToXmlBytes)
                return
                    (equipoVirtual as IToXmlBytes).ToXmlAllCurrentValuesBytes();
            else
                return null;
        }



        /// <summary>
        /// Starts copying the installation. Offline it clears the flag again and only enables
        /// installation paste; that paste still returns unless instalacionCopiadaBytes already
        /// holds data.
        /// </summary>
        private void copiarInstalaciónToolStripMenuItem_Click(object sender, EventArgs e)
        {
            copiandoInstalacion = true;

            if (workingWithoutConnection)
            {
                copiandoInstalacion = false;
                pegarInstalaciónToolStripMenuItem.Enabled = true;
            }
            else
            {
                // The frame and position lists must be filled before the reading window is
                // constructed with them.
                prepararVariablesParaLecturaInstalacion();
                // A new window is created on each copy, so event subscriptions do not pile up on
                // one instance. copiandoInstalacion stays true while it runs modally.
                formLecturaParametrosTodosLosEquipos = new FormLecturaParametrosTodosLosEquipos(
                    numerosBastidor, numerosEquipo);

                formLecturaParametrosTodosLosEquipos.FinLecturaTodosLosEquiposEvent +=
                    formLecturaParametrosTodosLosEquipos_FinLecturaTodosLosEquiposEvent;

                formLecturaParametrosTodosLosEquipos.LecturaEquipoEvent +=
                    formLecturaParametrosTodosLosEquipos_LecturaEquipoEvent;

                formLecturaParametrosTodosLosEquipos.ShowDialog();
            }
        }



        /// <summary>
        /// Rebuilds two parallel lists from ModuleList, so index i in both names one module's frame
        /// and position. MCU, MCU Eth, TSC and ECU modules are left out. Clearing first keeps
        /// earlier copies from adding duplicates.
        /// </summary>
        private void prepararVariablesParaLecturaInstalacion()
        {
            numerosBastidor.Clear();
            numerosEquipo.Clear();

            foreach (QuanoLix.ModuleBase mb in ModuleList)
            {
                if ((mb.Cfg.ModuleType == ModuleTypes.Mcu8000) ||
                    (mb.Cfg.ModuleType == ModuleTypes.McuEth8000) ||
                    (mb.Cfg.ModuleType == ModuleTypes.TSC) ||
                    (mb.Cfg.ModuleType == ModuleTypes.Ecu8000))
                    continue;

                numerosBastidor.Add(mb.Cfg.FrameNumber);
                numerosEquipo.Add(mb.Cfg.PositionNumber);
            }
        }



        /// <summary>
        /// Pastes the stored installation onto the headend. It returns silently when nothing is
        /// stored. If every check passes, it opens the programming window with the header bytes and
        /// the three parallel lists. Otherwise it lists every difference in FormAvisoFirmware.
        /// </summary>
        private void pegarInstalaciónToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((instalacionCopiadaBytes == null) ||
                (instalacionCopiadaBytes.Length == 0))
                return;

            List<QuanoLix.ModuleBase> listaEquipos =
                obtenerListaEquipoCopiados();

            List<string> listaDiferencias;
            // listaDiferencias is filled even on success; there it is simply not used.
            if (compararInstalacionConCabecera(listaEquipos, out listaDiferencias))
            {
                // Must run before the window is built, because the window receives the lists this
                // call fills.
                prepararVariablesParaProgramarInstalacionBytes(listaEquipos);

                programmingInstallationWindow =
                    new FormProgramacionInstalacion(configuracionCabeceraBytes,
                                                    pegarInstalacionListaBastidores,
                                                    pegarInstalacionListaEquipos,
                                                    pegarInstalacionListaProgramacionesBytes);

                programmingInstallationWindow.ProgramarCebeceraEvent +=
                    formProgramacionInstalacion_ProgramarCebeceraEvent;
                programmingInstallationWindow.ProgramacionEquipoEvent +=
                    formProgramacionInstalacion_ProgramacionEquipoEvent;

                programmingInstallationWindow.ShowDialog();
            }
            else
            {
                System.Globalization.CultureInfo ci =
                    System.Windows.Forms.Application.CurrentCulture;
                var rm =
                    new System.Resources.ResourceManager(
                        "VisualizadorCabecera.VisualizadorCabecera",
                        System.Reflection.Assembly.GetEntryAssembly());

                // Example message: the heading, a blank line, then one "- difference" line per
                // entry.
                string mensaje = rm.GetString("Principal_InstalacionesDiferentes", ci) +
                                 Environment.NewLine + Environment.NewLine;
                foreach (string diferencia in listaDiferencias)
                    mensaje += "- " + diferencia + Environment.NewLine;

                FormAvisoFirmware avisoFirmware = new FormAvisoFirmware(mensaje);
                avisoFirmware.ShowDialog();
            }
        }



        /// <summary>
        /// Splits instalacionCopiadaBytes into modules. It skips lines up to the first &lt;m&gt;,
        /// then parses a module each time a line equals &lt;m&gt;. Modules that parse to null are
        /// dropped. Header lines before the first &lt;m&gt; are ignored here.
        /// </summary>
        private List<QuanoLix.ModuleBase> obtenerListaEquipoCopiados()
        {
            var listaEquipos = new List<QuanoLix.ModuleBase>();

            QuanoLix.ModuleBase equipo;
            using (var mem = new System.IO.MemoryStream(instalacionCopiadaBytes))
            using (var br = new QuanoLix.Classes.ByteStreamReader(mem))
            {
                string line = br.ReadLine();
                while (line != "<m>")
                    line = br.ReadLine();

                // After each Parse, the next ReadLine reads the line following what Parse
                // consumed, so each module block must begin with its own <m> line.
                while (!br.EndOfStream)
                {
                    if (line == "<m>")
                    {
                        equipo = QuanoLix.ModuleBase.Parse(br, true);
                        if (equipo != null)
                            listaEquipos.Add(equipo);
                    }
                    line = br.ReadLine();
                }
            }

            return listaEquipos;
        }



        /// <summary>
        /// Returns true when the copied modules fit the headend, and collects every difference
        /// found rather than stopping at the first. Only copied modules are looked up one by one;
        /// headend modules absent from the copy show up only through the count check.
        /// </summary>
        private bool compararInstalacionConCabecera(List<QuanoLix.ModuleBase> listaEquipos, out List<string> diferencias)
        {
            System.Globalization.CultureInfo ci =
                System.Windows.Forms.Application.CurrentCulture;
            var rm =
                new System.Resources.ResourceManager(
                    "VisualizadorCabecera.VisualizadorCabecera",
                    System.Reflection.Assembly.GetEntryAssembly());

            var resultado = true;
            diferencias = new List<string>();

            if (listaEquipos.Count != Headend.ListaEquipos.Count)
            {
                var error = false;
                // When the headend has exactly one more module and one of them is a TSC, error is
                // set and the count mismatch is not reported. Example: 5 copied against 6 in the
                // headend, one a TSC, passes; 5 against 7 is reported.
                if ((listaEquipos.Count + 1) == Headend.ListaEquipos.Count)
                {
                    foreach (var modulo in Headend.ListaEquipos)
                        if (modulo.Cfg.ModuleType == ModuleTypes.TSC)
                        {
                            error = true;
                            break;
                        }
                }

                if (!error)
                {
                    resultado = false;
                    diferencias.Add(rm.GetString("PegarInstalacion_NumeroDiferente", ci));
                }
            }

            var mensaje = "";
            foreach (var moduloCopiado in listaEquipos)
                if (!buscarEquipoEnCabecera(moduloCopiado, out mensaje))
                {
                    resultado = false;
                    diferencias.Add(mensaje);
                }

            return resultado;
        }



        /// <summary>
        /// Looks in the headend for a module with the same frame, position and type, taking the
        /// first match. It then requires equal hardware majors. On failure mensaje carries a text
        /// such as "&lt;resource&gt; 1.3 Name". On success mensaje is empty.
        /// </summary>
        private bool buscarEquipoEnCabecera(QuanoLix.ModuleBase equipo, out string mensaje)
        {
            System.Globalization.CultureInfo ci =
                System.Windows.Forms.Application.CurrentCulture;
            var rm =
                new System.Resources.ResourceManager(
                    "VisualizadorCabecera.VisualizadorCabecera",
                    System.Reflection.Assembly.GetEntryAssembly());

            var resultado = false;
            QuanoLix.ModuleBase moduloDestino = null;

            foreach (var modulo in Headend.ListaEquipos)
                if (modulo.Cfg.FrameNumber == equipo.Cfg.FrameNumber &&
                    modulo.Cfg.PositionNumber == equipo.Cfg.PositionNumber &&
                    modulo.Cfg.ModuleType == equipo.Cfg.ModuleType)
                {
                    moduloDestino = modulo;
                    break;
                }

            if (moduloDestino == null)
            {
                resultado = false;
                mensaje = rm.GetString("PegarInstalacion_EquipoInexistente", ci) +
                          " " + equipo.Cfg.FrameNumber + "." +
                          equipo.Cfg.PositionNumber + " " + equipo.Cfg.ModuleName;
            }
            else
            {
                // Same major-number rule as module paste: "X:3.1" and "Y:3.7" both give 3 and
                // match.
                int hwCopiado =
                    int.Parse(equipo.Cfg.HwVersion.Split(':')[1].Split('.')[0]);
                int hwDestino =
                    int.Parse(moduloDestino.Cfg.HwVersion.Split(':')[1].Split('.')[0]);

                if (hwCopiado == hwDestino)
                {
                    resultado = true;
                    mensaje = "";
                }
                else
                {
                    resultado = false;
                    // This message also appends the copied module's full HwVersion text, so the
                    // user can see which version clashed.
                    mensaje = rm.GetString("PegarInstalacion_EquipoHWDiferente", ci) +
                              " " + equipo.Cfg.FrameNumber + "." +
                              equipo.Cfg.PositionNumber + " " + equipo.Cfg.ModuleName +
                              " " + equipo.Cfg.HwVersion;
                }
            }

            return resultado;
        }



        /// <summary>
        /// Prepares the programming window's input. The headend part is parsed again from the start
        /// of instalacionCopiadaBytes and turned into current-value bytes. Then three parallel
        /// lists of frame, position and bytes are refilled.
        /// </summary>
        private void prepararVariablesParaProgramarInstalacionBytes(List<QuanoLix.ModuleBase> listaEquipos)
        {
            // Obtiene valores de la cabecera
            using (var br = new QuanoLix.Classes.ByteStreamReader(
                                new System.IO.MemoryStream(instalacionCopiadaBytes)))
            {
                // Read only to move past the first line before HeadendConfiguration.Parse starts.
                string primeraLinea = br.ReadLine(); // <scm>
                QuanoLix.HeadendConfiguration cabecera =
                    QuanoLix.HeadendConfiguration.Parse(br);
                // ProcesarParametros runs before the XML is produced from the parsed
                // configuration.
                cabecera.ProcesarParametros();
                configuracionCabeceraBytes = cabecera.ToXMLCompletoValoresActualesBytes();
            }

            // Obtiene valores de los equipos
            pegarInstalacionListaBastidores.Clear();
            pegarInstalacionListaEquipos.Clear();
            pegarInstalacionListaProgramacionesBytes.Clear();
            // MCU, MCU Eth and ECU modules are skipped, but TSC modules are kept here. A module
            // with null bytes is skipped as a whole, so all three lists stay the same length and
            // index-aligned.
            foreach (var modulo in listaEquipos)
            {
                if ((modulo.Cfg.ModuleType == ModuleTypes.Mcu8000) ||
                    (modulo.Cfg.ModuleType == ModuleTypes.McuEth8000) ||
                    (modulo.Cfg.ModuleType == ModuleTypes.Ecu8000))
                    continue;

                byte[] bytesEquipo = GetAllCurrentValuesBytes(modulo);
                if (bytesEquipo != null)
                {
                    pegarInstalacionListaBastidores.Add(modulo.Cfg.FrameNumber);
                    pegarInstalacionListaEquipos.Add(modulo.Cfg.PositionNumber);
                    pegarInstalacionListaProgramacionesBytes.Add(bytesEquipo);
                }
            }
        }



        /// <summary>
        /// Loads an installation file into instalacionCopiadaBytes and, if the user confirms,
        /// pastes it at once. The bytes stay stored even when the user cancels, so a later
        /// installation paste uses them.
        /// </summary>
        private void importarInstalaciónToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var rm =
                new System.Resources.ResourceManager(
                    "VisualizadorCabecera.VisualizadorCabecera",
                    System.Reflection.Assembly.GetExecutingAssembly());

            var openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = rm.GetString("Principal_ArchivoInstalacion",
                                                 Application.CurrentCulture) +
                                    " (*.scm)|*.scm|" +
                                    rm.GetString("Principal_ArchivoInstalacion",
                                                 Application.CurrentCulture) +
                                    " (*.*)|*.*";
            openFileDialog.Title = rm.GetString("Principal_ImportarInstalacion",
                                                Application.CurrentCulture);

            DialogResult dr = openFileDialog.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // Errors while reading the file and while pasting it are both reported as an
                // incorrect file.
                try
                {
                    var bytes = new QuanoLix.Classes.ByteBuffer();
                    using (var file = new QuanoLix.Classes.ByteStreamReader(
                        new System.IO.FileStream(openFileDialog.FileName,
                                                 System.IO.FileMode.Open)))
                    {
                        while (!file.EndOfStream)
                        {
                            bytes.Append(file.ReadBytesLine());
                            // A \r is appended after each line read, marking line ends in
                            // instalacionCopiadaBytes. obtenerListaEquipoCopiados and
                            // prepararVariablesParaProgramarInstalacionBytes later read it back
                            // with ReadLine.
                            bytes.Append("\r");
                        }

                        instalacionCopiadaBytes = bytes.Bytes;
                    }

                    // Disposed before the confirmation and paste, so the dialog is released before
                    // the possibly long paste runs.
                    openFileDialog.Dispose();

                    if (MessageBoxHelper.Show("Principal_PreguntaImportarInstalacion",
                                              "General_Atencion",
                                              MessageBoxButtons.OKCancel,
                                              MessageBoxIcon.Warning) ==
                        DialogResult.OK)
                        pegarInstalaciónToolStripMenuItem_Click(sender, e);
                }
                catch (Exception)
                {
                    MessageBoxHelper.Show("Principal_FicheroIncorrecto",
                                          "General_Error", MessageBoxButtons.OK,
                                          MessageBoxIcon.Error);
                }
            }
            else
                openFileDialog.Dispose();
        }



        /// <summary>
        /// Each tool-window handler follows one pattern. It disposes the previous instance, creates
        /// a new one and subscribes its events, passes the offline flag and other state, then shows
        /// it modally. This one also passes elapsedSeconds.
        /// </summary>
        private void datosDeLaInstalaciónToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (installationDataWindow != null) installationDataWindow.Dispose();

            installationDataWindow = new FormDatosInstalacion();

            installationDataWindow.LecturaParametrosGlobalesEvent +=
                formDatosInstalación_LecturaParametrosGlobalesEvent;
            installationDataWindow.ProgramarParametrosGlobalesEvent +=
                formDatosInstalación_ProgramarParametrosGlobalesEvent;
            installationDataWindow.ProgramarParametroStandardEnEquiposEvent +=
                formDatosInstalación_ProgramarParametroStandardEnEquiposEvent;
            installationDataWindow.LecturaEquipoEvent +=
                formDatosInstalación_LecturaEquipoEvent;

            installationDataWindow.TrabajandoSinConexion = workingWithoutConnection;
            installationDataWindow.SegundosTranscurridos = elapsedSeconds;

            installationDataWindow.ShowDialog();
        }



        /// <summary>
        /// Same pattern for output channels, which also receives ModuleList and two programming
        /// events.
        /// </summary>
        private void canalesDeSalidaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (outputChannelsWindow != null) outputChannelsWindow.Dispose();

            outputChannelsWindow = new FormCanalesSalida();

            outputChannelsWindow.ProgramacionChannelCheckEvent +=
                formCanalesSalida_ProgramacionChannelCheckEvent;
            outputChannelsWindow.ProgramacionCanalDeSalidaEvent +=
                formCanalesSalida_ProgramacionCanalDeSalidaEvent;

            outputChannelsWindow.TrabajandoSinConexion = workingWithoutConnection;
            outputChannelsWindow.ListaEquipos = ModuleList;

            outputChannelsWindow.ShowDialog();
        }



        /// <summary>
        /// Same pattern for the EqOL output levels window, which receives ModuleList and a
        /// headend-level and a module-level programming event.
        /// </summary>
        private void nivelDeSalidaEqOLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (eqOlOutLevelWindow != null) eqOlOutLevelWindow.Dispose();

            eqOlOutLevelWindow = new FormNivelesSalidaEqOL();

            eqOlOutLevelWindow.ProgramacionNivelesSalidaCabeceraEvent +=
                formNivelesSalidaEqOL_ProgramacionNivelesSalidaCabeceraEvent;
            eqOlOutLevelWindow.ProgramacionNivelesSalidaEvent +=
                formNivelesSalidaEqOL_ProgramacionNivelesSalidaEvent;

            eqOlOutLevelWindow.TrabajandoSinConexion = workingWithoutConnection;
            eqOlOutLevelWindow.ListaEquipos = ModuleList;

            eqOlOutLevelWindow.ShowDialog();
        }



        /// <summary>
        /// Same pattern for the NIT tables window, with three events, one of them for generating
        /// the global NIT table.
        /// </summary>
        private void tablasNITToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (nitTablesWindow != null) nitTablesWindow.Dispose();

            nitTablesWindow = new FormTablasNIT();

            nitTablesWindow.ProgramacionTablasNITCabeceraEvent +=
                formTablasNIT_ProgramacionTablasNITCabeceraEvent;
            nitTablesWindow.ProgramacionGlobalNITEvent +=
                formTablasNIT_ProgramacionGlobalNITEvent;
            nitTablesWindow.GenerarTablaGlobalNITEvent +=
                formTablasNIT_GenerarTablaGlobalNITEvent;

            nitTablesWindow.TrabajandoSinConexion = workingWithoutConnection;
            nitTablesWindow.ListaEquipos = ModuleList;

            nitTablesWindow.ShowDialog();
        }



        /// <summary>
        /// Also nulls the old reference after disposing it. The new window receives this form.
        /// actualizacionFWActivo is set before the modal call and is not cleared in this method.
        /// </summary>
        private void actualizaciónDelFirmwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (formActualizacionFirmware != null)
            {
                formActualizacionFirmware.Dispose();
                formActualizacionFirmware = null;
            }

            formActualizacionFirmware = new FormActualizacionFirmware(this);

            formActualizacionFirmware.ActualizarFirmwareEvent +=
                formActualizacionFirmware_ActualizarFirmwareEvent;
            formActualizacionFirmware.ForzarDesconexionEvent +=
                formActualizacionFirmware_ForzarDesconexionEvent;

            formActualizacionFirmware.CancelarUpdateEvent +=
                formActualizacionFirmware_CancelarUpdateEvent;

            formActualizacionFirmware.TrabajandoSinConexion = workingWithoutConnection;
            formActualizacionFirmware.ListaEquipos = ModuleList;

            actualizacionFWActivo = true;
            formActualizacionFirmware.ShowDialog();
        }



        /// <summary>
        /// alarmasActivo is set just before the modal call and is not cleared in this method.
        /// </summary>
        private void alarmasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (formAlarmas != null) formAlarmas.Dispose();

            formAlarmas = new FormAlarmas();

            formAlarmas.RecibirAlarmasEvent += formAlarmas_RecibirAlarmasEvent;
            formAlarmas.BorrarAlarmasEvent += formAlarmas_BorrarAlarmasEvent;

            formAlarmas.TrabajandoSinConexion = workingWithoutConnection;
 
            alarmasActivo = true;
            formAlarmas.ShowDialog();
        }



        /// <summary>
        /// monitorizacionCabeceraActiva is set just before the modal call and is not cleared in
        /// this method.
        /// </summary>
        private void monitorizaciónToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (formMonitorizacion != null) formMonitorizacion.Dispose();

            formMonitorizacion = new FormMonitorización();

            formMonitorizacion.MonitorizacionCabeceraEvent +=
                formMonitorizacion_MonitorizacionCabeceraEvent;

            formMonitorizacion.TrabajandoSinConexion = workingWithoutConnection;
            formMonitorizacion.ListaEquipos = ModuleList;

            monitorizacionCabeceraActiva = true;
            formMonitorizacion.ShowDialog();
        }



        /// <summary>
        /// logsActivo is set just before the modal call and is not cleared in this method.
        /// </summary>
        private void logsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (formLogs != null) formLogs.Dispose();

            formLogs = new FormLogs();

            formLogs.RecibirLogsEvent += formLogs_RecibirLogsEvent;
            formLogs.BorrarLogsEvent += formLogs_BorrarLogsEvent;

            formLogs.TrabajandoSinConexion = workingWithoutConnection;
 
            logsActivo = true;
            formLogs.ShowDialog();
        }

        /// <summary>
        /// Passes the current culture name to the language window. After it closes,
        /// InitializeLanguage runs unconditionally, whatever the user chose.
        /// </summary>
        private void idiomaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (formIdiomas != null) formIdiomas.Dispose();

            formIdiomas = new FormIdiomas(System.Windows.Forms.Application.CurrentCulture.Name);
            formIdiomas.ShowDialog(this);

            InitializeLanguage();
        }
        
    }
}
