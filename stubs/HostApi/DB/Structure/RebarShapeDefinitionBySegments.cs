// Stand-in for the host's RebarShapeDefinitionBySegments: the straight segments of a shape, each
// with a length constraint on its own shape parameter (A, B, C, ...), and the bends between them.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.Structure
{
    public class RebarShapeDefinitionBySegments : RebarShapeDefinition
    {
        private readonly List<RebarShapeSegment> m_segments = new List<RebarShapeSegment>();
        private readonly List<RebarShapeVertex> m_vertices = new List<RebarShapeVertex>();

        public RebarShapeDefinitionBySegments(Document doc, int numberOfSegments) : base(doc)
        {
            for (int i = 0; i < numberOfSegments; i++)
            {
                var segment = new RebarShapeSegment();
                segment.m_constraints.Add(new RebarShapeConstraintSegmentLength(ShapeParameter(((char)('A' + i)).ToString(), SpecTypeId.ReinforcementLength), i));
                m_segments.Add(segment);
            }
            for (int i = 0; i <= numberOfSegments; i++)
                m_vertices.Add(new RebarShapeVertex());
        }

        public int NumberOfSegments => m_segments.Count;
        public int NumberOfVertices => m_vertices.Count;
        public RebarShapeSegment GetSegment(int segmentIndex) => m_segments[segmentIndex];
        public RebarShapeVertex GetVertex(int vertexIndex) => m_vertices[vertexIndex];
    }
}
