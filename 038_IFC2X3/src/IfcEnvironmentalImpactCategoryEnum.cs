using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcEnvironmentalImpactCategoryEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcEnvironmentalImpactCategoryEnum : ENUMERATION
    {
        public static readonly IfcEnvironmentalImpactCategoryEnum COMBINEDVALUE = new IfcEnvironmentalImpactCategoryEnum("COMBINEDVALUE");
        public static readonly IfcEnvironmentalImpactCategoryEnum DISPOSAL = new IfcEnvironmentalImpactCategoryEnum("DISPOSAL");
        public static readonly IfcEnvironmentalImpactCategoryEnum EXTRACTION = new IfcEnvironmentalImpactCategoryEnum("EXTRACTION");
        public static readonly IfcEnvironmentalImpactCategoryEnum INSTALLATION = new IfcEnvironmentalImpactCategoryEnum("INSTALLATION");
        public static readonly IfcEnvironmentalImpactCategoryEnum MANUFACTURE = new IfcEnvironmentalImpactCategoryEnum("MANUFACTURE");
        public static readonly IfcEnvironmentalImpactCategoryEnum TRANSPORTATION = new IfcEnvironmentalImpactCategoryEnum("TRANSPORTATION");
        public static readonly IfcEnvironmentalImpactCategoryEnum USERDEFINED = new IfcEnvironmentalImpactCategoryEnum("USERDEFINED");
        public static readonly IfcEnvironmentalImpactCategoryEnum NOTDEFINED = new IfcEnvironmentalImpactCategoryEnum("NOTDEFINED");

        private IfcEnvironmentalImpactCategoryEnum(string value) : base(value) { }
    }
}
