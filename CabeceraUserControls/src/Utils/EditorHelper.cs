using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CabeceraUserControls.Utils
{
    /// <summary>
    /// Loads the editors of the section tabs. A NumericUpDown throws on a value outside its
    /// limits, and a module read without limits gives 0/0, so the limits are widened to hold the
    /// value rather than moving it.
    /// </summary>
    internal static class EditorHelper
    {
        /// <summary>
        /// The list is copied into the items, so later edits to it are not shown. Null leaves the
        /// combo box empty.
        /// </summary>
        public static void LoadOptions(ComboBox comboBox, List<string> options)
        {
            comboBox.Items.Clear();
            if (options != null) options.ForEach(option => comboBox.Items.Add(option));
        }

        public static void SetValue(NumericUpDown numericUpDown, decimal value)
        {
            if (value < numericUpDown.Minimum) numericUpDown.Minimum = value;
            if (value > numericUpDown.Maximum) numericUpDown.Maximum = value;
            numericUpDown.Value = value;
        }

        /// <summary>
        /// Called after the value is set, so the value never moves and raises no ValueChanged.
        /// </summary>
        public static void SetLimits(NumericUpDown numericUpDown, decimal minimum, decimal maximum, decimal increment)
        {
            numericUpDown.Minimum = Math.Min(minimum, numericUpDown.Value);
            numericUpDown.Maximum = Math.Max(maximum, numericUpDown.Value);
            if (increment > 0) numericUpDown.Increment = increment;
        }
    }
}
