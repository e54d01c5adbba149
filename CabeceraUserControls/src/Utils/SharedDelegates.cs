namespace CabeceraUserControls.Utils
{
    /// <summary>
    /// Delegate when changes happens on the dialog (new objects or changes )
    /// </summary>
    public delegate void ChangesHappenedDelegate(bool areChanges);


    /// <summary>
    /// Delegate for the module pressed event.
    /// </summary>
    /// <param name="position">Position of the module.</param>
    /// <param name="frame">Frame where we are located.</param>
    public delegate void ModulePressedDelegate(int position, int frame);


    /// <summary>
    /// Delegate for the command changed for the PMC Control.
    /// </summary>
    public delegate void ProgramCommandedDelegate(string xml);
    
    /// <summary>
    /// Delegate for a boolean.
    /// </summary>
    /// <param name="value">Value to update.</param>
    public delegate void BooleanDelegate(bool value);
}
