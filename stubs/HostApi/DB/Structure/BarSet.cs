// Stand-in for the host's rebar layouts, a helper: the centreline curves of the first bar and the layout
// that copies them along the distribution direction.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.Structure
{
    internal class BarSet
    {
        internal List<Curve> Curves = new List<Curve>();
        internal XYZ Normal = XYZ.BasisZ;
        internal RebarLayoutRule Rule = RebarLayoutRule.Single;
        internal int Positions = 1;
        internal double ArrayLength;
        internal bool IncludeFirst = true, IncludeLast = true;

        internal BarSet Copy() => (BarSet)MemberwiseClone();

        internal int Quantity => Positions - (Positions > 1 && !IncludeFirst ? 1 : 0) - (Positions > 1 && !IncludeLast ? 1 : 0);

        internal bool Exists(int index) =>
            index >= 0 && index < Positions && !(index == 0 && !IncludeFirst && Positions > 1) && !(index == Positions - 1 && !IncludeLast && Positions > 1);

        internal Transform PositionTransform(int index) =>
            Transform.CreateTranslation(Positions > 1 ? Normal.Normalize() * (ArrayLength * index / (Positions - 1)) : XYZ.Zero);

        internal Line DistributionPath()
        {
            XYZ start = Curves.Count == 0 ? XYZ.Zero : Curves[0].GetEndPoint(0);
            return Line.CreateBound(start, start + Normal.Normalize() * (ArrayLength > 0 ? ArrayLength : 1.0));
        }

        internal IList<Curve> CurvesAt(int index) => Curves.Select(c => c.CreateTransformed(PositionTransform(index))).ToList();
    }
}
