namespace CabeceraUserControls
{
    /// <summary>
    /// What the client panel is showing.
    /// </summary>
    public enum PanelStates
    {
        /// <summary>
        /// Empty is 0, so default(PanelStates) and unset fields read as Empty.
        /// </summary>
        Empty = 0,
        ShowingInstallation = 1,
        ShowingFrame = 2,
        ShowingModule = 3,
    }
}
