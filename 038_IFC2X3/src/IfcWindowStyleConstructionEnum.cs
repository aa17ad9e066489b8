using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcWindowStyleConstructionEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcWindowStyleConstructionEnum : ENUMERATION
    {
        public static readonly IfcWindowStyleConstructionEnum ALUMINIUM = new IfcWindowStyleConstructionEnum("ALUMINIUM");
        public static readonly IfcWindowStyleConstructionEnum HIGH_GRADE_STEEL = new IfcWindowStyleConstructionEnum("HIGH_GRADE_STEEL");
        public static readonly IfcWindowStyleConstructionEnum STEEL = new IfcWindowStyleConstructionEnum("STEEL");
        public static readonly IfcWindowStyleConstructionEnum WOOD = new IfcWindowStyleConstructionEnum("WOOD");
        public static readonly IfcWindowStyleConstructionEnum ALUMINIUM_WOOD = new IfcWindowStyleConstructionEnum("ALUMINIUM_WOOD");
        public static readonly IfcWindowStyleConstructionEnum PLASTIC = new IfcWindowStyleConstructionEnum("PLASTIC");
        public static readonly IfcWindowStyleConstructionEnum OTHER_CONSTRUCTION = new IfcWindowStyleConstructionEnum("OTHER_CONSTRUCTION");
        public static readonly IfcWindowStyleConstructionEnum NOTDEFINED = new IfcWindowStyleConstructionEnum("NOTDEFINED");

        private IfcWindowStyleConstructionEnum(string value) : base(value) { }
    }
}
