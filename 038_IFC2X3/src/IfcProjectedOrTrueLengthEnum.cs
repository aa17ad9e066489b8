using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcProjectedOrTrueLengthEnum: each value is one shared instance, written as
    /// .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcProjectedOrTrueLengthEnum : ENUMERATION
    {
        public static readonly IfcProjectedOrTrueLengthEnum PROJECTED_LENGTH = new("PROJECTED_LENGTH");
        public static readonly IfcProjectedOrTrueLengthEnum TRUE_LENGTH = new("TRUE_LENGTH");

        private IfcProjectedOrTrueLengthEnum(string value) : base(value) { }
    }
}
