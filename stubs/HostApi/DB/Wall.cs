// Stand-in for the host's Wall.

namespace Autodesk.Revit.DB
{
    public partial class Wall : HostObject
    {
        internal Wall() { Category = Category.For(BuiltInCategory.OST_Walls); }

        public double Width => LookupParameter("Width")?.AsDouble() ?? WallType?.Width ?? 0;
        public WallType WallType { get => Document?.GetElement(GetTypeId()) as WallType; set => ChangeTypeId(value.Id); }
        /// <summary>
        /// Always false here; the host reports flipped walls.
        /// </summary>
        public bool Flipped { get; private set; }

    }
}
