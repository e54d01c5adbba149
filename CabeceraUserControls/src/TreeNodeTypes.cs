namespace CabeceraUserControls
{
    /// <summary>
    /// Numeric values fix the tree depth order: installation root, then frames, then modules.
    /// </summary>
    public enum TreeNodeTypes
    {
        /// <summary>
        /// Root node of the installation configuration.
        /// </summary>
        Installation = 0,
        
        /// <summary>
        /// Each frame.
        /// </summary>
        Frame = 1,
        
        /// <summary>
        /// Each module.
        /// </summary>
        Module = 2
    }
}
