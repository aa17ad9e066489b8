using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcObjectiveEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcObjectiveEnum : ENUMERATION
    {
        public static readonly IfcObjectiveEnum CODECOMPLIANCE = new IfcObjectiveEnum("CODECOMPLIANCE");
        public static readonly IfcObjectiveEnum DESIGNINTENT = new IfcObjectiveEnum("DESIGNINTENT");
        public static readonly IfcObjectiveEnum HEALTHANDSAFETY = new IfcObjectiveEnum("HEALTHANDSAFETY");
        public static readonly IfcObjectiveEnum REQUIREMENT = new IfcObjectiveEnum("REQUIREMENT");
        public static readonly IfcObjectiveEnum SPECIFICATION = new IfcObjectiveEnum("SPECIFICATION");
        public static readonly IfcObjectiveEnum TRIGGERCONDITION = new IfcObjectiveEnum("TRIGGERCONDITION");
        public static readonly IfcObjectiveEnum USERDEFINED = new IfcObjectiveEnum("USERDEFINED");
        public static readonly IfcObjectiveEnum NOTDEFINED = new IfcObjectiveEnum("NOTDEFINED");

        private IfcObjectiveEnum(string value) : base(value) { }
    }
}
