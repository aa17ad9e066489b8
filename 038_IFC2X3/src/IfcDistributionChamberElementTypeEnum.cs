using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcDistributionChamberElementTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcDistributionChamberElementTypeEnum : ENUMERATION
    {
        public static readonly IfcDistributionChamberElementTypeEnum FORMEDDUCT = new IfcDistributionChamberElementTypeEnum("FORMEDDUCT");
        public static readonly IfcDistributionChamberElementTypeEnum INSPECTIONCHAMBER = new IfcDistributionChamberElementTypeEnum("INSPECTIONCHAMBER");
        public static readonly IfcDistributionChamberElementTypeEnum INSPECTIONPIT = new IfcDistributionChamberElementTypeEnum("INSPECTIONPIT");
        public static readonly IfcDistributionChamberElementTypeEnum MANHOLE = new IfcDistributionChamberElementTypeEnum("MANHOLE");
        public static readonly IfcDistributionChamberElementTypeEnum METERCHAMBER = new IfcDistributionChamberElementTypeEnum("METERCHAMBER");
        public static readonly IfcDistributionChamberElementTypeEnum SUMP = new IfcDistributionChamberElementTypeEnum("SUMP");
        public static readonly IfcDistributionChamberElementTypeEnum TRENCH = new IfcDistributionChamberElementTypeEnum("TRENCH");
        public static readonly IfcDistributionChamberElementTypeEnum VALVECHAMBER = new IfcDistributionChamberElementTypeEnum("VALVECHAMBER");
        public static readonly IfcDistributionChamberElementTypeEnum USERDEFINED = new IfcDistributionChamberElementTypeEnum("USERDEFINED");
        public static readonly IfcDistributionChamberElementTypeEnum NOTDEFINED = new IfcDistributionChamberElementTypeEnum("NOTDEFINED");

        private IfcDistributionChamberElementTypeEnum(string value) : base(value) { }
    }
}
