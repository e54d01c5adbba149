namespace CabeceraUserControls
{
    /// <summary>
    /// Static class with constants.
    /// </summary>
    public static class ShowingModule
    {

        /// <summary>
        /// Height of the control that show the installation window (it must fit on a Fagor8055 panel, which is 650 pixels height).
        /// </summary>
        public const int PanelControlHeight = 625;

        /// <summary>
        /// Width of the control that show the installation window (it must fit on a Fagor8055 panel, which is 640 pixels widht).
        /// </summary>
        public const int PanelControlWidth = 595;

        /// <summary>
        /// Height of the one module.
        /// </summary>
        public const int ModuleHeight = PanelControlHeight;

        /// <summary>
        /// Width of the one module.
        /// </summary>
        public const int ModuleWidth = 93;
    }
}
