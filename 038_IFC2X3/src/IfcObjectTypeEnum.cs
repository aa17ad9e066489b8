using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcObjectTypeEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcObjectTypeEnum : ENUMERATION
    {
        public static readonly IfcObjectTypeEnum PRODUCT = new("PRODUCT");
        public static readonly IfcObjectTypeEnum PROCESS = new("PROCESS");
        public static readonly IfcObjectTypeEnum CONTROL = new("CONTROL");
        public static readonly IfcObjectTypeEnum RESOURCE = new("RESOURCE");
        public static readonly IfcObjectTypeEnum ACTOR = new("ACTOR");
        public static readonly IfcObjectTypeEnum GROUP = new("GROUP");
        public static readonly IfcObjectTypeEnum PROJECT = new("PROJECT");
        public static readonly IfcObjectTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcObjectTypeEnum(string value) : base(value) { }
    }
}
