// Stand-in for the host's DetachFromCentralOption.

namespace Autodesk.Revit.DB
{
    public enum DetachFromCentralOption { DoNotDetach, DetachAndPreserveWorksets, DetachAndDiscardWorksets, ClearTransmittedSaveAsNewCentral }
}
