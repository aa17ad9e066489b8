// Stand-in for the host's ProjectInfo: the one element of a document that carries the project's
// information.
namespace Autodesk.Revit.DB
{
    public class ProjectInfo : Element
    {
        protected ProjectInfo() { }

        internal static ProjectInfo New() => new ProjectInfo();
    }
}
