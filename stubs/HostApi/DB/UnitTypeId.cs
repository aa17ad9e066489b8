// Stand-in for the host's UnitTypeId: the ids of the length units.
namespace Autodesk.Revit.DB
{
    public static class UnitTypeId
    {
        /// <summary>
        /// Holds only some length units and degrees, far fewer than the host's class.
        /// </summary>
        public static ForgeTypeId Meters => new ForgeTypeId("unit:meters");
        public static ForgeTypeId Decimeters => new ForgeTypeId("unit:decimeters");
        public static ForgeTypeId Centimeters => new ForgeTypeId("unit:centimeters");
        public static ForgeTypeId Millimeters => new ForgeTypeId("unit:millimeters");
        public static ForgeTypeId Feet => new ForgeTypeId("unit:feet");
        public static ForgeTypeId FeetFractionalInches => new ForgeTypeId("unit:feet-fractional-inches");
        public static ForgeTypeId Inches => new ForgeTypeId("unit:inches");
        public static ForgeTypeId FractionalInches => new ForgeTypeId("unit:fractional-inches");
        public static ForgeTypeId Degrees => new ForgeTypeId("unit:degrees");
    }
}
