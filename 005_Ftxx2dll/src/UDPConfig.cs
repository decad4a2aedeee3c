/*
 * Listens once on UDP port 22499 for up to 2 seconds and returns the first datagram decoded as
 * ASCII; if none arrives, it closes the client and throws TimeoutException.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;


namespace Ft_xx2_dll
{
    class UDPConfig
    {
        static int _listenPort = 22499;

        public static async Task<string> GetIP()
        {
            UdpClient udpClient = new UdpClient(_listenPort);

            // The receive starts before the 2-second delay, so both race from the same moment.
            Task<UdpReceiveResult> receiveTask = udpClient.ReceiveAsync();

            // 设置最大等待时间
            Task timeoutTask = Task.Delay(2000);

          
            if (await Task.WhenAny(receiveTask, timeoutTask) == receiveTask)
            {
                //超时前接收到数据
                UdpReceiveResult result = await receiveTask;

                byte[] data = result.Buffer;
                udpClient.Close();
                string ip = Encoding.ASCII.GetString(data);
                return ip;
            }
            else
            {
                udpClient.Close();
                throw new TimeoutException();
            }
        }
    }
}
