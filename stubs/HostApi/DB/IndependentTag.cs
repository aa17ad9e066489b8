// Stand-in for the host's IndependentTag.

namespace Autodesk.Revit.DB
{
    public class IndependentTag : Element
    {
        internal IndependentTag() { }
        public string TagText => Name;
        public XYZ TagHeadPosition { get; set; } = XYZ.Zero;
        public bool HasLeader { get; set; }
        public ElementId TaggedLocalElementId { get; internal set; } = ElementId.InvalidElementId;
    }
}
