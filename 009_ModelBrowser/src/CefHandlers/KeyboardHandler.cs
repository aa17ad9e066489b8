/*
 * Intercepts keys in the CefSharp browser before the page sees them. F5 becomes a page reload, and
 * Ctrl+D runs a host command on the WPF dispatcher.
 */
using CefSharp;
using System.Windows.Threading;
using UIFrameworkServices;

namespace ModelBrowser.CefHandlers
{
    public class KeyboardHandler : IKeyboardHandler
    {
        /// <summary>
        /// Can be null; Ctrl+D is then still swallowed, but no command runs.
        /// </summary>
        private readonly Dispatcher Dispatcher;

        public KeyboardHandler(Dispatcher dispatcher)
        {
            Dispatcher = dispatcher;
        }

        public bool OnKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey)
        {
            // return true to cancel the default handler
            return false;
        }

        public bool OnPreKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey, ref bool isKeyboardShortcut)
        {
            const int VK_F5 = 0x74;
            const CefEventFlags ControlKey = CefEventFlags.ControlDown;

            // reset page by pressing F5
            if (windowsKeyCode == VK_F5 && type != KeyType.Char)
            {
                // Returning true marks the key as handled, so the page never receives it.
                browser?.Reload();
                return true;
            }

            // open/close model browser by Ctrl+D
            const int VK_D = 0x44;
            // Matching only RawKeyDown fires the command once per press instead of once for each
            // key event type.
            if (modifiers.HasFlag(ControlKey) && type == KeyType.RawKeyDown && windowsKeyCode == VK_D)
            {
                // Runs the command synchronously on the dispatcher thread, and the CEF thread
                // waits until it finishes.
                Dispatcher?.Invoke(() => { 
                    CommandHandlerService.invokeCommandHandler("ID_REVIT_MODEL_BROWSER");
                });
                return true;
            }

            return false;
        }
    }
}
