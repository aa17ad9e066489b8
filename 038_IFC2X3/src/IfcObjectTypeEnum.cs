using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcObjectTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcObjectTypeEnum : ENUMERATION
    {
        public static readonly IfcObjectTypeEnum PRODUCT = new IfcObjectTypeEnum("PRODUCT");
        public static readonly IfcObjectTypeEnum PROCESS = new IfcObjectTypeEnum("PROCESS");
        public static readonly IfcObjectTypeEnum CONTROL = new IfcObjectTypeEnum("CONTROL");
        public static readonly IfcObjectTypeEnum RESOURCE = new IfcObjectTypeEnum("RESOURCE");
        public static readonly IfcObjectTypeEnum ACTOR = new IfcObjectTypeEnum("ACTOR");
        public static readonly IfcObjectTypeEnum GROUP = new IfcObjectTypeEnum("GROUP");
        public static readonly IfcObjectTypeEnum PROJECT = new IfcObjectTypeEnum("PROJECT");
        public static readonly IfcObjectTypeEnum NOTDEFINED = new IfcObjectTypeEnum("NOTDEFINED");

        private IfcObjectTypeEnum(string value) : base(value) { }
    }
}
