// Stand-in for the host's UnitTypeId: the ids of the length units.
namespace Autodesk.Revit.DB
{
    public static class UnitTypeId
    {
        public static ForgeTypeId Meters => new ForgeTypeId("autodesk.unit.unit:meters-1.0.1");
        public static ForgeTypeId Decimeters => new ForgeTypeId("autodesk.unit.unit:decimeters-1.0.0");
        public static ForgeTypeId Centimeters => new ForgeTypeId("autodesk.unit.unit:centimeters-1.0.1");
        public static ForgeTypeId Millimeters => new ForgeTypeId("autodesk.unit.unit:millimeters-1.0.1");
        public static ForgeTypeId Feet => new ForgeTypeId("autodesk.unit.unit:feet-1.0.1");
        public static ForgeTypeId FeetFractionalInches => new ForgeTypeId("autodesk.unit.unit:feetFractionalInches-1.0.0");
        public static ForgeTypeId Inches => new ForgeTypeId("autodesk.unit.unit:inches-1.0.1");
        public static ForgeTypeId FractionalInches => new ForgeTypeId("autodesk.unit.unit:fractionalInches-1.0.0");
    }
}
