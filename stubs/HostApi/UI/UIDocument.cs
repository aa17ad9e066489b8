// Stand-in for the host's UIDocument: a document as the user sees it, with its selection and active view.
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.Proxy.UI.Selection;

namespace Autodesk.Revit.UI
{
    public partial class UIDocument : System.IDisposable
    {
        private static readonly Dictionary<Document, SelectionProxy> s_selections = new Dictionary<Document, SelectionProxy>();
        private readonly UIApplication m_uiapp;

        public UIDocument(Document document) : this(document, null) { }

        internal UIDocument(Document document, UIApplication uiapp)
        {
            Document = document;
            m_uiapp = uiapp;
        }

        public Document Document { get; }
        public UIApplication Application => m_uiapp ?? Document.Application.UI ?? new UIApplication(Document.Application);
        public bool IsValidObject => Document.IsValidObject;

        /// <summary>The selection of a document is one for all its UIDocuments.</summary>
        public Autodesk.Revit.UI.Selection.Selection Selection
        {
            get
            {
                if (!s_selections.TryGetValue(Document, out SelectionProxy proxy))
                    s_selections[Document] = proxy = new SelectionProxy { Document = Document };
                return new Autodesk.Revit.UI.Selection.Selection(proxy);
            }
        }

        public View ActiveView
        {
            get => Document.ActiveView;
            set
            {
                if (value == null || value.Document != Document)
                    throw new Exceptions.ArgumentException("The view does not belong to this document.", "view");
                Application.ActivateView(Document, value);
            }
        }

        public View ActiveGraphicalView => Document.ActiveView;

        /// <summary>Save As with the host's file dialog: the user gives the path (no answer cancels).</summary>
        public bool SaveAs(UISaveAsOptions options)
        {
            var dialog = new FileSaveDialog("Model files (*.model)|*.model") { InitialFileName = Document.Title };
            if (dialog.Show() != ItemSelectionDialogResult.Confirmed)
                throw new Exceptions.OperationCanceledException("The user cancelled Save As.");
            Document.SaveAs(ModelPathUtils.ConvertModelPathToUserVisiblePath(dialog.GetSelectedModelPath()), new SaveAsOptions { OverwriteExistingFile = !options.ShowOverwriteWarning });
            return true;
        }

        public void ShowElements(ElementId elementId) => ShowElements(new List<ElementId> { elementId });

        /// <summary>
        /// Here this only replaces the document's selection with the ids, unlike Revit, which zooms
        /// a view to show the elements.
        /// </summary>
        public void ShowElements(ICollection<ElementId> elementIds) => Selection.SetElementIds(elementIds);

        /// <summary>
        /// Does nothing in this stub, unlike Revit, which redraws the active view.
        /// </summary>
        public void RefreshActiveView() { }

        public void Dispose() { }
    }
}
