// Stand-in for the host's IndependentTag.

namespace Autodesk.Revit.DB
{
    public class IndependentTag : Element
    {
        internal IndependentTag() { }
        public XYZ TagHeadPosition { get; set; } = XYZ.Zero;
        public double RotationAngle { get; set; }
        internal readonly System.Collections.Generic.List<Reference> m_tagged = new System.Collections.Generic.List<Reference>();
        public System.Collections.Generic.IList<Reference> GetTaggedReferences() => m_tagged.ToArray();
        public System.Collections.Generic.IList<ElementId> GetTaggedLocalElementIds() => System.Linq.Enumerable.ToList(System.Linq.Enumerable.Select(m_tagged, r => r.ElementId));
    }
}
