// Stand-in for the SCADA viewer's script API: texts in the current language.
using System.Collections.Generic;
namespace LanguageEditor
{
    public static class LanguageRuntime
    {
        // Translations of the current language, filled by the host.
        public static readonly Dictionary<string, string> Translations = new Dictionary<string, string>();

        public static string GetValue(string text)
        {
            string translated;
            return Translations.TryGetValue(text, out translated) ? translated : text;
        }
    }
}
