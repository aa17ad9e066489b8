// Stand-in for the host's IndependentTag: the elements (and their subelements) a tag refers to,
// and its rotation in its view.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class IndependentTag
    {
        internal readonly List<KeyValuePair<ElementId, int>> m_tagged = new List<KeyValuePair<ElementId, int>>();

        public double RotationAngle { get; set; }
        public IList<ElementId> GetTaggedLocalElementIds() => m_tagged.Select(t => t.Key).Distinct().ToList();
        public IList<Reference> GetTaggedReferences() => m_tagged.Select(t => new Reference(t.Key, t.Value)).ToList();
    }
}
