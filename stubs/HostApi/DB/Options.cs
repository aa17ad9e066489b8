// Stand-in for the host's Options: how an element's geometry is asked for.
namespace Autodesk.Revit.DB
{
    public class Options : APIObject
    {
        public bool ComputeReferences { get; set; }
        public View View { get; set; }
        public ViewDetailLevel DetailLevel { get; set; } = ViewDetailLevel.Medium;
    }
}
