using System;
using Autodesk.Revit.DB;

namespace MivoVel
{
    /// <summary>
    /// What a selection test looks through besides the element itself: the members of an
    /// assembly, the source elements of a part, or both.
    /// </summary>
    [Flags]
    public enum CheckFor
    {
        kElementsOnly = 0,
        kElementsWithAssemblies = 1,
        kElementsWithParts = 2,
        kElementsWithAssembliesAndParts = kElementsWithAssemblies | kElementsWithParts,
    }

    /// <summary>A filter for picking elements in the model (ISelectionFilter without the host type).</summary>
    public interface IFilterSelection
    {
        bool AllowElement(Element elem);
        bool AllowReference(Reference reference, XYZ position);
    }
}
