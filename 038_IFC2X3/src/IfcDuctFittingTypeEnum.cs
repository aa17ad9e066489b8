using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcDuctFittingTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcDuctFittingTypeEnum : ENUMERATION
    {
        public static readonly IfcDuctFittingTypeEnum BEND = new IfcDuctFittingTypeEnum("BEND");
        public static readonly IfcDuctFittingTypeEnum CONNECTOR = new IfcDuctFittingTypeEnum("CONNECTOR");
        public static readonly IfcDuctFittingTypeEnum ENTRY = new IfcDuctFittingTypeEnum("ENTRY");
        public static readonly IfcDuctFittingTypeEnum EXIT = new IfcDuctFittingTypeEnum("EXIT");
        public static readonly IfcDuctFittingTypeEnum JUNCTION = new IfcDuctFittingTypeEnum("JUNCTION");
        public static readonly IfcDuctFittingTypeEnum OBSTRUCTION = new IfcDuctFittingTypeEnum("OBSTRUCTION");
        public static readonly IfcDuctFittingTypeEnum TRANSITION = new IfcDuctFittingTypeEnum("TRANSITION");
        public static readonly IfcDuctFittingTypeEnum USERDEFINED = new IfcDuctFittingTypeEnum("USERDEFINED");
        public static readonly IfcDuctFittingTypeEnum NOTDEFINED = new IfcDuctFittingTypeEnum("NOTDEFINED");

        private IfcDuctFittingTypeEnum(string value) : base(value) { }
    }
}
