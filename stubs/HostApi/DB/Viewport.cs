// Stand-in for the host's Viewport: places a view on a sheet (ElementId parameters "SheetId" and "ViewId").
namespace Autodesk.Revit.DB
{
    public class Viewport : Element
    {
        protected Viewport() { }

        public ElementId SheetId => LookupParameter("SheetId")?.AsElementId() ?? ElementId.InvalidElementId;

        public ElementId ViewId => LookupParameter("ViewId")?.AsElementId() ?? ElementId.InvalidElementId;
    }
}
