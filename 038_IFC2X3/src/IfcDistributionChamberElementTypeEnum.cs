/*
 * Defines the fixed set of distribution chamber kinds as ten shared instances, each created once
 * when the class is first used and handing its name to the ENUMERATION base. Callers pick a value
 * by field and never by construction, because the only constructor is private and the class is
 * sealed.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcDistributionChamberElementTypeEnum: each value is one shared instance,
    /// written as .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcDistributionChamberElementTypeEnum : ENUMERATION
    {
        /// <summary>
        /// Each name string matches its field name exactly, so FORMEDDUCT carries the text
        /// "FORMEDDUCT"; any new value must keep that match.
        /// </summary>
        public static readonly IfcDistributionChamberElementTypeEnum FORMEDDUCT = new("FORMEDDUCT");
        public static readonly IfcDistributionChamberElementTypeEnum INSPECTIONCHAMBER = new("INSPECTIONCHAMBER");
        public static readonly IfcDistributionChamberElementTypeEnum INSPECTIONPIT = new("INSPECTIONPIT");
        public static readonly IfcDistributionChamberElementTypeEnum MANHOLE = new("MANHOLE");
        public static readonly IfcDistributionChamberElementTypeEnum METERCHAMBER = new("METERCHAMBER");
        public static readonly IfcDistributionChamberElementTypeEnum SUMP = new("SUMP");
        public static readonly IfcDistributionChamberElementTypeEnum TRENCH = new("TRENCH");
        public static readonly IfcDistributionChamberElementTypeEnum VALVECHAMBER = new("VALVECHAMBER");
        public static readonly IfcDistributionChamberElementTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcDistributionChamberElementTypeEnum NOTDEFINED = new("NOTDEFINED");

        /// <summary>
        /// Private so that code outside the class cannot add instances beyond the listed fields.
        /// </summary>
        private IfcDistributionChamberElementTypeEnum(string value) : base(value) { }
    }
}
