/*
 * Hosts the project browser as a Revit add-in. On startup it keeps the UI application in a static
 * property, builds the browser page and registers it as a dockable pane under the built-in view
 * browser pane id. It also subscribes to theme changes, records the UI language and connects a
 * DocumentEventObserver to the shared EventDispatcher. Theme changes repaint the frame and are
 * broadcast to observers. On shutdown it detaches the handlers and clears the static application.
 */
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using CEFRevitUtils;
using Newtonsoft.Json;
using System;
using System.Windows;
using System.Windows.Controls;
using UIFrameworkServices;

namespace ProjectBrowser
{
    /// <summary>
    /// Observers are told apart only by Id, which EventDispatcher uses to skip duplicates and to
    /// find entries to remove.
    /// </summary>
    public interface IEventObserver
    {
        Guid Id { get; }

        /// <summary>
        /// The first parameter is an EventConstants name; the meaning of any further parameters
        /// depends on that name.
        /// </summary>
        void HandleEvent(params object[] parameters);
    }

    public interface IEventDispatcher
    {
        void DispatchEvent(params object[] parameters);
    }

    public class Application : IExternalApplication
    {

        /// <summary>
        /// Created at most once by RegisterDocumentEventObserver, so a repeated call does not
        /// subscribe the Revit handlers twice.
        /// </summary>
        private  DocumentEventObserver docEventObserver;
        private  ProjectBrowserFrame browserFrame;
        /// <summary>
        /// Static so DataTransmitter and DocumentEventObserver can reach the running UI
        /// application; it is null again after OnShutdown.
        /// </summary>
        public static UIControlledApplication UIApp { get; protected set; }

        public static string Language { get; protected set; }

        public Result OnShutdown(UIControlledApplication uiApplication)
        {
            UnRegisterDocumentEventObserver(uiApplication);

            uiApplication.ThemeChanged -= ThemeChanged;
            UIApp = null;
            return Result.Succeeded;
        }

        public Result OnStartup(UIControlledApplication uiApplication)
        {
            UIApp = uiApplication;

            // Constructing the frame also creates a DataTransmitter and adds it to
            // EventDispatcher.Instance.
            browserFrame = new ProjectBrowserFrame(uiApplication);

            ControlledApplication cApp = uiApplication.ControlledApplication;

            // Analytics gets the application only once Revit reports initialization, so search
            // data sent earlier is ignored.
            cApp.ApplicationInitialized += new EventHandler<Autodesk.Revit.DB.Events.ApplicationInitializedEventArgs>(AppInitializedHandler);

           uiApplication.RegisterDockablePane(new DockablePaneId
               (DockablePanes.BuiltInDockablePanes.ViewBrowser.Guid),
               "Project Browser",
             browserFrame);

            uiApplication.ThemeChanged += ThemeChanged;

            // Stored for DataTransmitter.getLanguage.
            Language = LocaleHelper.convertLanguage(UIApp.ControlledApplication.Language.ToString());

            RegisterDocumentEventObserver(uiApplication);

            return Result.Succeeded;
        }

        private void RegisterDocumentEventObserver(UIControlledApplication application)
        {
            if (docEventObserver == null)
            {
                docEventObserver = new DocumentEventObserver(EventDispatcher.Instance);
                docEventObserver.RegisterEventHandlers(application);
            }
        }

        private void UnRegisterDocumentEventObserver(UIControlledApplication application)
        {
            // Does nothing when no observer was ever created.
            docEventObserver?.UnRegisterEventHandlers(application);
        }

        public void ThemeChanged(object sender, ThemeChangedEventArgs args)
        {
            try
            {
                // Reading the theme, repainting and dispatching share one try, so any failure is
                // written to the journal instead of escaping the event.
                UITheme theme = UIThemeManager.CurrentTheme;
                browserFrame.UpdateBrowserFrameBackground();
                EventDispatcher.Instance?.DispatchEvent(EventConstants.themeChanged, theme);
            }
            catch (Exception exp)
            {
                JournalService.outputComment("Failed to GetCurrentTheme: " + exp.Message);
            }
         }

        private void AppInitializedHandler(object send, ApplicationInitializedEventArgs evtArgs)
        {
            ProjectBrowserAdpAnalytics.Instance.SetApplication(UIApp);
        }
    }
}
