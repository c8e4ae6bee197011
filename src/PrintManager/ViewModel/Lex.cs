using PrintManager.Model;

namespace Common.Lex
{
    /// <summary>
    /// Looks up a text of the user interface by its key in the program's language resources; a
    /// key without a translated text gives the key, which is the English text.
    /// </summary>
    internal static class Lex
    {
        public static string Get(string key)
        {
            return Settings.SetLanguageDictionary.FindResource(key);
        }
    }
}
