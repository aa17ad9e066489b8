using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcDoorStyleConstructionEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcDoorStyleConstructionEnum : ENUMERATION
    {
        public static readonly IfcDoorStyleConstructionEnum ALUMINIUM = new IfcDoorStyleConstructionEnum("ALUMINIUM");
        public static readonly IfcDoorStyleConstructionEnum HIGH_GRADE_STEEL = new IfcDoorStyleConstructionEnum("HIGH_GRADE_STEEL");
        public static readonly IfcDoorStyleConstructionEnum STEEL = new IfcDoorStyleConstructionEnum("STEEL");
        public static readonly IfcDoorStyleConstructionEnum WOOD = new IfcDoorStyleConstructionEnum("WOOD");
        public static readonly IfcDoorStyleConstructionEnum ALUMINIUM_WOOD = new IfcDoorStyleConstructionEnum("ALUMINIUM_WOOD");
        public static readonly IfcDoorStyleConstructionEnum ALUMINIUM_PLASTIC = new IfcDoorStyleConstructionEnum("ALUMINIUM_PLASTIC");
        public static readonly IfcDoorStyleConstructionEnum PLASTIC = new IfcDoorStyleConstructionEnum("PLASTIC");
        public static readonly IfcDoorStyleConstructionEnum USERDEFINED = new IfcDoorStyleConstructionEnum("USERDEFINED");
        public static readonly IfcDoorStyleConstructionEnum NOTDEFINED = new IfcDoorStyleConstructionEnum("NOTDEFINED");

        private IfcDoorStyleConstructionEnum(string value) : base(value) { }
    }
}
