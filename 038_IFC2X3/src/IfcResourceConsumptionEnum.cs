using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcResourceConsumptionEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcResourceConsumptionEnum : ENUMERATION
    {
        public static readonly IfcResourceConsumptionEnum CONSUMED = new IfcResourceConsumptionEnum("CONSUMED");
        public static readonly IfcResourceConsumptionEnum PARTIALLYCONSUMED = new IfcResourceConsumptionEnum("PARTIALLYCONSUMED");
        public static readonly IfcResourceConsumptionEnum NOTCONSUMED = new IfcResourceConsumptionEnum("NOTCONSUMED");
        public static readonly IfcResourceConsumptionEnum OCCUPIED = new IfcResourceConsumptionEnum("OCCUPIED");
        public static readonly IfcResourceConsumptionEnum PARTIALLYOCCUPIED = new IfcResourceConsumptionEnum("PARTIALLYOCCUPIED");
        public static readonly IfcResourceConsumptionEnum NOTOCCUPIED = new IfcResourceConsumptionEnum("NOTOCCUPIED");
        public static readonly IfcResourceConsumptionEnum USERDEFINED = new IfcResourceConsumptionEnum("USERDEFINED");
        public static readonly IfcResourceConsumptionEnum NOTDEFINED = new IfcResourceConsumptionEnum("NOTDEFINED");

        private IfcResourceConsumptionEnum(string value) : base(value) { }
    }
}
