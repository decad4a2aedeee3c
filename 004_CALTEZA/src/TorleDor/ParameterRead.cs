using TELMEZO;

namespace TorleDor
{
    /// <summary>
    /// 读参数结构体
    /// </summary>
    public class ParameterRead
    {
        /// <summary>
        /// 读参数方式
        /// </summary>
        public writeMethod method;
        /// <summary>
        /// 读入参数地址或参数ID
        /// </summary>
        public string addressOrID;
        /// <summary>
        /// 读出值
        /// </summary>
        public string data;
        /// <summary>
        /// 数据长度
        /// </summary>
        public int length;
    }
}
