using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcLayerSetDirectionEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcLayerSetDirectionEnum : ENUMERATION
    {
        public static readonly IfcLayerSetDirectionEnum AXIS1 = new("AXIS1");
        public static readonly IfcLayerSetDirectionEnum AXIS2 = new("AXIS2");
        public static readonly IfcLayerSetDirectionEnum AXIS3 = new("AXIS3");

        private IfcLayerSetDirectionEnum(string value) : base(value) { }
    }
}
