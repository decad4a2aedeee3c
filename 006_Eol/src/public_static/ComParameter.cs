namespace Eol.public_static
{
    /// <summary>
    /// Station parameters shared by the tool forms.
    /// </summary>
    public static class ComParameter
    {
        /// <summary>
        /// The PCU generation being flashed: 0 the first (64 blocks, 3 Mb), any other value the second
        /// (S2000 blocks, 16 Mb).
        /// </summary>
        public static int PCULOG;
    }
}
