using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcRibPlateDirectionEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcRibPlateDirectionEnum : ENUMERATION
    {
        public static readonly IfcRibPlateDirectionEnum DIRECTION_X = new("DIRECTION_X");
        public static readonly IfcRibPlateDirectionEnum DIRECTION_Y = new("DIRECTION_Y");

        private IfcRibPlateDirectionEnum(string value) : base(value) { }
    }
}
