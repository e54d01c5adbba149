/*
 * Shows a loaded set of modules in one of three views: the whole installation, one frame or one
 * module. It also keeps the module LEDs up to date. LoadPanel builds the master ucInstalacion and
 * keeps clones of its first frame and first module. ShowInstallation, ShowFrame and ShowModule
 * each clear the current view, add a resized clone of part of that master as the one shown
 * control, and record the view in State. UpdateLed uses State to pick the copies it updates, and
 * after that it also updates the matching module in the master. LoadPanel must run before any Show
 * or UpdateLed call, since each of them reads InstallationControl.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QuanoLix;

namespace CabeceraUserControls
{
    public partial class ucPanel : UserControl
    {
        //Constante que establece la anchura del panel de instalación.
        private const int InstallationControlWidth = 520;
        //Constante que establece la altura del panel de instalación.
        private const int InstallationControlHeight = 625;

        /// <summary>
        /// Propiedad que contiene el control con la instalación completa (todos los frames y los módulos de dichos frames).
        /// </summary>
        public ucInstalacion InstallationControl { get; set; }
        /// <summary>
        /// Propiedad que contiene el control con los datos y los módulos del frame.
        /// </summary>
        public ucFrame FrameControl { get; set; }
        /// <summary>
        /// Propiedad que contiene el control con el módulo seleccionado.
        /// </summary>
        public ucImagenEquipo ModuleControl { get; set; }
        /// <summary>
        /// Propiedad que establece el modo al que ha accedido el usuario.
        /// </summary>
        public PanelStates State { get; set; }
        /// <summary>
        /// Evento que se ejecuta cuando se pulsa un módulo.
        /// </summary>
        public event Utils.ModulePressedDelegate ModulePressed;

        /// <summary>
        /// Constructor de la clase.
        /// </summary>
        public ucPanel()
        {
            // The designer part sets font auto-scaling, the Control back color and the control
            // name.
            InitializeComponent();
        }


        /// <summary>
        /// Método que carga un panel completo.
        /// </summary>
        /// <param name="modules">Lista que contiene todos los módulos del controlador.</param>
        public void LoadPanel(List<ModuleBase> modules)
        {
            // The master control is never added to Controls. The Show methods display clones of
            // it, so resizing for one view leaves it as loaded.
            InstallationControl = new ucInstalacion();
            InstallationControl.Location = new Point(0, 0);
            // Module presses raised by the master reach this panel's ModulePressed subscribers
            // through InstallationControlModulePressed.
            InstallationControl.ModulePressed += InstallationControlModulePressed;
            InstallationControl.LoadInstallation(modules);
            InstallationControl.Size = new System.Drawing.Size(InstallationControlWidth, InstallationControlHeight);

            // Needs at least one frame, because Controls[0] on an empty collection throws. The
            // clone gives ShowModule a fallback module source before any ShowFrame call.
            FrameControl = (ucFrame) ((ucFrame) InstallationControl.Controls[0]).Clone();
            // A frame with no modules leaves ModuleControl as it was, which is null on a first
            // load.
            if(FrameControl.Controls.Count > 0)
                ModuleControl = (ucImagenEquipo) ((ucImagenEquipo) FrameControl.Controls[0]).Clone();
        }

        /// <summary>
        /// Método que muestra un panel vacío.
        /// </summary>
        public void ShowEmptyPanel()
        {
            // Controls.Clear removes the shown view without disposing it. Because all three
            // references are dropped, LoadPanel must run again before any Show or UpdateLed call.
            Controls.Clear();
            if (InstallationControl != null) InstallationControl = null;
            if (FrameControl != null) FrameControl = null;
            if (ModuleControl != null) ModuleControl = null;

        }
        /// <summary>
        /// Removes the view on screen and disposes it, except FrameControl and ModuleControl, which
        /// UpdateLed and the ShowModule fallback still use.
        /// </summary>
        private void ClearShownView()
        {
            // The snapshot is taken first because the collection is empty after Controls.Clear, so
            // the removed controls could no longer be reached to dispose them.
            var previousControls = Controls.Cast<Control>().ToList();
            Controls.Clear();
            foreach (var previous in previousControls)
                if (previous != FrameControl && previous != ModuleControl) previous.Dispose();
        }
        /// <summary>
        /// Método que muestra la instalación completa.
        /// </summary>
        public void ShowInstallation()
        {
            ClearShownView();
            State = PanelStates.ShowingInstallation;

            // Set per module, because VariableInput modules get a different width from the others.
            int moduleWidth;

            //Clonación del control para no modificar el original
            var auxInstallationControl = (ucInstalacion) this.InstallationControl.Clone();
            //Se recorren los controles del control Installation
            for (int i = 0; i < auxInstallationControl.Controls.Count; i++)
            {
                var auxFrameControl = (ucFrame) auxInstallationControl.Controls[i];
                // Each frame gets a fixed 320-pixel row below the previous one: frame 0 at y 0,
                // frame 1 at y 320, frame 2 at y 640.
                auxFrameControl.Size = new System.Drawing.Size(ShowingInstallation.FrameControlWidth, 320);
                auxFrameControl.Location = new Point(0, 320* i);

                // Modules are laid out right to left. Offset starts at the frame's right edge, and
                // each module is placed after its width and the gap are subtracted, so the first
                // child ends up rightmost. For example, a VariableInput module first moves offset
                // to FrameRightXLocation - 63 - DistanceBetweenModules.
                int offset = ShowingInstallation.FrameRightXLocation;

                for (int j = 0; j < auxFrameControl.Controls.Count; j++)
                {
                    var auxModuleControl = (ucImagenEquipo)auxFrameControl.Controls[j];

                    if (auxModuleControl.ModuleType == ModuleTypes.VariableInput)
                        moduleWidth = 63;
                    else
                        moduleWidth = ShowingInstallation.ModuleWidth;
                    // Every module is clickable in this view, VariableInput ones included, unlike
                    // in ShowFrame.
                    auxModuleControl.IsClickable = true;
                    auxModuleControl.ControlSize = new System.Drawing.Size(moduleWidth, ShowingInstallation.ModuleHeight);
                    offset = offset - moduleWidth - ShowingInstallation.DistanceBetweenModules;
                    auxModuleControl.Location = new Point(offset, 0);

                }
            }
            // Height grows with the frame count. Three frames give 960 pixels, more than the
            // 625-pixel panel height set below, which is why AutoScroll is turned on.
            auxInstallationControl.Size = new System.Drawing.Size(ShowingInstallation.InstallationControlWidth, 320*auxInstallationControl.Controls.Count);

            Size = new System.Drawing.Size(ShowingInstallation.PanelControlWidth, InstallationControlHeight);

            AutoScroll = true;

            // Only the clone is shown, and FrameControl and ModuleControl keep their earlier
            // values. UpdateLed in this state therefore works on the master and on this shown
            // clone.
            this.Controls.Add(auxInstallationControl);
        }
        /// <summary>
        /// Método que muestra un frame en concreto de la instalación.
        /// </summary>
        /// <param name="frameNumber">Número de frame a mostrar.</param>
        public void ShowFrame(int frameNumber)
        {
            int width;

            // Cloned before the search as the default, so a frameNumber that matches no frame
            // shows the first frame instead.
            var auxFrameControl = (ucFrame)((ucFrame)InstallationControl.Controls[0]).Clone();
            ClearShownView();
            State = PanelStates.ShowingFrame;

            //Se busca el frame
            for (int i = 0; i < InstallationControl.Controls.Count; i++)
            {
                if (((ucFrame)InstallationControl.Controls[i]).FrameNumber == frameNumber)
                {
                    auxFrameControl = (ucFrame)((ucFrame)InstallationControl.Controls[i]).Clone();
                    break;
                }
            }
            int offset = ShowingFrame.FrameRightXLocation;

            // The frame is exactly as wide as its right-edge coordinate, so the modules placed
            // leftward fill it from the right. The height is fixed at 457.
            auxFrameControl.Size = new System.Drawing.Size(offset, 457);
            auxFrameControl.Location = new Point(0, 0);
            for (int j = 0; j < auxFrameControl.Controls.Count; j++)
            {
                var auxModuleControl = (ucImagenEquipo) auxFrameControl.Controls[j];

                // VariableInput modules are drawn 91 wide and made unclickable here. Other modules
                // use ShowingFrame.ModuleWidth and stay clickable.
                if (auxModuleControl.ModuleType == ModuleTypes.VariableInput)
                {
                    width = 91;
                    auxModuleControl.IsClickable = false;
                }
                else
                {
                    width = ShowingFrame.ModuleWidth;
                    auxModuleControl.IsClickable = true;

                }
                offset = offset - width - ShowingFrame.DistanceBetweenModules;
                auxModuleControl.ControlSize = new System.Drawing.Size(width , ShowingFrame.ModuleHeight);
                auxModuleControl.Location = new Point(offset, 0);
            }
            // The shown clone becomes FrameControl. ClearShownView then keeps it alive on the next
            // view change, and UpdateLed's ShowingFrame case updates the very instance on screen.
            FrameControl = auxFrameControl;
            // The single frame fits the panel, so the scrolling set by ShowInstallation is turned
            // off.
            AutoScroll = false;
            Size = new System.Drawing.Size(ShowingFrame.PanelControlWidth, InstallationControlHeight);
            Refresh();
            this.Controls.Add(auxFrameControl);

        }
        /// <summary>
        /// Método que muestra un módulo concreto de la instalación.
        /// </summary>
        /// <param name="modulePosition">Posición del módulo dentro del frame.</param>
        /// <param name="frameNumber">Número del frame.</param>
        public void ShowModule(int modulePosition, int frameNumber)
        {
            // The fallback, the first module of FrameControl, is taken only when no module
            // matches modulePosition.
            ucImagenEquipo auxModuleControl = null;
            // Default frame if frameNumber matches none. Like in ShowFrame, it is cloned from the
            // master before the current view is cleared.
            ucFrame frameControl = (ucFrame) ((ucFrame) InstallationControl.Controls[0]).Clone();

            ClearShownView();
            State = PanelStates.ShowingModule;

            //Se busca el frame.
            for (int i = 0; i < InstallationControl.Controls.Count; i++)
            {
                if (((ucFrame) InstallationControl.Controls[i]).FrameNumber == frameNumber)
                {
                    frameControl = (ucFrame) ((ucFrame) InstallationControl.Controls[i]).Clone();
                    break;
                }
            }
            
            // Modules are matched by their Position property, not by their index among the frame's
            // children.
            for (int i = 0; i < frameControl.Controls.Count; i++)
            {
                if (((ucImagenEquipo) frameControl.Controls[i]).Position == modulePosition)
                {
                    auxModuleControl = (ucImagenEquipo) ((ucImagenEquipo) frameControl.Controls[i]).Clone();
                    break;
                }
            }
            // FrameControl is whatever LoadPanel or the last ShowFrame stored, so the fallback
            // module can come from a frame other than frameNumber.
            if (auxModuleControl == null)
                auxModuleControl = (ucImagenEquipo) ((ucImagenEquipo) FrameControl.Controls[0]).Clone();

            // The module takes the full 625-pixel panel height, with ShowingModule.ModuleWidth as
            // its width.
            auxModuleControl.ControlSize = new System.Drawing.Size(ShowingModule.ModuleWidth, InstallationControlHeight);
            auxModuleControl.Location = new Point(0, 0);

            // Stored so that UpdateLed's ShowingModule case reaches the module on screen and
            // ClearShownView keeps it.
            ModuleControl = auxModuleControl;
            AutoScroll = false;
            Size = new System.Drawing.Size(ShowingModule.PanelControlWidth, InstallationControlHeight);

            this.Controls.Add(auxModuleControl);
        }
        /// <summary>
        /// Evento del frame ejecutado cuando se pulsa un módulo en la instalación.
        /// </summary>
        /// <param name="modulePosition">Posición del módulo.</param>
        /// <param name="frameNumber">Número del frame.</param>
        public void InstallationControlModulePressed(int modulePosition, int frameNumber)
        {
            // With no subscribers the press is dropped. Otherwise it is passed on with the same
            // position and frame number.
            if (!(ModulePressed == null))
            {
                ModulePressed(modulePosition, frameNumber);
            }
        }
        /// <summary>
        /// Método que actualiza el estado de los leds de un módulo.
        /// </summary>
        /// <param name="address">Dirección (frame y posición) del módulo.</param>
        /// <param name="leds">Estado de los leds.</param>
        public void UpdateLed(Address address, string leds)
        {

            // First pass: update the stored reference that matches the current view.
            switch (State)
            {
                case PanelStates.ShowingModule:

                    // No frame or position match is checked here; the whole address is passed on
                    // with the LED string.
                    ModuleControl.UpdateLed(address.Frame, address.Position, leds);
                    break;

                case PanelStates.ShowingFrame:
                    // Only the stored frame is searched, so an address in another frame is ignored
                    // in this pass.
                    if (FrameControl.FrameNumber == address.Frame)
                    {
                        foreach (Control control in FrameControl.Controls)
                        {
                            ucImagenEquipo moduleControl = (ucImagenEquipo) control;
                            if (moduleControl.Position == address.Position)
                            {
                                moduleControl.UpdateLed(address.Frame, address.Position, leds);
                                break;
                            }
                        }
                    }
                    break;

                case PanelStates.ShowingInstallation:

                    // In this state the search runs in the master InstallationControl, not in the
                    // shown clone; the shown clone is handled after the switch.
                    ucFrame frameFound = null;
                    foreach (Control frameControl in InstallationControl.Controls)
                    {
                        var currentFrameControl = (ucFrame) frameControl;

                        if (currentFrameControl.FrameNumber == address.Frame)
                        {
                            frameFound = currentFrameControl;
                            break;
                        }
                    }
                    if (frameFound == null)
                        break;
                    ucImagenEquipo moduleFound = null;
                    foreach (Control control in frameFound.Controls)
                    {
                        ucImagenEquipo moduleControl = (ucImagenEquipo) control;
                        if (moduleControl.Position == address.Position)
                        {
                            moduleFound = moduleControl;
                            break;
                        }
                    }
                    if (moduleFound != null) moduleFound.UpdateLed(address.Frame, address.Position, leds);
                    break;
            }
            // Second pass, which runs whatever State is: update the module in the master
            // InstallationControl, the source all Show methods clone from. In ShowingInstallation
            // this reaches the same master module as the switch did.
            ucFrame auxFrameControl = null;
            bool encontrado;

            var auxModuleControl =
                null as ucImagenEquipo;
            // The flag is needed because after the loop auxFrameControl holds the last frame even
            // when none matched.
            encontrado = false;
            //Buscar la instancia del frame en InstallationControl
            foreach (Control control in InstallationControl.Controls)
            {
                auxFrameControl = (ucFrame)control;
                if (auxFrameControl.FrameNumber == address.Frame)
                {
                    encontrado = true;
                    break;
                }
            }
            // An unknown frame ends the call here, so the shown view below is not updated either.
            if (!encontrado)
                return;

            auxModuleControl = null;
            foreach (Control control in auxFrameControl.Controls)
            {
                auxModuleControl = (ucImagenEquipo) control;
                if (auxModuleControl.Position == address.Position)
                {
                    auxModuleControl.UpdateLed(address.Frame, address.Position, leds);
                    break;
                }
            }


            if (State == PanelStates.ShowingInstallation)
            {
                // In this state Controls[0] is the installation clone added by ShowInstallation,
                // the only control that method adds.
                ucInstalacion installationControlAux = (ucInstalacion) this.Controls[0];

                auxFrameControl = null;
                // Reset for the same reason as before: after the loop auxFrameControl holds the
                // last frame even without a match.
                encontrado = false;
                //Buscar la instancia del frame en el control mostrado
                foreach (Control control in installationControlAux.Controls)
                {
                    auxFrameControl = (ucFrame) control;
                    if (auxFrameControl.FrameNumber == address.Frame)
                    {
                        encontrado = true;
                        break;
                    }
                }
                if (!encontrado)
                    return;

                auxModuleControl = null;
                foreach (Control control in auxFrameControl.Controls)
                {
                    auxModuleControl = (ucImagenEquipo)control;
                    if (auxModuleControl.Position == address.Position)
                    {
                        auxModuleControl.UpdateLed(address.Frame, address.Position, leds);
                        break;
                    }
                }
            }
            else if (State == PanelStates.ShowingFrame)
            {
                // Controls[0] is the frame added by ShowFrame, the same instance stored in
                // FrameControl. Modules are matched here by Position only.
                auxFrameControl = (ucFrame) this.Controls[0];

                auxModuleControl = null;
                foreach (Control control in auxFrameControl.Controls)
                {
                    auxModuleControl = (ucImagenEquipo)control;
                    if (auxModuleControl.Position == address.Position)
                    {
                        auxModuleControl.UpdateLed(address.Frame, address.Position, leds);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Declared without override, so it hides Component.Dispose(). Only calls made through a
        /// ucPanel reference run FreeResources; calls through IDisposable or a base-class reference
        /// do not. base.Dispose() runs first and reaches the designer's Dispose(bool), which
        /// disposes components.
        /// </summary>
        public void Dispose()
        {
            base.Dispose();
            this.FreeResources();
        }

        /// <summary>
        /// Disposes the first child that is an installation, frame or module view, then stops,
        /// since each Show method adds one such control at a time. It then disposes the stored
        /// master and the FrameControl and ModuleControl references, which can be the same
        /// instances as that shown child.
        /// </summary>
        private void FreeResources()
        {
            foreach (Control c in this.Controls)
            {
                var installation = (c as ucInstalacion);
                if (installation != null)
                {
                    installation.Dispose();
                    break;
                }

                var frame = (c as ucFrame);
                if (frame != null)
                {
                    frame.Dispose();
                    break;
                }

                var module = (c as ucImagenEquipo);
                if (module != null)
                {
                    module.Dispose();
                    break;
                }
            }

            // These references are null before LoadPanel and after ShowEmptyPanel, hence the
            // checks.
            if(InstallationControl!=null) InstallationControl.Dispose();
            if (FrameControl != null) FrameControl.Dispose();
            if (ModuleControl != null) ModuleControl.Dispose();
        }
    }
}
