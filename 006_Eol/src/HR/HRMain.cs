namespace Eol.HR
{
    /// <summary>
    /// The type of Flash's field select, which nothing reads.
    /// </summary>
    public class HRMain
    {
    }

    /// <summary>
    /// The type of Flash's field select2, which nothing reads.
    /// </summary>
    public class HRMain2
    {
    }

    /// <summary>
    /// The type of Flash's field select3, which nothing reads.
    /// </summary>
    public class HRMainADAS
    {
    }
}
