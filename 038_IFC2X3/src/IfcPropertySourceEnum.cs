using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcPropertySourceEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcPropertySourceEnum : ENUMERATION
    {
        public static readonly IfcPropertySourceEnum DESIGN = new IfcPropertySourceEnum("DESIGN");
        public static readonly IfcPropertySourceEnum DESIGNMAXIMUM = new IfcPropertySourceEnum("DESIGNMAXIMUM");
        public static readonly IfcPropertySourceEnum DESIGNMINIMUM = new IfcPropertySourceEnum("DESIGNMINIMUM");
        public static readonly IfcPropertySourceEnum SIMULATED = new IfcPropertySourceEnum("SIMULATED");
        public static readonly IfcPropertySourceEnum ASBUILT = new IfcPropertySourceEnum("ASBUILT");
        public static readonly IfcPropertySourceEnum COMMISSIONING = new IfcPropertySourceEnum("COMMISSIONING");
        public static readonly IfcPropertySourceEnum MEASURED = new IfcPropertySourceEnum("MEASURED");
        public static readonly IfcPropertySourceEnum USERDEFINED = new IfcPropertySourceEnum("USERDEFINED");
        public static readonly IfcPropertySourceEnum NOTKNOWN = new IfcPropertySourceEnum("NOTKNOWN");

        private IfcPropertySourceEnum(string value) : base(value) { }
    }
}
