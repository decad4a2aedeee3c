namespace Ft_xx2_dll
{
    /// <summary>
    /// One row of the signal table. Value = raw * B + C, where B is the factor and C the offset
    /// used by ParseUnsignedSignal.
    /// </summary>
    public class SignalItem
    {
        /// <summary>
        /// 信号名
        /// </summary>
        public string SignalName { get; set; }
        /// <summary>
        /// 显示名
        /// </summary>
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public uint CanId { get; set; }

        /// <summary>
        /// 开始位
        /// </summary>
        public int StartBit { get; set; }
        /// <summary>
        /// 位长度
        /// </summary>
        public int BitLen { get; set; }

        public double B { get; set; }
        public double C { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        public string Unit { get; set; }
    }
   
}
