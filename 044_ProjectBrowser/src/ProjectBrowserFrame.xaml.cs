/*
 * WPF page that fills the dockable project browser pane. The constructor creates a
 * DataTransmitter, adds it to EventDispatcher and exposes it to the page as a host object. It then
 * loads resource\index.html from the add-in's folder, paints the theme background and hands the
 * browser to the transmitter so events can flow.
 */
using Autodesk.Revit.UI;
using System;
using System.IO;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Media;

namespace ProjectBrowser
{
    public partial class ProjectBrowserFrame : Page, IDockablePaneProvider
    {
        public ProjectBrowserFrame(UIControlledApplication app)
        {
            InitializeComponent();

            var transmitter = new DataTransmitter();
            // Added to the dispatcher before SetBrowser; events arriving in between are dropped
            // because the transmitter has no browser yet.
            EventDispatcher.Instance.AddObserver(transmitter);
            browser.RegisterHostObjects += (s, e) =>
            {
                e.RegisterHostObject("DataTransmitter", transmitter);
            };
            browser.Address = GetProjectBrowserUrl();
            UpdateBrowserFrameBackground();
            transmitter.SetBrowser(browser);

            Autodesk.UI.Windows.WebOnDesktop.Controls.WebBrowserControl.EnableDevTools = Autodesk.Revit.ApplicationServices.Application.IsDebugModeSet("EnableDebugToolsInWebBrowserControl");
        }

        public void SetupDockablePane(DockablePaneProviderData data)
        {
            data.FrameworkElement = this;
            // Hidden until the user opens it, docked on the left when first shown.
            data.VisibleByDefault = false;
            data.InitialState = new DockablePaneState();
            data.InitialState.DockPosition = DockPosition.Left;
        }

        private static string GetProjectBrowserUrl()
        {
            // CodeBase is a file URI, so its path is unescaped. For example, "Add%20ins" becomes
            // "Add ins" before the folder is taken.
            var path = Uri.UnescapeDataString(
                    new UriBuilder(Assembly.GetExecutingAssembly().CodeBase).Path);
            var directory = Path.GetDirectoryName(path);
            return Path.Combine(directory, "resource\\index.html");
        }

        // Update Project Browser Frame Background with current theme
        public void UpdateBrowserFrameBackground()
        {
            try
            {
                // Theme lookup failures are caught and journaled, leaving the previous background
                // in place.
                var BGColor = UIThemeManager.GetCurrentFrameBackgroundColor();
                browser.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(BGColor.Red, BGColor.Green, BGColor.Blue));
            }
            catch (Exception exp)
            {
                UIFrameworkServices.JournalService.outputComment("Failed to Update Browser Frame Background: " + exp.Message);
            }
        }
    }
}
