// Stand-in for the browser utilities' scope around opening a model: journals the open and reports
// a failure to the user once, in a task dialog.
using System;
using Autodesk.Revit.UI;

namespace CEFRevitUtils
{
    public sealed class OpenModelScope : IDisposable
    {
        private readonly UIApplication m_app;
        private readonly string m_modelName;
        private bool m_failed;

        public OpenModelScope(UIApplication app, string modelName, bool isSingleUserModel)
        {
            m_app = app;
            m_modelName = modelName;
            app.Application.WriteJournalComment("Opening " + (isSingleUserModel ? "single-user" : "workshared") + " model " + modelName, false);
        }

        public void handleError(Exception e, Autodesk.Revit.ApplicationServices.Application app) =>
            handleError("Cannot open " + m_modelName + ".", e.Message);

        public void handleError(string mainInstruction, string mainContent)
        {
            m_failed = true;
            new TaskDialog("Open Model") { TitleAutoPrefix = false, MainInstruction = mainInstruction, MainContent = mainContent }.Show();
        }

        public void Dispose() => m_app.Application.WriteJournalComment("Open of " + m_modelName + (m_failed ? " failed" : " ended"), false);
    }
}
