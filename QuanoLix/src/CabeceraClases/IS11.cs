using QuanoLix.Sections;

namespace CabeceraClases
{
    /// <summary>
    /// Declared in CabeceraClases, while the section types come from QuanoLix.Sections.
    /// </summary>
    public interface IS11
    {
        S11RfOutput GetRfOutput();
    }
}
