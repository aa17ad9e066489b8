using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcPileConstructionEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcPileConstructionEnum : ENUMERATION
    {
        public static readonly IfcPileConstructionEnum CAST_IN_PLACE = new("CAST_IN_PLACE");
        public static readonly IfcPileConstructionEnum COMPOSITE = new("COMPOSITE");
        public static readonly IfcPileConstructionEnum PRECAST_CONCRETE = new("PRECAST_CONCRETE");
        public static readonly IfcPileConstructionEnum PREFAB_STEEL = new("PREFAB_STEEL");
        public static readonly IfcPileConstructionEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcPileConstructionEnum NOTDEFINED = new("NOTDEFINED");

        private IfcPileConstructionEnum(string value) : base(value) { }
    }
}
