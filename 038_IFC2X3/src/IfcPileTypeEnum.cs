using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcPileTypeEnum: each value is one shared instance, written as .VALUE. and read
    /// back by that name.
    /// </summary>
    public sealed class IfcPileTypeEnum : ENUMERATION
    {
        public static readonly IfcPileTypeEnum COHESION = new("COHESION");
        public static readonly IfcPileTypeEnum FRICTION = new("FRICTION");
        public static readonly IfcPileTypeEnum SUPPORT = new("SUPPORT");
        public static readonly IfcPileTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcPileTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcPileTypeEnum(string value) : base(value) { }
    }
}
