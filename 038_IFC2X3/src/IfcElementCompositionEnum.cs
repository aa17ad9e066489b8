using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcElementCompositionEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcElementCompositionEnum : ENUMERATION
    {
        public static readonly IfcElementCompositionEnum COMPLEX = new("COMPLEX");
        public static readonly IfcElementCompositionEnum ELEMENT = new("ELEMENT");
        public static readonly IfcElementCompositionEnum PARTIAL = new("PARTIAL");

        private IfcElementCompositionEnum(string value) : base(value) { }
    }
}
