// Stand-in for the host's WorksetConfigurationOption.

namespace Autodesk.Revit.DB
{
    public enum WorksetConfigurationOption { OpenAllWorksets = 0, CloseAllWorksets = 1, OpenLastViewed = 2 }
}
