namespace CabeceraUserControls
{
    /// <summary>
    /// Static class with constants.
    /// </summary>
    public static class ShowingInstallation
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
        /// It is the first width, when max width is reached, the control is not increased.
        /// </summary>
        public const int InstallationControlWidth = 437;

        /// <summary>
        /// Second width (the panel scrolls), not the maximum width as limited for show the scroll bar.
        /// </summary>
        public const int FrameControlWidth = 442;

        /// <summary>
        /// Height of the one module.
        /// </summary>
        public const int ModuleHeight = 320;

        /// <summary>
        /// Width of the one module.
        /// </summary>
        public const int ModuleWidth = 42;

        /// <summary>
        /// Width to be used on sps.
        /// </summary>
        public const int SpsWidth = 63;

        /// <summary>
        /// Distance between modules.
        /// </summary>
        public const int DistanceBetweenModules = 5;

        /// <summary>
        /// X location of the right frame, IN BOTH SPS, THE INCRIBED FRAME VALUE IS THE SAME AUTOMATICALLY, NOT NECESSARY FOR SLECTED SPS.
        /// </summary>
        public const int FrameRightXLocation = 430;
    }
}
