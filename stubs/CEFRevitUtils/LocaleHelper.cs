// Stand-in for the browser utilities' locale helper: the host's language name (e.g. "English_USA",
// "German", "Chinese_Simplified") as the page's language code.
using System.Collections.Generic;

namespace CEFRevitUtils
{
    public static class LocaleHelper
    {
        private static readonly Dictionary<string, string> s_codes = new Dictionary<string, string>
        {
            { "English_USA", "en" }, { "English_GB", "en-GB" }, { "German", "de" }, { "French", "fr" }, { "Italian", "it" },
            { "Spanish", "es" }, { "Japanese", "ja" }, { "Korean", "ko" }, { "Chinese_Simplified", "zh-CN" },
            { "Chinese_Traditional", "zh-TW" }, { "Russian", "ru" }, { "Polish", "pl" }, { "Czech", "cs" },
            { "Hungarian", "hu" }, { "Brazilian_Portuguese", "pt-BR" }, { "Dutch", "nl" },
        };

        public static string convertLanguage(string language) => language != null && s_codes.TryGetValue(language, out string code) ? code : "en";
    }
}
