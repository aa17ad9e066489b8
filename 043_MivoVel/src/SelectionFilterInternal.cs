/*
 * Adapts the program's IFilterSelection to Revit's ISelectionFilter by forwarding both element and
 * reference checks. CanvasDocument uses it to hand caller filters to PickObject. Only Create
 * builds instances, returning null for a null filter, so the wrapped filter is never null.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace MivoVel
{
    internal class SelectionFilterInternal : ISelectionFilter
    {
        public bool AllowElement(Element elem)
        {
            return _selectionFilter.AllowElement(elem);
        }

        public bool AllowReference(Reference reference, XYZ position)
        {
            return _selectionFilter.AllowReference(reference, position);
        }
        private SelectionFilterInternal(IFilterSelection filter)
        {
            _selectionFilter = filter;
        }

        public static SelectionFilterInternal Create(IFilterSelection filter)
        {
            if (filter == null)
            {
                return null;
            }
            return new SelectionFilterInternal(filter);
        }
        IFilterSelection _selectionFilter;

    }
}
