using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuanoLix;
using CabeceraUserControls.Utils;

namespace CabeceraUserControls
{
    /// <summary>
    /// One frame of the installation. Its only children are the ucImagenEquipo of the modules in
    /// that frame; ucPanel sizes and places them when it shows the frame.
    /// </summary>
    public partial class ucFrame : UserControl, ICloneable
    {
        #region Vars

        private byte frameNumber;

        public int FrameNumber
        {
            get { return this.frameNumber; }
        }

        #endregion

        #region Constructors

        public ucFrame()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Receives the whole module list and keeps only the modules of frameNumber, one
        /// ucImagenEquipo each, in list order. Existing children are kept, so each call appends.
        /// </summary>
        public void LoadFrame(byte frameNumber, List<ModuleBase> modules)
        {
            this.frameNumber = frameNumber;

            foreach (ModuleBase module in modules)
            {
                if (module.Cfg.FrameNumber != frameNumber)
                    continue;

                ucImagenEquipo moduleControl = new ucImagenEquipo();
                moduleControl.LoadModule(module);
                moduleControl.ModulePressed += ModuleControlModulePressed;
                this.Controls.Add(moduleControl);
            }
        }

        /// <summary>
        /// The clone has its own copies of the module images, wired to the clone, and invokes the
        /// same ModulePressed handlers as the source.
        /// </summary>
        public object Clone()
        {
            ucFrame newFrame = new ucFrame();
            newFrame.frameNumber = this.frameNumber;
            newFrame.Size = this.Size;
            newFrame.Location = this.Location;
            newFrame.ModulePressed = this.ModulePressed;

            foreach (Control control in this.Controls)
            {
                ucImagenEquipo moduleControl = (ucImagenEquipo)((ucImagenEquipo)control).Clone();
                // The module clone keeps this frame's handler; it is moved to the new frame.
                moduleControl.ModulePressed -= this.ModuleControlModulePressed;
                moduleControl.ModulePressed += newFrame.ModuleControlModulePressed;
                moduleControl.Location = control.Location;
                newFrame.Controls.Add(moduleControl);
            }

            return newFrame;
        }

        /// <summary>
        /// Evento que se lanza cada vez que se pulsa un modulo del bastidor
        /// </summary>
        public event ModulePressedDelegate ModulePressed;

        /// <summary>
        /// Forwards a click from any module unchanged, as position and then frame.
        /// </summary>
        private void ModuleControlModulePressed(int position, int frame)
        {
            if (this.ModulePressed != null)
                this.ModulePressed(position, frame);
        }

        /// <summary>
        /// Hides UserControl.Dispose and runs only through a ucFrame reference.
        /// </summary>
        public new void Dispose()
        {
            base.Dispose();

            foreach (Control control in this.Controls)
                if (control is ucImagenEquipo)
                    ((ucImagenEquipo)control).Dispose();
        }

        #endregion

    }
}
