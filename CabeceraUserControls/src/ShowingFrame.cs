
namespace CabeceraUserControls
{
    /// <summary>
    /// Static class to manage the client panel showing an installation with at least one frame.
    /// </summary>
    public static class ShowingFrame
    {
        /// <summary>
        /// Height of the control.
        /// </summary>
        public const int PanelControlHeight = 625;

        /// <summary>
        /// Width of the control.
        /// </summary>
        public const int PanelControlWidth = 575;

        /// <summary>
        /// Height of a module.
        /// </summary>
        public const int ModuleHeight = 457;

        /// <summary>
        /// Width of a module.
        /// </summary>
        public const int ModuleWidth = 61;

        /// <summary>
        /// Width of a SPS module.
        /// </summary>
        public const int SpsWidth = 91;

        /// <summary>
        /// Distance between the module at left and the module at right.
        /// </summary>
        public const int DistanceBetweenModules = 5;

        /// <summary>
        /// Right location of the frame.
        /// </summary>
        public const int FrameRightXLocation = ShowingFrame.PanelControlWidth + ShowingFrame.DistanceBetweenModules;
    }
}
