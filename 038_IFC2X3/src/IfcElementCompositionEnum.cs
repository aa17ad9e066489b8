using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcElementCompositionEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcElementCompositionEnum : ENUMERATION
    {
        public static readonly IfcElementCompositionEnum COMPLEX = new IfcElementCompositionEnum("COMPLEX");
        public static readonly IfcElementCompositionEnum ELEMENT = new IfcElementCompositionEnum("ELEMENT");
        public static readonly IfcElementCompositionEnum PARTIAL = new IfcElementCompositionEnum("PARTIAL");

        private IfcElementCompositionEnum(string value) : base(value) { }
    }
}
