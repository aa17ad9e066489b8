using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcConstraintEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcConstraintEnum : ENUMERATION
    {
        public static readonly IfcConstraintEnum HARD = new("HARD");
        public static readonly IfcConstraintEnum SOFT = new("SOFT");
        public static readonly IfcConstraintEnum ADVISORY = new("ADVISORY");
        public static readonly IfcConstraintEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcConstraintEnum NOTDEFINED = new("NOTDEFINED");

        private IfcConstraintEnum(string value) : base(value) { }
    }
}
