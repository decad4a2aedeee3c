namespace Eol.Battery_48V
{
    /// <summary>
    /// The 48 V battery station's main class. Battery_48V_UDS keeps a field of it and calls
    /// nothing on it.
    /// </summary>
    public class Battery_48V_Main
    {
    }
}
