// Stand-in for the host's Category: its sub-categories (none in the stand-in) and its graphics styles.

namespace Autodesk.Revit.DB
{
    public partial class Category
    {
        public CategoryNameMap SubCategories => new CategoryNameMap();
        public GraphicsStyle GetGraphicsStyle(GraphicsStyleType graphicsStyleType) => new GraphicsStyle(this, graphicsStyleType);
    }
}
