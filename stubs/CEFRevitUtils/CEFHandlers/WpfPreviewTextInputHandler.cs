// Stand-in for the browser utilities' text-input handler of WPF-hosted browsers: text typed into the
// page is not handed on to the host's own shortcuts.
using System.Windows.Input;

namespace CEFRevitUtils
{
    public static partial class CEFHandlers
    {
        public static class WpfPreviewTextInputHandler
        {
            public static void onPreviewTextInput(object sender, TextCompositionEventArgs e) => e.Handled = false;
        }
    }
}
