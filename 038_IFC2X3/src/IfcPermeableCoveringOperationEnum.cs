using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcPermeableCoveringOperationEnum: each value is one shared instance, written as
    /// .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcPermeableCoveringOperationEnum : ENUMERATION
    {
        public static readonly IfcPermeableCoveringOperationEnum GRILL = new("GRILL");
        public static readonly IfcPermeableCoveringOperationEnum LOUVER = new("LOUVER");
        public static readonly IfcPermeableCoveringOperationEnum SCREEN = new("SCREEN");
        public static readonly IfcPermeableCoveringOperationEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcPermeableCoveringOperationEnum NOTDEFINED = new("NOTDEFINED");

        private IfcPermeableCoveringOperationEnum(string value) : base(value) { }
    }
}
