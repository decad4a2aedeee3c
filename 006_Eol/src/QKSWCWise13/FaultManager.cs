namespace Eol.QKSWCWise13
{
    /// <summary>
    /// Texts of a WISE13 fault type: its four symptom bits (bit 0 above the upper limit, bit 1
    /// below the lower limit, bit 2 no signal, bit 3 invalid signal), as 004's DTC decoding
    /// (CALTEZA.Module) names them.
    /// </summary>
    public static class FaultManager
    {
        /// <summary>
        /// The symptom of the fault type (its low four bits): 0 none, 1 above the upper limit,
        /// 2 below the lower limit, 4 no signal, 8 invalid signal, any other unknown.
        /// </summary>
        public static string GetFaultTypeDescription(int faultType)
        {
            switch (faultType & 0x0F)
            {
                case 0:
                    return "该故障码没有有效的错误征兆";
                case 1:
                    return "超过最大上限";
                case 2:
                    return "低于最小下限";
                case 4:
                    return "没有信号";
                case 8:
                    return "无效信号";
                default:
                    return "未知错误";
            }
        }

        /// <summary>
        /// The four symptom bits of the fault type written lowest bit first (1 gives "1000").
        /// </summary>
        public static string GetFaultReverse(int faultType)
        {
            char[] bits = new char[4];
            for (int i = 0; i < 4; i++)
                bits[i] = (faultType >> i & 1) == 1 ? '1' : '0';
            return new string(bits);
        }
    }
}
