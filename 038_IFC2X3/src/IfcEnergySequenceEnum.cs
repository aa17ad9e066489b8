using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcEnergySequenceEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcEnergySequenceEnum : ENUMERATION
    {
        public static readonly IfcEnergySequenceEnum PRIMARY = new("PRIMARY");
        public static readonly IfcEnergySequenceEnum SECONDARY = new("SECONDARY");
        public static readonly IfcEnergySequenceEnum TERTIARY = new("TERTIARY");
        public static readonly IfcEnergySequenceEnum AUXILIARY = new("AUXILIARY");
        public static readonly IfcEnergySequenceEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcEnergySequenceEnum NOTDEFINED = new("NOTDEFINED");

        private IfcEnergySequenceEnum(string value) : base(value) { }
    }
}
