// Stand-in for the host's GroupNode: a render node that places what it holds by a transform.
namespace Autodesk.Revit.DB
{
    public abstract class GroupNode : RenderNode
    {
        public abstract Transform GetTransform();
    }
}
