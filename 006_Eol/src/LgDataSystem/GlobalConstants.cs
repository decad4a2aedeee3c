namespace LgDataSystem
{
    public static class GlobalConstants
    {
        /// <summary>
        /// The default user under which the station queries the plant web service.
        /// </summary>
        public const string mrUser = "eol";
    }
}
