namespace TELMEZO
{
    /// <summary>
    /// 功能：更新日志代理
    /// </summary>
    public delegate void LogDelegete(string str, int remark);
    /// <summary>
    /// 功能：状态栏代理
    /// </summary>
    public delegate void ShowDelegete(bool status);
    /// <summary>
    /// Progress callback that passes a maximum value and a remark code.
    /// </summary>
    public delegate void eventDelegate(int maxValue, int reamrk);
    /// <summary>
    /// 功能：参数配置
    /// </summary>
    public class ECUConfig
    {
        /// <summary>
        /// Static fields hold one connection configuration shared across the process; changing them
        /// affects every user.
        /// </summary>
        public static CALTEZA.USBDevice usbDevice;
        public static ECUConfigStruct ecuConfigStruct;
        public static CALTEZA.Device device;
        public static string privatekey;
        public static string publickey;
        public static string key;
        public static bool isConnect = false;
        public static bool isDelay;
    }
    public struct ECUConfigStruct
    {
        /// <summary>
        /// ECU类型
        /// </summary>
        public string ECUType;
        /// <summary>
        /// CAN T_ID
        /// </summary>
        public int iTID;
        /// <summary>
        /// CAN R_ID
        /// </summary>
        public int iRID;
        /// <summary>
        /// CAN的类型
        /// </summary>
        public int busKind;
        /// <summary>
        /// CAN波特率
        /// </summary>
        public int baudrate;
        /// <summary>
        /// CAN通道 @这里是个索引号相对于设备的通道号。如果用GetUserDevices如果返回了4个通道网络，接口号 @就会为0，我们写0时则是对应为第一个通道，写3则是对应着第四个通道。
        /// </summary>
        public int channelIndex;
        /// <summary>
        /// ECU软件版本号
        /// </summary>
        public string ECUSoftVersion;
        /// <summary>
        /// ECU软件版本号详细描述
        /// </summary>
        public string ECUSoftVersionDetail;
        /// <summary>
        /// 获取ECU类型详细字符串以便生成实例
        /// </summary>
        public string EcuTypeDetail;
        /// <summary>
        /// 获取ECU的BUILD_ID
        /// </summary>
        public string buildID;
       
        /// <summary>
        /// Receive wait time for ECU replies.
        /// </summary>
        public int recWaitTime;
    }
}
