// Stand-in for the host's RebarShapeDefinitionBySegments.
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public class RebarShapeDefinitionBySegments : RebarShapeDefinition
    {
        private readonly List<RebarShapeSegment> m_segments = new List<RebarShapeSegment>();
        private readonly List<RebarShapeVertex> m_vertices = new List<RebarShapeVertex>();

        /// <summary>
        /// Any count is taken here, zero giving no segment and one vertex; Revit throws for fewer
        /// than one segment.
        /// </summary>
        public RebarShapeDefinitionBySegments(Document doc, int numberOfSegments)
        {
            for (int i = 0; i < numberOfSegments; i++) m_segments.Add(new RebarShapeSegment());
            for (int i = 0; i <= numberOfSegments; i++) m_vertices.Add(new RebarShapeVertex());
        }

        public int NumberOfSegments => m_segments.Count;
        public int NumberOfVertices => m_vertices.Count;
        public RebarShapeSegment GetSegment(int segmentIndex) => m_segments[segmentIndex];
        public RebarShapeVertex GetVertex(int vertexIndex) => m_vertices[vertexIndex];

        public void AddConstraintParallelToSegment(int segmentIndex, ElementId paramId, bool measureToOutsideOfBend0, bool measureToOutsideOfBend1) =>
            m_segments[segmentIndex].m_constraints.Add(new RebarShapeConstraintSegmentLength(paramId,
                measureToOutsideOfBend0 ? RebarShapeSegmentEndReferenceType.Exterior : RebarShapeSegmentEndReferenceType.Straight,
                measureToOutsideOfBend1 ? RebarShapeSegmentEndReferenceType.Exterior : RebarShapeSegmentEndReferenceType.Straight));
    }
}
