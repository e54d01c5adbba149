/*
 * Contract for controls that reload their displayed text per language.
 */
namespace CabeceraUserControls
{
    internal interface IInitializeLanguage
    {
        void InitializeLanguage();
    }
}
