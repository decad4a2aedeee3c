namespace Ft_xx2_dll
{
    /// <summary>
    /// Returns the fixed local address used to bind the adapter socket.
    /// </summary>
    class NetCardhelper
    {
        public string GetALLCardInfo()
        {
            return "192.168.100.150";
        }
    }
}
