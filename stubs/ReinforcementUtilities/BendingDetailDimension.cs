// Stand-in for the host reinforcement kernel's dimension node: the curves of a dimension (its line
// or arc, witness lines, leader) and its texts.
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace ReinforcementUtilities
{
    public class BendingDetailDimension : GeometryObject
    {
        internal BendingDetailDimension(DimensionStyleType kind) { Kind = kind; }

        public DimensionStyleType Kind { get; }
        public List<Curve> Curves { get; } = new List<Curve>();
        public List<BendingDetailText> Texts { get; } = new List<BendingDetailText>();
    }
}
