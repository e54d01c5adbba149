/*
 * Builds a view of a whole installation, with one ucFrame for each distinct frame number in a
 * module list, in ascending frame order. Module clicks inside any frame are passed on through this
 * control's ModulePressed event with position and frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuanoLix;
using CabeceraUserControls.Utils;

namespace CabeceraUserControls
{
    public partial class ucInstalacion : UserControl, ICloneable
    {
        #region Constructors
        public ucInstalacion()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods

        public void LoadInstallation(List<ModuleBase> modules)
        {
            // Distinct frame numbers, sorted so frames are added in ascending order. An empty list
            // adds nothing, and a second call adds frames after those already present.
            List<byte> frames = new List<byte>();

            foreach(ModuleBase module in modules)
                if (!frames.Contains(module.Cfg.FrameNumber))
                    frames.Add(module.Cfg.FrameNumber);

            frames.Sort();

            foreach (byte f in frames)
            {
                ucFrame frame = new ucFrame();
                // Each frame receives the full module list, not only its own modules.
                frame.LoadFrame(f, modules);
                frame.ModulePressed += FrameModulePressed;
                this.Controls.Add(frame);
            }
        }

        public object Clone()
        {
            ucInstalacion newInstallation = new ucInstalacion();
            newInstallation.Size = this.Size;
            newInstallation.ModulePressed = this.ModulePressed;
            // Every child is expected to be a ucFrame; any other control makes the cast throw.
            foreach (object obj in this.Controls)
                newInstallation.Controls.Add((ucFrame)((ucFrame)obj).Clone()); 

            return newInstallation;
        }

        /// <summary>
        /// Evento que se lanza cada vez que se pulsa un modulo de alguno de los bastidores
        /// </summary>
        public event ModulePressedDelegate ModulePressed;

        public void FrameModulePressed(int position, int frame)
        {
            if (this.ModulePressed != null)
                this.ModulePressed(position, frame );
        }

        public new void Dispose()
        {
            base.Dispose();

            foreach (Control control in this.Controls)
                if (control is ucFrame)
                    ((ucFrame)control).Dispose();
        }

        #endregion

    }
}
