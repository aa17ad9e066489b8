/*
 * A WPF control hosting a CefSharp browser that shows the model browser page. The constructor
 * exposes .NET objects to page script and installs menu, keyboard, request and drag handlers.
 * Because RegisterJsObjects creates the drop handler, it must run before RegisterBrowserHandlers,
 * which attaches that handler's drag callback. After each main-frame load, injected script stops
 * the page's default file drop and forwards drops to the registered drop handler.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using CefSharp;
using CEFRevitUtils;

namespace ModelBrowser
{
    public partial class WebViewer : UserControl
    {
        /// <summary>
        /// Cancelling dragover and drop keeps the browser from opening a dropped file itself. The
        /// drop is then passed to the object registered as rvtDropHandler.
        /// </summary>
        public const string dragDropScript = @"window.addEventListener('dragover', function(e) {e.preventDefault(); },false);
         window.addEventListener('drop',function(e){e.preventDefault(); window.rvtDropHandler.handleDropFiles(); e.stopImmediatePropagation();}, false);";
        private CEFHandlers.RequestHandler m_requestHandler = null;
        private DropHandler dropHandler = null;

        internal void RegisterAllowedWebResource(string url)
        {
            // Does nothing until RegisterBrowserHandlers has created the request handler.
            m_requestHandler?.addResourceFolderUri(url);
        }

        public WebViewer()
        {
            InitializeComponent();

            RegisterJsObjects();
            RegisterBrowserHandlers();
            browser.FrameLoadEnd += OnFrameLoadEnd;

            // set start url
            browser.Address = AddressHelper.GetHomePageUrl();

            // Workaround to set background color to same as revit
            var color = Autodesk.Revit.UI.UIThemeManager.GetCurrentFrameBackgroundColor();
            // The alpha of 255 makes the page background an opaque copy of Revit's current frame
            // color.
            browser.BrowserSettings = new BrowserSettings(false)
            {
                BackgroundColor = Cef.ColorSetARGB(255, color.Red, color.Green, color.Blue),
            };
        }

        private void RegisterJsObjects()
        {
            var hostApp = new HostApp(this);
            EventDispatcher.Instance.AddObserver(hostApp);

            dropHandler = new DropHandler(this.Dispatcher);

            browser.JavascriptObjectRepository.Settings.LegacyBindingEnabled = true;
            // Objects are registered on demand, when page script asks for the "Legacy" object set;
            // other names register nothing.
            browser.JavascriptObjectRepository.ResolveObject += (s, e) =>
            {
                if (e.ObjectName == "Legacy")
                {
                    e.ObjectRepository.Register("HostApp", hostApp, isAsync: true);
                    e.ObjectRepository.Register("rvtDropHandler", dropHandler, true);
                }
            };
        }

        private void RegisterBrowserHandlers()
        {
            browser.MenuHandler = new CEFHandlers.MenuHandler();
            browser.KeyboardHandler = new CefHandlers.KeyboardHandler(this.Dispatcher);
            // Allows resources from this assembly's folder, as a file URI built from
            // GetAssemblyFolder.
            m_requestHandler = new CEFHandlers.RequestHandler(new System.Uri(Utility.GetAssemblyFolder()).AbsoluteUri);
            browser.RequestHandler = m_requestHandler;

            CefHandlers.DragHandler dragHandler = new CefHandlers.DragHandler();
            // Only hooked when RegisterJsObjects has already created the drop handler.
            if (dropHandler != null)
            {
                dragHandler.dragFilesStartHandler = new CefHandlers.DragFilesStart(dropHandler.OnDragFilesStart);
            }
            browser.DragHandler = dragHandler;
        }

        private void OnFrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            // Child frames are skipped, so the drop script is injected once per page load.
            if (e.Frame.IsMain)
            {
                e.Frame.ExecuteJavaScriptAsync(dragDropScript, "about:blank");
            }
        }
    }
}
