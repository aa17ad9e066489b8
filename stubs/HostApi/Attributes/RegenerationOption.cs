// Stand-in for the host's RegenerationOption.

namespace Autodesk.Revit.Attributes
{
    public enum RegenerationOption { Automatic, Manual }
}
