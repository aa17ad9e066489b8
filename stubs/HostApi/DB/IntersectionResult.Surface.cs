// Stand-in for the host's IntersectionResult, the values only a face or edge result has: reading
// one that the result does not hold throws InvalidOperationException, as the host does.
namespace Autodesk.Revit.DB
{
    public partial class IntersectionResult
    {
        private Edge m_edge;
        private UV m_uv;
        private double? m_edgeParameter;

        public Edge EdgeObject
        {
            get => m_edge ?? throw new Exceptions.InvalidOperationException("The result has no edge.");
            set => m_edge = value;
        }

        public UV UVPoint
        {
            get => m_uv ?? throw new Exceptions.InvalidOperationException("The result has no UV point.");
            set => m_uv = value;
        }

        public double EdgeParameter
        {
            get => m_edgeParameter ?? throw new Exceptions.InvalidOperationException("The result has no edge parameter.");
            set => m_edgeParameter = value;
        }
    }
}
