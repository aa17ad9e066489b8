// Stand-in for the host's CameraInfo.

namespace Autodesk.Revit.DB
{
    public class CameraInfo : APIObject
    {
        public bool IsPerspective { get; internal set; }
        public double HorizontalExtent { get; internal set; }
        public double VerticalExtent { get; internal set; }
        public double TargetDistance { get; internal set; }
    }
}
