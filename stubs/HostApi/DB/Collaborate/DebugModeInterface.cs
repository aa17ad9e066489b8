// Stand-in for the host's DebugModeInterface.

namespace Autodesk.Revit.DB.Collaborate
{
    public static class DebugModeInterface
    {
        /// <summary>Collaboration needs the cloud service, which the stand-in does not have.</summary>
        public static bool getEnableCollaborationInRibbon() => false;
    }
}
