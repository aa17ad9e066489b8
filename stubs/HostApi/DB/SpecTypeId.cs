// Stand-in for the host's SpecTypeId.

namespace Autodesk.Revit.DB
{
    public static class SpecTypeId
    {
        /// <summary>
        /// These id strings belong to this stub, not Revit's namespaced ones, so match them only
        /// against other ids from this stub.
        /// </summary>
        public static ForgeTypeId Angle => new ForgeTypeId("spec:angle");
        public static ForgeTypeId BarDiameter => new ForgeTypeId("spec:bar-diameter");
        public static ForgeTypeId Custom => new ForgeTypeId("spec:custom");
        public static ForgeTypeId Length => new ForgeTypeId("spec:length");
        public static ForgeTypeId Mass => new ForgeTypeId("spec:mass");
        public static ForgeTypeId MassDensity => new ForgeTypeId("spec:mass-density");
        public static ForgeTypeId Number => new ForgeTypeId("spec:number");
        public static ForgeTypeId ReinforcementCover => new ForgeTypeId("spec:reinforcement-cover");
        public static ForgeTypeId ReinforcementLength => new ForgeTypeId("spec:reinforcement-length");
        public static ForgeTypeId ReinforcementSpacing => new ForgeTypeId("spec:reinforcement-spacing");
        public static ForgeTypeId Stationing => new ForgeTypeId("spec:stationing");
        public static ForgeTypeId Weight => new ForgeTypeId("spec:weight");
        public static ForgeTypeId Area => new ForgeTypeId("spec:area");
        public static ForgeTypeId Volume => new ForgeTypeId("spec:volume");
    }
}
