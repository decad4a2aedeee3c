namespace Eol.PCU
{
    /// <summary>
    /// The PCU stations' CAN tool: PCUPublicMain and PCUJCKKMain only declare a field of it.
    /// </summary>
    public class PCUCAN_Tools
    {
    }
}
