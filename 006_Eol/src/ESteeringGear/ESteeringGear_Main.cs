namespace Eol.ESteeringGear
{
    /// <summary>
    /// The type of Flash's field ESES, which nothing reads.
    /// </summary>
    public class ESteeringGear_Main
    {
    }
}
