using System;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;

namespace ModelBrowser.WorksharingUI
{
    /// <summary>
    /// Watches which model the user works in: each time a view becomes active, the page is told the
    /// active model and view ("ActiveModelChanged", title, path, view name) through EventDispatcher.
    /// One instance for the session.
    /// </summary>
    public sealed class OpenModelObserver
    {
        private static OpenModelObserver s_instance;
        private readonly UIApplication m_app;

        private OpenModelObserver(UIApplication app)
        {
            m_app = app;
        }

        public static void registerSingleton(UIApplication app)
        {
            if (s_instance != null || app == null)
            {
                return;
            }

            s_instance = new OpenModelObserver(app);
            app.ViewActivated += s_instance.OnViewActivated;
        }

        public static void unregisterSingleton()
        {
            if (s_instance == null)
            {
                return;
            }

            s_instance.m_app.ViewActivated -= s_instance.OnViewActivated;
            s_instance = null;
        }

        private void OnViewActivated(object sender, ViewActivatedEventArgs e)
        {
            Autodesk.Revit.DB.Document doc = e.Document;
            if (doc == null)
            {
                return;
            }

            EventDispatcher.Instance.DispatchEvent("ActiveModelChanged", doc.Title, doc.PathName, e.CurrentActiveView?.Name ?? String.Empty);
        }
    }
}
