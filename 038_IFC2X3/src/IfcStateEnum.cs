using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcStateEnum: each value is one shared instance, written as .VALUE. and read
    /// back by that name.
    /// </summary>
    public sealed class IfcStateEnum : ENUMERATION
    {
        public static readonly IfcStateEnum READWRITE = new("READWRITE");
        public static readonly IfcStateEnum READONLY = new("READONLY");
        public static readonly IfcStateEnum LOCKED = new("LOCKED");
        public static readonly IfcStateEnum READWRITELOCKED = new("READWRITELOCKED");
        public static readonly IfcStateEnum READONLYLOCKED = new("READONLYLOCKED");

        private IfcStateEnum(string value) : base(value) { }
    }
}
