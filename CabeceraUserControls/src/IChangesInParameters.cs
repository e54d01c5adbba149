/*
 * Contract for controls that detect, apply and undo parameter edits.
 */
namespace CabeceraUserControls
{
    internal interface IChangesInParameters
    {
        bool ThereAreChangesInParameters();
        void ChangeParameters();
        void RestoreParameters();
    }
}
