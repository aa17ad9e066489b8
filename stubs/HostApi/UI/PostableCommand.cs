// Stand-in for the host's PostableCommand: the host commands the callers post.
namespace Autodesk.Revit.UI
{
    public enum PostableCommand { Default = 0 }
}
