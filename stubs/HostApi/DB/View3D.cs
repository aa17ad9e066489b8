// Stand-in for the host's View3D: a 3d view with the categories it hides and its detail level.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class View3D : View
    {
        private HashSet<ElementId> m_hidden = new HashSet<ElementId>();

        protected View3D() { }

        public static View3D CreateIsometric(Document document, ElementId viewFamilyTypeId)
        {
            var view = document.AddElement(new View3D());
            view.ViewType = ViewType.ThreeD;
            return view;
        }

        public ViewDetailLevel DetailLevel { get; set; } = ViewDetailLevel.Coarse;

        public bool GetCategoryHidden(ElementId categoryId) => m_hidden.Contains(categoryId);

        public void SetCategoryHidden(ElementId categoryId, bool hide)
        {
            var hidden = new HashSet<ElementId>(m_hidden);
            if (hide) hidden.Add(categoryId); else hidden.Remove(categoryId);
            m_hidden = hidden;
        }
    }
}
