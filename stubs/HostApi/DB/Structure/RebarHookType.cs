// Stand-in for the host's RebarHookType: a hook's bend angle and its straight length in bar diameters.

namespace Autodesk.Revit.DB.Structure
{
    public class RebarHookType : ElementType
    {
        private RebarHookType() { }

        public static RebarHookType Create(Document doc, double angle, double multiplier) =>
            doc.AddElement(new RebarHookType { HookAngle = angle, StraightLineMultiplier = multiplier });

        public double HookAngle { get; set; }
        public double StraightLineMultiplier { get; set; }
    }
}
