// Stand-in for the host's Wall.

namespace Autodesk.Revit.DB
{
    public partial class Wall : HostObject
    {
        internal Wall() { Category = Category.For(BuiltInCategory.OST_Walls); }

        public double Width => LookupParameter("Width")?.AsDouble() ?? 0;
        public WallType WallType => Document?.GetElement(GetTypeId()) as WallType;
        public bool Flipped { get; private set; }
        public XYZ Orientation => ((Location as LocationCurve)?.Curve as Line)?.Direction.CrossProduct(XYZ.BasisZ) ?? XYZ.BasisY;

        public void Flip() { Document?.CheckModifiable(); Flipped = !Flipped; Document?.MarkModified(Id); }

        public static Wall Create(Document document, Curve curve, ElementId levelId, bool structural)
        {
            var wall = new Wall { Location = new LocationCurve(curve), LevelId = levelId };
            return document.AddElement(wall);
        }
    }
}
