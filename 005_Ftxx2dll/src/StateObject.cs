/*
 * Pairs a socket with a fresh 1500-byte receive buffer created for each instance.
 */
using System;
using System.Net.Sockets;

namespace Ft_xx2_dll
{
    class StateObject
    {
        // Size of receive buffer.  
        public const int BufferSize = 1500;

        public Socket Socket { get; set; }
        public byte[] Buffer { get; set; }

        public StateObject(Socket socket)
        {
            Socket = socket;
            Buffer = new byte[BufferSize];
        }
    }
}
