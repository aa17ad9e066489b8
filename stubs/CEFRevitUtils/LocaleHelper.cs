// Stand-in for the embedded-browser utilities' LocaleHelper: the host's language (a LanguageType
// name) as the locale code a web page uses; English (United States) for any other.
using System.Collections.Generic;

namespace CEFRevitUtils
{
    public static class LocaleHelper
    {
        private static readonly Dictionary<string, string> s_locales = new Dictionary<string, string>
        {
            ["English_USA"] = "en-US", ["English_GB"] = "en-GB", ["German"] = "de-DE", ["Spanish"] = "es-ES",
            ["French"] = "fr-FR", ["Italian"] = "it-IT", ["Dutch"] = "nl-NL", ["Chinese_Simplified"] = "zh-CN",
            ["Chinese_Traditional"] = "zh-TW", ["Japanese"] = "ja-JP", ["Korean"] = "ko-KR", ["Russian"] = "ru-RU",
            ["Czech"] = "cs-CZ", ["Polish"] = "pl-PL", ["Hungarian"] = "hu-HU", ["Brazilian_Portuguese"] = "pt-BR",
        };

        public static string convertLanguage(string language) =>
            language != null && s_locales.TryGetValue(language, out string locale) ? locale : "en-US";
    }
}
