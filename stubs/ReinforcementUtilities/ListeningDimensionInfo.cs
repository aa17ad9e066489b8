// Stand-in for the host reinforcement kernel's ListeningDimensionInfo: a dimension of a shape's
// sketch that drives a parameter, between two edges (or vertices) of the shape.
using Autodesk.Revit.DB;

namespace ReinforcementUtilities
{
    public class ListeningDimensionInfo
    {
        public int edgeIdAtStart, edgeIdAtEnd, vertexIdAtStart = -1, vertexIdAtEnd = -1, refOnEgdeAtStart, refOnEgdeAtEnd;
        public XYZ dimDir;
        public ElementId paramId;
    }
}
