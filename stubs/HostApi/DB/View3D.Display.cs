// Stand-in for the host's View3D, made isometric, with the categories it hides and its detail
// level.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class View3D
    {
        private HashSet<ElementId> m_hidden = new HashSet<ElementId>();

        public static View3D CreateIsometric(Document document, ElementId viewFamilyTypeId) => document.AddElement(new View3D());

        public ViewDetailLevel DetailLevel { get; set; } = ViewDetailLevel.Coarse;

        public void SetCategoryHidden(ElementId categoryId, bool hide)
        {
            var hidden = new HashSet<ElementId>(m_hidden);
            if (hide) hidden.Add(categoryId); else hidden.Remove(categoryId);
            m_hidden = hidden;
        }
    }
}
