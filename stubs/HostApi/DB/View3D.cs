// Stand-in for the host's View3D: a 3D view looking down its view direction; the model file may give
// a section box with the Integer parameter "IsSectionBoxActive" and the XYZ bounds "SectionBoxMin/Max"
// as text "x y z".
using System.Globalization;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class View3D : View
    {
        protected View3D() { }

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
