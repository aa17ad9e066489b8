// Stand-in for the host's RenderNode.

namespace Autodesk.Revit.DB
{
    public abstract class RenderNode : APIObject
    {
        public string NodeName { get; internal set; }
    }
}
