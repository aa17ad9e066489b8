// Stand-in for the host's CylindricalHelix, its handedness: a positive pitch turns right-handed.
namespace Autodesk.Revit.DB
{
    public partial class CylindricalHelix
    {
        public bool IsRightHanded => Pitch >= 0;
    }
}
