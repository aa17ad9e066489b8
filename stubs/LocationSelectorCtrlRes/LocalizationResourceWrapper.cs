// Stand-in for the location selector's localization library: its strings in Strings.resx (the
// English set), looked up in the language the control chooses; images are embedded PNG files.
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace LocationSelectorCtrlRes
{
    public class LocalizationResourceWrapper
    {
        private static readonly ResourceManager s_strings = new ResourceManager("LocationSelectorCtrlRes.Strings", typeof(LocalizationResourceWrapper).Assembly);
        private CultureInfo _culture = CultureInfo.CurrentUICulture;

        public void SetLanguage(string language)
        {
            _culture = CultureInfo.GetCultureInfo(language);
        }

        public string GetString(string name)
        {
            return s_strings.GetString(name, _culture);
        }

        public Image GetImage(string name)
        {
            return Image.FromStream(typeof(LocalizationResourceWrapper).Assembly.GetManifestResourceStream("LocationSelectorCtrlRes." + name + ".png"));
        }
    }
}
