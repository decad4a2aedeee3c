using TELMEZO;

namespace TorleDor
{
    /// <summary>
    /// Write request: the method chooses whether addressOrID is read as a parameter ID or a memory
    /// address.
    /// </summary>
    public class ParameterWrite
    {
        /// <summary>
        /// 写参数方式
        /// </summary>
        public writeMethod method;
        /// <summary>
        /// 写入参数地址或参数ID
        /// </summary>
        public string addressOrID;
        /// <summary>
        /// 待写值
        /// </summary>
        public string data;
    }
}
