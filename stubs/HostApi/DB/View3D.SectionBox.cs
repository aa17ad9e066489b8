// Stand-in for the host's View3D: its section box (the model file's Integer parameter "IsSectionBoxActive"
// and the bounds "SectionBoxMin" / "SectionBoxMax" as text "x y z") and its orientation.
using System.Globalization;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class View3D
    {
        public bool IsSectionBoxActive => (LookupParameter("IsSectionBoxActive")?.AsInteger() ?? 0) != 0;

        public BoundingBoxXYZ GetSectionBox() => new BoundingBoxXYZ { Min = Point("SectionBoxMin"), Max = Point("SectionBoxMax") };

        public ViewOrientation3D GetOrientation() => new ViewOrientation3D(Origin, UpDirection, ViewDirection.Negate());

        private XYZ Point(string name)
        {
            var n = (LookupParameter(name)?.AsString() ?? "0 0 0").Split(' ').Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
            return new XYZ(n[0], n[1], n[2]);
        }
    }
}
