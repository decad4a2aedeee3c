namespace TorleDor
{
    /// <summary>
    /// 读写参数方式
    /// </summary>
    public enum writeMethod : int
    {
        /// <summary>
        /// Values are fixed integers; ID is 0 and address is 1, so both reads and writes share this
        /// enum.
        /// </summary>
        ID = 0,
        address = 1
    }
}
