namespace Eol.KMAEBS
{
    /// <summary>
    /// The type of Flash_adas's field aebs, which nothing reads.
    /// </summary>
    public class AEBSMain
    {
    }
}
