// Stand-in for the host's UITheme.

namespace Autodesk.Revit.UI
{
    public enum UITheme { Light, Dark, System }
}
