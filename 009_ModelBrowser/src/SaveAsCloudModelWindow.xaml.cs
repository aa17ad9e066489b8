/*
 * Shows a browser-hosted save-as dialog as a WPF window owned by a native parent window. The
 * constructor sets the owner handle, loads the XAML, hooks the style change to run once the native
 * window exists, attaches the HostApp script bridge and the browser handlers, and only then sets
 * the page address. HostApp receives this window, whose public properties hold the selected
 * location. WindowExtensions removes the minimize and maximize buttons by editing the native
 * window style through user32. JournalItem is a plain holder for project, model, region and
 * version values.
 */
using CefSharp;
using CEFRevitUtils;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using ModelBrowser.Properties;

namespace ModelBrowser
{
    static class WindowExtensions
    {
        // from winuser.h
        private const int GWL_STYLE = -16,
                          WS_MAXIMIZEBOX = 0x10000,
                          WS_MINIMIZEBOX = 0x20000;


        [DllImport("user32.dll")]
        extern private static int GetWindowLong(IntPtr hwnd, int index);

        [DllImport("user32.dll")]
        extern private static int SetWindowLong(IntPtr hwnd, int index, int value);

        internal static void HideMinimizeAndMaximizeButtons(this Window window)
        {
            // The handle is zero until the native window has been created, which is why this is
            // called from SourceInitialized.
            var hwnd = new System.Windows.Interop.WindowInteropHelper(window).Handle;
            var value = GetWindowLong(hwnd, GWL_STYLE);
            // Reads the current style, clears only the two button bits with AND NOT, and writes
            // the value back, so all other style bits are kept.
            SetWindowLong(hwnd, GWL_STYLE, value & ~WS_MAXIMIZEBOX & ~WS_MINIMIZEBOX);
        }
    }

    /// <summary>
    /// SaveAsCloudModelWindow.xaml 的交互逻辑
    /// </summary>
    public partial class SaveAsCloudModelWindow : Window
    {

        public SaveAsCloudModelWindow(System.IntPtr parentHandler, string defaultModelName)
        {
            //for automation: didn't find a better place to init its name.
            Name = "SaveAsCloudModelWindow";
            var helper = new WindowInteropHelper(this);
            // Setting Owner through the helper lets a raw native handle act as this WPF window's
            // parent.
            helper.Owner = parentHandler;
            InitializeComponent();
            SourceInitialized += SaveAsCloudModelWindow_SourceInitialized;

            Title = Properties.Resources.String_Revit_SaveAsCloudModelDialogTitle;

            RegisterJsObjects();

            RegisterBrowserHandlers();

            browser.Address = GetSaveasPageUrl(defaultModelName);
        }

        // doing after LoadPage can't make Window styling changes.
        private void SaveAsCloudModelWindow_SourceInitialized(object sender, EventArgs e)
        {
            this.HideMinimizeAndMaximizeButtons();
        }

        // set only selected folder data when success
        public string AccountId { get; set; }
        public string ProjectId { get; set; }
        public string ProjectName { get; set; }
        public string FolderId { get; set; }
        public string ModelName { get; set; }

        public string Region { get; set; }

        #region Private
        /// <summary>
        /// Registers the HostApp object for JavaScript through legacy binding.
        /// </summary>
        void RegisterJsObjects()
        {
            browser.JavascriptObjectRepository.Settings.LegacyBindingEnabled = true;
            // The resolver runs when page script requests a bound object. Only the name "Legacy"
            // registers HostApp, which creates a new instance on each such request. Because it is
            // registered as async, its methods return promises in JavaScript.
            browser.JavascriptObjectRepository.ResolveObject += (s, e) =>
            {
                if (e.ObjectName == "Legacy")
                {
                    var hostApp = new HostApp(this);
                    var repo = e.ObjectRepository;
                    repo.Register("HostApp", hostApp, isAsync: true, null);
                }
            };
        }

        void RegisterBrowserHandlers()
        {
            browser.MenuHandler = new CEFRevitUtils.CEFHandlers.MenuHandler();
            browser.DragHandler = new CEFRevitUtils.CEFHandlers.DragHandler();
            browser.RequestHandler = new CEFRevitUtils.CEFHandlers.RequestHandler(new Uri(Utility.GetAssemblyFolder()).AbsoluteUri);
            browser.PreviewTextInput += CEFRevitUtils.CEFHandlers.WpfPreviewTextInputHandler.onPreviewTextInput;
        }

        public static string GetSaveasPageUrl(string defaultModelName)
        {
            string assemblyFolder = Utility.GetAssemblyFolder();
            // For example, "Tower" yields "<assemblyFolder>\resource\saveas.html?Tower", which
            // passes the model name to the page as its query string.
            return Path.Combine(assemblyFolder, "resource\\saveas.html?" + defaultModelName);
        }

        #endregion
    }

    public class JournalItem
    {
        public string projectGuid { get; set; }
        public string modelGuid { get; set; }
        public string id { get; set; }
        public string displayName { get; set; }
        public string region { get; set; }

        public string modelVersion { get; set; }

        /// <summary>
        /// The parameter order differs from the property order: id comes first, and modelVer is
        /// stored in modelVersion.
        /// </summary>
        public JournalItem(string id, string projectGuid, string modelGuid, string displayName, string region, string modelVer)
        {
            this.projectGuid = projectGuid;
            this.modelGuid = modelGuid;
            this.id = id;
            this.displayName = displayName;
            this.region = region;
            this.modelVersion = modelVer;
        }
    }
}
