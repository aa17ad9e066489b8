// Stand-in for the host's AnalyticalElement: the levels analytical members and surfaces span, kept
// in their level parameters.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.Structure
{
    public partial class AnalyticalElement
    {
        /// <summary>Sets the reference level and the lowest and highest associated levels from the points' heights.</summary>
        internal void AssociateLevels(IEnumerable<XYZ> points)
        {
            List<double> zs = points.Select(p => p.Z).ToList();
            Level lowest = Level.AtOrBelow(Document, zs.Min()), highest = Level.Nearest(Document, zs.Max());
            LevelId = lowest?.Id ?? ElementId.InvalidElementId;
            SetLevel(BuiltInParameter.STRUCTURAL_ANALYTICAL_LOWEST_ASSOCIATED_LEVEL_ID, LevelId);
            SetLevel(BuiltInParameter.STRUCTURAL_ANALYTICAL_HIGHEST_ASSOCIATED_LEVEL_ID, highest?.Id ?? ElementId.InvalidElementId);
        }

        internal void SetLevel(BuiltInParameter parameter, ElementId levelId) =>
            (get_Parameter(parameter) ?? AddParameter(parameter, StorageType.ElementId)).Load(levelId);
    }
}
