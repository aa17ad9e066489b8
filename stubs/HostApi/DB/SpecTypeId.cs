// Stand-in for the host's SpecTypeId: the specs the callers name.

namespace Autodesk.Revit.DB
{
    public static class SpecTypeId
    {
        public static ForgeTypeId Length => new ForgeTypeId("autodesk.spec.aec:length-2.0.0");
        public static ForgeTypeId ReinforcementLength => new ForgeTypeId("autodesk.spec.aec.structural:reinforcementLength-2.0.0");
        public static ForgeTypeId Angle => new ForgeTypeId("autodesk.spec.aec:angle-2.0.0");
    }
}
