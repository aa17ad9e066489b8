/*
 * Wraps a Revit UIDocument and forwards selection, picking, view and highlight requests to it.
 * Instances come only from the two GetInstance factories, which return null when no document is
 * available. Each other method then checks the stored UIDocument and returns an empty result, or
 * does nothing, when it is missing. Queries of the current selection go through the internal
 * Selection helper, built fresh for each call. Picking a single element and setting ids use
 * Revit's own Selection directly.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using System;
using System.Collections.Generic;
using MivoVel;
using Autodesk.Revit.UI;

namespace MivoVel
{
    public class CanvasDocument
    {
        private CanvasDocument()
        {
        }

        /// <summary>
        /// The UI document comes from the command data's implicit conversion, so it is null when
        /// Revit had no active UI document; in that case the caller gets null rather than an
        /// instance without a document.
        /// </summary>
        public static CanvasDocument GetInstance(CommandData commandData)
        {
            var doc = new CanvasDocument();

            var revitUIDocument = commandData.RevitUIDocument;
            if (revitUIDocument == null)
            {
                return null;
            }

            doc._uiDocument = revitUIDocument;
            return doc;

        }
        /// <summary>
        /// Builds a new UIDocument around the given database document, so the wrapper does not
        /// depend on which document is active in the UI.
        /// </summary>
        public static CanvasDocument GetInstance(Document doc)
        {
            if (doc == null)
            {
                return null;
            }

            var canvasDocument = new CanvasDocument();

            var uiDocument = new UIDocument(doc);
            if (uiDocument == null)
            {
                return null;
            }

            canvasDocument._uiDocument = uiDocument;
            return canvasDocument;

        }

        /// <summary>
        /// Reads the current selection without prompting and keeps only elements passing the
        /// filter; a null filter or missing document gives an empty list.
        /// </summary>
        public IList<Element> RequestSelection(ElementFilter filter)
        {
            IList<Element> selectedElements = new List<Element>();
            if (filter == null || _uiDocument == null)
            {
                return selectedElements;
            }
            var selection = new Selection(_uiDocument);
            selectedElements = selection.getSelectedElements(filter);
            return selectedElements;
        }
        /// <summary>
        /// Prompts the user to pick several elements whose types are in allowedElements, with
        /// assemblies and parts resolved according to checkfor. A cancel or any other non-Ok status
        /// returns a new empty list, never a partial one.
        /// </summary>
        public List<Element> RequestSelection(string displayText, IEnumerable<Type> allowedElements,CheckFor checkfor)
        {
            List<Element> selectedElements = new List<Element>();
            if (_uiDocument == null)
            {
                return  selectedElements;
            }
            var selection = new Selection(_uiDocument);
            Selection.SelectionStatus status = selection.getElements(displayText, allowedElements, out selectedElements,checkfor);
            if (status != Selection.SelectionStatus.Ok)
            {
                return new List<Element>();
            }
            return  selectedElements;
        }
        /// <summary>
        /// Reads the current selection, not a prompt, keeping elements of type T or, depending on
        /// checkfor, assemblies and parts that resolve to a T.
        /// </summary>
        public IEnumerable<Element> RequestSelection<T>(CheckFor checkfor) where T : Element
        {
            List<Element> selectedElements = new List<Element>();
            if (_uiDocument == null)
            {
                return selectedElements;
            }
            var selection = new Selection(_uiDocument);
            return selection.getSelectedElements<T>(checkfor);
        }
        /// <summary>
        /// Prompts for one element through the caller's filter; a null filter returns null without
        /// prompting. No cancellation exception from PickObject is caught here, unlike the
        /// Selection helper's pick methods.
        /// </summary>
        public Reference RequestElementPick(IFilterSelection filter, string message)
        {
            SelectionFilterInternal f = SelectionFilterInternal.Create(filter);
            if (f == null ||  _uiDocument == null)
            {
                return null;
            }
            return _uiDocument.Selection.PickObject(ObjectType.Element, f);
        }
        public void ClearSelection()
        {
            if (_uiDocument == null)
            {
                return;
            }
            // Replacing the selection with an empty id collection is what clears it.
            SelectElementIds(new List<ElementId>());
        }
        public void SetActiveView(View newView)
        {
            if (newView == null)
            {
                return;
            }

            if (_uiDocument != null)
            {
                _uiDocument.ActiveView = newView;
            }
        }
        public void RefreshActiveView()
        {
            _uiDocument?.RefreshActiveView();
        }
        private Autodesk.Revit.UI.UIDocument _uiDocument;
        public void ShowElements(Element elem)
        {
            if (elem == null)
            {
                return;
            }
            _uiDocument?.ShowElements(elem);
        }
        /// <summary>
        /// Replaces the whole current selection with these ids rather than adding to it.
        /// </summary>
        public void SelectElementIds(ICollection<ElementId> selection)
        {
            if (selection == null)
            {
                return;
            }
            _uiDocument?.Selection.SetElementIds(selection);
        }
    }
}
