namespace Eol.IxdalinEBS
{
	/// <summary>
	/// The type of Flash_Chassis's field publicclass, which nothing reads.
	/// </summary>
	public class IxdalinEBS_Parawrite
	{
	}
}
