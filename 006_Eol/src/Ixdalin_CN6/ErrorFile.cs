namespace Eol.Ixdalin_CN6
{
    /// <summary>
    /// Error record of a P-file write (Ixdalin_CN6_PFileWirte keeps one in a field).
    /// </summary>
    public class ErrorFile
    {
    }
}
