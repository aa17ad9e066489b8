using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcDirectionSenseEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcDirectionSenseEnum : ENUMERATION
    {
        public static readonly IfcDirectionSenseEnum POSITIVE = new("POSITIVE");
        public static readonly IfcDirectionSenseEnum NEGATIVE = new("NEGATIVE");

        private IfcDirectionSenseEnum(string value) : base(value) { }
    }
}
