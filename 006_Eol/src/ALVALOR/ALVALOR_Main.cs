namespace Eol.ALVALOR
{
    /// <summary>
    /// The ALVALOR station's main class, as ALVALOR_DATAnew uses it: created with no arguments,
    /// nothing called on it.
    /// </summary>
    public class ALVALOR_Main
    {
    }
}
