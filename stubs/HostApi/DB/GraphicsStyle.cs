// Stand-in for the host's GraphicsStyle: how a category draws; its id is that of the category
// (projection) or one below it (cut).

namespace Autodesk.Revit.DB
{
    public class GraphicsStyle : Element
    {
        internal GraphicsStyle(Category category, GraphicsStyleType type)
        {
            GraphicsStyleCategory = category;
            GraphicsStyleType = type;
            Id = type == GraphicsStyleType.Projection ? category.Id : new ElementId(category.Id.Value - 1);
        }

        public Category GraphicsStyleCategory { get; }
        public GraphicsStyleType GraphicsStyleType { get; }
    }
}
