using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcEnergySequenceEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcEnergySequenceEnum : ENUMERATION
    {
        public static readonly IfcEnergySequenceEnum PRIMARY = new IfcEnergySequenceEnum("PRIMARY");
        public static readonly IfcEnergySequenceEnum SECONDARY = new IfcEnergySequenceEnum("SECONDARY");
        public static readonly IfcEnergySequenceEnum TERTIARY = new IfcEnergySequenceEnum("TERTIARY");
        public static readonly IfcEnergySequenceEnum AUXILIARY = new IfcEnergySequenceEnum("AUXILIARY");
        public static readonly IfcEnergySequenceEnum USERDEFINED = new IfcEnergySequenceEnum("USERDEFINED");
        public static readonly IfcEnergySequenceEnum NOTDEFINED = new IfcEnergySequenceEnum("NOTDEFINED");

        private IfcEnergySequenceEnum(string value) : base(value) { }
    }
}
