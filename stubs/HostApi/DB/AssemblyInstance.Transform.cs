// Stand-in for the host's AssemblyInstance, its coordinate system: at the lowest corner of its
// members' boxes, with the world's axes.
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class AssemblyInstance
    {
        public Transform GetTransform()
        {
            var boxes = GetMemberIds().Select(id => Document.GetElement(id)?.get_BoundingBox(null)).Where(b => b != null).ToList();
            XYZ origin = boxes.Count == 0 ? XYZ.Zero : new XYZ(boxes.Min(b => b.Min.X), boxes.Min(b => b.Min.Y), boxes.Min(b => b.Min.Z));
            return Transform.CreateTranslation(origin);
        }
    }
}
