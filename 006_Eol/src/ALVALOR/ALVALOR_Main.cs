namespace Eol.ALVALOR
{
    /// <summary>
    /// The ALVALOR station's main class, as ALVALOR_DATAnew uses it: created with no arguments,
    /// and holding the answer codes of its diagnostic calls (the set RECUMain uses).
    /// </summary>
    public class ALVALOR_Main
    {
        public enum ResponseError
        {
            写入失败 = (0x02),
            读取失败 = (0x00),
            发送失败 = (0x01),
            成功 = 0x03,
            错误ID = (0x7E),
            当前Session不支持ID服务 = (0x7F),
            出现错误的服务ID = (0x2E),
            条件不正确 = ((0x22)),
            请求超出范围 = ((0x31)),
            安全认证过期 = ((0x33)),
            请求ID范围错误 = ((0x31)),
            安全认证失败 = ((0x34))
        }
    }
}
