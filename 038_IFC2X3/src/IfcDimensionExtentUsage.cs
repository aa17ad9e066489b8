using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcDimensionExtentUsage: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcDimensionExtentUsage : ENUMERATION
    {
        public static readonly IfcDimensionExtentUsage ORIGIN = new("ORIGIN");
        public static readonly IfcDimensionExtentUsage TARGET = new("TARGET");

        private IfcDimensionExtentUsage(string value) : base(value) { }
    }
}
