/*
 * Shows Windows Forms message boxes whose message and caption are given as resource keys and
 * looked up in the executable's localized strings. One resource manager is shared by every
 * overload, while each call reads the application's current culture at that moment, so a language
 * change applies from the next message on. The ShowLimits overloads build a fixed invalid-value
 * message followed by the minimum, maximum and increment of an allowed range.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using System.Reflection;

namespace CabeceraUserControls.Utils
{
    /// <summary>
    /// Created once when the class is first used, over the entry assembly, so the running
    /// executable must embed this resource table.
    /// </summary>
    public static class MessageBoxHelper
    {
        // Fields ------------------------------------------------------

        private static ResourceManager resources = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetEntryAssembly());

        private const string ResourceBaseName = "VisualizadorCabecera.VisualizadorCabecera";

        // Methods ------------------------------------------------------

        public static DialogResult Show(string messageKey)
        {
            CultureInfo culture = Application.CurrentCulture;
            // Only the message is localized here; the box is shown without a caption.
            return MessageBox.Show(resources.GetString(messageKey, culture));
        }

        public static DialogResult Show(string messageKey, string captionKey)
        {
            CultureInfo culture = Application.CurrentCulture;
            return MessageBox.Show(resources.GetString(messageKey, culture), resources.GetString(captionKey, culture));
        }

        public static DialogResult Show(string messageKey, string captionKey, MessageBoxButtons buttons)
        {
            CultureInfo culture = Application.CurrentCulture;
            return MessageBox.Show(resources.GetString(messageKey, culture), resources.GetString(captionKey, culture), buttons);
        }

        public static DialogResult Show(string messageKey, string captionKey, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            CultureInfo culture = Application.CurrentCulture;
            return MessageBox.Show(resources.GetString(messageKey, culture), resources.GetString(captionKey, culture), buttons, icon);
        }

        /// <summary>
        /// The owner window is passed straight to MessageBox.Show so the box is tied to that
        /// window.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string messageKey, string captionKey, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            CultureInfo culture = Application.CurrentCulture;
            return MessageBox.Show(owner, resources.GetString(messageKey, culture), resources.GetString(captionKey, culture), buttons, icon);
        }

        /// <summary>
        /// Example: ShowLimits(0, 100, 5) shows the localized invalid-value text, a blank line,
        /// then "MIN: 0", "MAX: 100" and "INC: 5" on separate lines.
        /// </summary>
        public static DialogResult ShowLimits(int minimum, int maximum, int increment)
        {
            CultureInfo culture = Application.CurrentCulture;
            return MessageBox.Show(resources.GetString("General_ValorIncorrecto", culture) + System.Environment.NewLine +
                System.Environment.NewLine + "MIN: " + minimum.ToString() +
                System.Environment.NewLine + "MAX: " + maximum.ToString() +
                System.Environment.NewLine + "INC: " + increment.ToString());
        }

        /// <summary>
        /// Limits are formatted with the es-ES culture whatever the interface language, so 0.5 with
        /// format "0.0" shows as "0,5", while the header text still follows the current culture.
        /// </summary>
        public static DialogResult ShowLimits(float minimum, float maximum, float increment, string stringFormat)
        {
            CultureInfo culture = Application.CurrentCulture;
            return MessageBox.Show(resources.GetString("General_ValorIncorrecto", culture) + System.Environment.NewLine +
                System.Environment.NewLine + "MIN: " + minimum.ToString(stringFormat, CultureInfo.GetCultureInfo("es-ES")) +
                System.Environment.NewLine + "MAX: " + maximum.ToString(stringFormat, CultureInfo.GetCultureInfo("es-ES")) +
                System.Environment.NewLine + "INC: " + increment.ToString(stringFormat, CultureInfo.GetCultureInfo("es-ES")));
        }
    }
}
