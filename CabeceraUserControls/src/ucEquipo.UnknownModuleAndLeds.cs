/*
 * Builds extra tabs for an unknown device and picks the LED picture. Each section numbered above 8
 * gets a tab hosting a section control whose change events reach this control's handler. The LED
 * picture is chosen from a string code "0"–"15".
 */
namespace CabeceraUserControls
{
    using CabeceraClases;
    using global::CabeceraUserControls.Utils;
    using QuanoLix;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class ucEquipo : UserControl
    {
        // Methods
        public void AddUnknownModuleTabs(Equipo_Desconocido equipo)
        {
            TabPage page;
            // Tabs are appended in the dictionary's enumeration order.
            foreach (KeyValuePair<int, SectionBase> pair in equipo.OrdenVisualizacionPestañas)
            {
                // Sections numbered 8 or lower get no tab here.
                if (pair.Value.Number > 8)
                {
                    ucSeccionDesconocida section = new ucSeccionDesconocida();
                    section.LoadSection(pair.Value);
                    // Without this subscription, edits in the tab would not reach this control.
                    section.ChangesHappened += new Utils.ChangesHappenedDelegate(this.SectionControlChangesHappened);
                    page = new TabPage();
                    page.Controls.Add(section);
                    page.Text = pair.Value.Name;
                    // 0x19e by 0x103 is 414 by 259 pixels.
                    page.Size = new Size(0x19e, 0x103);
                    this.tabControl.Controls.Add(page);
                }
            }
        }

        private void SetLedImage(string leds)
        {
            // The code's remainder mod 4 picks the colour: "6" gives 2, so red. Other strings,
            // including null, match no case and leave the image as it was.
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
                    this.ledPictureBox.Image = ImageManager.AmberBall;
                    break;
            }
        }
    }
}
