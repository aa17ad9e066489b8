using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcSurfaceSide: each value is one shared instance, written as .VALUE. and read
    /// back by that name.
    /// </summary>
    public sealed class IfcSurfaceSide : ENUMERATION
    {
        public static readonly IfcSurfaceSide POSITIVE = new("POSITIVE");
        public static readonly IfcSurfaceSide NEGATIVE = new("NEGATIVE");
        public static readonly IfcSurfaceSide BOTH = new("BOTH");

        private IfcSurfaceSide(string value) : base(value) { }
    }
}
