// Stand-in for the host's RebarHookType: a hook type element with its hook angle and straight length (in its parameters).
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public class RebarHookType : ElementType
    {
        protected RebarHookType() { }

        public static RebarHookType Create(Document doc, double angle, double multiplier) =>
            doc.AddElement(new RebarHookType { HookAngle = angle, StraightLineMultiplier = multiplier });

        public double HookAngle { get => LookupParameter("Hook Angle")?.AsDouble() ?? 0; set => AddParameter("Hook Angle", StorageType.Double).Set(value); }
        /// <summary>The hook's straight length in bar diameters.</summary>
        public double StraightLineMultiplier { get => LookupParameter("Straight Line Multiplier")?.AsDouble() ?? 0; set => AddParameter("Straight Line Multiplier", StorageType.Double).Set(value); }
    }
}
