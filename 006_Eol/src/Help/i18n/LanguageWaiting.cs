namespace Eol.Help.i18n
{
    /// <summary>
    /// The texts of the "executing" notice (Waiting).
    /// </summary>
    public static class LanguageWaiting
    {
        public static string Executing = "正在执行...";
    }
}
