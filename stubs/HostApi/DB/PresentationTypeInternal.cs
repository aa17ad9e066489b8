// Stand-in for the host's PresentationTypeInternal.

namespace Autodesk.Revit.DB
{
    public enum PresentationTypeInternal { Default, FineResolution, CoarseResolution }
}
