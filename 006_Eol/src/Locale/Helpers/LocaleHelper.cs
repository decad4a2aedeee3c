namespace Locale.Helpers
{
    /// <summary>
    /// Translates a form's text into the station's language. The texts are written in Chinese,
    /// the program's language (config.ini [Lan] Lan=Chinese), so they come back as they are.
    /// </summary>
    public static class LocaleHelper
    {
        public static string Tr(string text)
        {
            return text;
        }
    }
}
