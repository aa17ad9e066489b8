/*
 * Sends project browser search keywords as usage data. It is a lazily created singleton that keeps
 * the add-in id and controlled application once SetApplication runs, which Application does after
 * Revit initializes. Each CollectSearchData call builds a component-scoped waypoint record,
 * attaches the keyword and sends it. Any failure is written to the journal.
 */
using System;
using Autodesk.ADPDesktopSDK.Facets;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace ProjectBrowser
{
    public class ProjectBrowserAdpAnalytics
    {
        #region Declarations
        AddInId addInId = null;
        ControlledApplication application = null;
        /// <summary>
        /// Lazy&lt;T&gt; creates the single instance on first access to Instance and, by default,
        /// does so once even across threads.
        /// </summary>
        private static readonly Lazy<ProjectBrowserAdpAnalytics> instance = new Lazy<ProjectBrowserAdpAnalytics>(() => new ProjectBrowserAdpAnalytics());
        private const string projectBrowserComponentName = "Rvt.ProjectBrowser";
        private const string projectBrowserComponentType = "waypoint";
        private const string att_searchKeyword = "Rvt.Attr.SearchKeyword";
        #endregion

        private ProjectBrowserAdpAnalytics()
        {
        }

        public void SetApplication(UIControlledApplication application)
        {
            this.addInId = application.ActiveAddInId;
            this.application = application.ControlledApplication;
        }

        public static ProjectBrowserAdpAnalytics Instance
        {
            get
            {
                return instance.Value;
            }
        }

        public void CollectSearchData(string searchString)
        {
            // Calls made before SetApplication, or with a null keyword, send nothing.
            if (this.application == null || searchString == null)
            {
                return;
            }

            try
            {
                Core core = new Core()
                {
                    Scope = Core.ScopeEnum.component,
                    Type = Core.TypeEnum.waypoint,
                };
                var component = core.Facet<Component>();
                component.ComponentName = projectBrowserComponentName;
                component.ComponentType = projectBrowserComponentType;
                component.SetComponentAttribute(att_searchKeyword, searchString);
                application.SendAdpData(addInId, core);
            }
            catch (Exception ex)
            {
                application.WriteJournalComment(string.Format("Collect WebPB search data failed: {0}", ex.Message), true);
            }
        }
    }
}
