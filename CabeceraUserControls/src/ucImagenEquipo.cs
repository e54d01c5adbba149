/*
 * Shows one module as a label image picked by its module type, plus a small status lamp whose
 * colour comes from a numeric text value. LoadModule fills Frame, Position, type and name from a
 * module's configuration and sets the lamp. After that, UpdateLed repaints the lamp only when its
 * frame and position match this control's. ControlSize lays out both picture boxes, and a click on
 * the label raises ModulePressed with position and frame. Clone builds an equal control from the
 * stored values, including the last lamp text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuanoLix;
using CabeceraUserControls.Utils;
using System.Drawing.Design;

namespace CabeceraUserControls
{
    public partial class ucImagenEquipo : UserControl, ICloneable
    {
        #region Vars

        private ModuleTypes moduleType;
        private bool isClickable;
        /// <summary>
        /// Last text given to SetLedStatus, kept so Clone can show the same lamp colour.
        /// </summary>
        private string leds;

        /// <summary>
        /// Int rather than byte, so -1 can mark a module that UpdateLed never matches; it stays 0
        /// until a LoadModule call sets it.
        /// </summary>
        public int Position { get; set; }

        public int Frame { get; set; }

        public string ModuleName { get; set; }

        public ModuleTypes ModuleType
        {
            get
            {
                return this.moduleType;
            }
            set
            {
                this.moduleType = value;
                // Setting the type also swaps the label image, so Clone and LoadModule refresh the
                // picture just by assigning this property.
                this.labelPictureBox.Image = GetModuleLabel(value);
            }
        }


        public Size ControlSize
        {
            get { return this.Size; }
            set 
            { 
                
                this.Size = value;

                // Above 600 pixels tall the label fills the whole control and the lamp keeps its
                // current place; otherwise the bottom 20 pixels are left for the lamp.
                if (value.Height>600)
                {
                    this.labelPictureBox.Size = new Size(value.Width,  value.Height);
                    
                }
                else
                {
                    // Centres the 16-pixel lamp 20 pixels above the bottom: for 43 by 244 it goes
                    // to (13, 224), since 43/2 is 21 in integer division, and the label becomes 43
                    // by 224.
                    this.ledPictureBox.Location = new Point(value.Width/2 - 8, value.Height - 20);
                    this.labelPictureBox.Size = new Size(value.Width, value.Height-20);

                }
            }
        }

        public bool IsClickable
        {
            get
            {
                return this.isClickable;
            }
            set
            {
                // Only the label's cursor follows this flag.
                this.isClickable = value;

                if (value)
                    this.labelPictureBox.Cursor = Cursors.Hand;
                else
                    this.labelPictureBox.Cursor = Cursors.Arrow;

            }
        }

        #endregion

        #region Constructors

        public ucImagenEquipo()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        public void LoadModule(ModuleTypes moduleType)
        {
            // Only Sps8000 is handled; any other type leaves the control unchanged. Frame and
            // Position of -1 can never equal a byte, so UpdateLed never repaints this module, and
            // its lamp is hidden.
            if (moduleType == ModuleTypes.Sps8000)
            {
                Position = -1;
                Frame = -1;
                ModuleType = ModuleTypes.Sps8000;
                this.ledPictureBox.Visible = false;
            }
        }

        public void LoadModule(ModuleBase module)
        {
            // Reads position, frame, type and name straight from the module configuration, so
            // module and its Cfg must not be null.
            Position = module.Cfg.PositionNumber;
            Frame = module.Cfg.FrameNumber;
            ModuleType = module.Cfg.ModuleType;
            ModuleName = module.Cfg.ModuleName;

            // The lamp text is taken from parameter 1 of section 2 of the module.
            string ledValue = module.GetSection(2).GetParameter(1).TextValue;
            this.SetLedStatus(ledValue);
        }

        public void UpdateLed(byte frame, byte position, string leds)
        {
            // Updates for other modules are ignored, so every module control can be handed every
            // update.
            if (this.Frame == frame && this.Position == position)
            {
                this.SetLedStatus(leds);
            }
        }

        private void SetLedStatus(string leds)
        {
            // Stored before the switch, so Clone repeats whatever text arrived, even text with no
            // case.
            this.leds = leds;

            // The cases follow the value modulo 4 for 0 to 15: remainder 0 is black, 1 green, 2
            // red, 3 amber, so "6" gives red. Any other text, null included, falls to default and
            // shows amber.
            switch (leds)
            {
                case "0":
                case "4":
                case "8":
                case "12":
                    this.ledPictureBox.Image = ImageManager.BlackBall;
                    break;

                case "1":
                case "5":
                case "9":
                case "13":
                    this.ledPictureBox.Image = ImageManager.GreenBall;
                    break;
                case "2":
                case "6":
                case "10":
                case "14":
                    this.ledPictureBox.Image = ImageManager.RedBall;
                    break;
                case "3":
                case "7":
                case "11":
                case "15":
                default:
                    this.ledPictureBox.Image = ImageManager.AmberBall;
                    break;
            }

            // Repaints the lamp at once instead of waiting for the next paint message.
            this.ledPictureBox.Refresh();
        }

        private Image GetModuleLabel(ModuleTypes tipoEquipo)
        {
            // Some types share one image, such as the three Sdm variants; a type with no case gets
            // the unknown-module image.
            switch (tipoEquipo)
            {
                case ModuleTypes.Acm8000: return ImageManager.Acm8000;

                case ModuleTypes.Cif8000: return ImageManager.Cif8000;
                case ModuleTypes.CifTwin8000: return ImageManager.CifTwin8000;

                case ModuleTypes.Dmt8000: return ImageManager.Dmt8000;

                case ModuleTypes.Ecu8000: return ImageManager.Ecu8000;

                case ModuleTypes.Fransat8000: return ImageManager.Fransat8000;
                case ModuleTypes.FransatD8000: return ImageManager.FransatD8000;

                case ModuleTypes.LpuEth8000: return ImageManager.LpuEth8000;

                case ModuleTypes.Mcu8000: return ImageManager.Mcu8000;
                case ModuleTypes.McuEth8000: return ImageManager.McuEth8000;

                case ModuleTypes.SacEqOl8000: return ImageManager.SacEqOl8000;

                case ModuleTypes.Sct8000: return ImageManager.Sct8000;
                case ModuleTypes.SctCi8000: return ImageManager.SctCi8000;
                case ModuleTypes.SctNit8000: return ImageManager.SctNit8000;
                case ModuleTypes.SctTwin8000: return ImageManager.SctTwin8000;
                case ModuleTypes.SctTwinCi8000: return ImageManager.SctTwinCi8000;

                case ModuleTypes.Sdm8alt8070:
                case ModuleTypes.Sdm8000:
                case ModuleTypes.Sdm8Plat8070: return ImageManager.Sdm8000;

                case ModuleTypes.ShaEqOl8000: return ImageManager.ShaEqOl8000;

                case ModuleTypes.Sm8000:
                case ModuleTypes.SmIsa8070:
                case ModuleTypes.SmIsaP8070: return ImageManager.Sm8000;
                case ModuleTypes.SmP8070:
                case ModuleTypes.SmIsaPCss8070: return ImageManager.SmSt8000;
                case ModuleTypes.SmTwin8000: return ImageManager.SmTwin8000;
                case ModuleTypes.SmTwinP8070: return ImageManager.SmTwinSt8000;
                case ModuleTypes.SmTwinWCss8070: return ImageManager.SmTwinW8000;

                case ModuleTypes.Sps8000: return ImageManager.Sps8000;

                case ModuleTypes.Stt8000: return ImageManager.Stt8000;
                case ModuleTypes.SttCi8000: return ImageManager.SttCi8000;
                case ModuleTypes.SttTwin8000: return ImageManager.SttTwin8000;
                case ModuleTypes.SttTwinCi8000: return ImageManager.SttTwinCi8000;
                case ModuleTypes.SttTwinMs8000: return ImageManager.SttTwinMs8000;

                case ModuleTypes.Tct8000: return ImageManager.Tct8000;
                case ModuleTypes.TctCi8000: return ImageManager.TctCi8000;

                case ModuleTypes.Tdm8000:
                case ModuleTypes.Tdm8Plat8070: return ImageManager.Tdm8000;

                case ModuleTypes.Ttt8000: return ImageManager.Ttt8000;
                case ModuleTypes.TttCi8000: return ImageManager.TttCi8000;
                case ModuleTypes.TttTwin8000: return ImageManager.TttTwin8000;
                case ModuleTypes.TttTwinCi8000: return ImageManager.TttTwinCi8000;

                default:
                    return ImageManager.UnknownModule;
            }
        }

        /// <summary>
        /// Evento que se lanza cada vez que se hace click sobre el modulo
        /// </summary>
        public event ModulePressedDelegate ModulePressed;

        /// <summary>
        /// Attached in the designer to the label's Click event; sends position first, then frame,
        /// and raises nothing when no handler is subscribed.
        /// </summary>
        private void LabelPictureBoxDoubleClick(object sender, EventArgs e)
        {
            if (ModulePressed != null)
                ModulePressed(this.Position,this.Frame);
        }

        public object Clone()
        {
            ucImagenEquipo newModule = new ucImagenEquipo();

            newModule.Position = this.Position;
            newModule.Frame = this.Frame;

            // Goes through the ModuleType setter so the clone loads its own label image;
            // ControlSize then applies the same layout.
            newModule.ModuleType = this.moduleType;
            newModule.ModuleName = this.ModuleName;
            newModule.ControlSize = this.ControlSize;
            // The clone shares the same subscribers, so a click on either control reaches the same
            // handlers.
            newModule.ModulePressed = this.ModulePressed;
            newModule.SetLedStatus(this.leds);
            // Copied after SetLedStatus, so the lamp of an Sps8000 stays hidden.
            newModule.ledPictureBox.Visible = this.ledPictureBox.Visible;

            return newModule;
        }

        /// <summary>
        /// Hides rather than overrides the base Dispose, so it runs only when called through a
        /// ucImagenEquipo reference; it disposes the control, then both picture boxes.
        /// </summary>
        public new void Dispose()
        {
            base.Dispose();
            this.labelPictureBox.Dispose();
            this.ledPictureBox.Dispose();
        }

        #endregion

    }
}
