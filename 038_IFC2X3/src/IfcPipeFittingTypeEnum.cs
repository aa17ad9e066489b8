using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcPipeFittingTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcPipeFittingTypeEnum : ENUMERATION
    {
        public static readonly IfcPipeFittingTypeEnum BEND = new IfcPipeFittingTypeEnum("BEND");
        public static readonly IfcPipeFittingTypeEnum CONNECTOR = new IfcPipeFittingTypeEnum("CONNECTOR");
        public static readonly IfcPipeFittingTypeEnum ENTRY = new IfcPipeFittingTypeEnum("ENTRY");
        public static readonly IfcPipeFittingTypeEnum EXIT = new IfcPipeFittingTypeEnum("EXIT");
        public static readonly IfcPipeFittingTypeEnum JUNCTION = new IfcPipeFittingTypeEnum("JUNCTION");
        public static readonly IfcPipeFittingTypeEnum OBSTRUCTION = new IfcPipeFittingTypeEnum("OBSTRUCTION");
        public static readonly IfcPipeFittingTypeEnum TRANSITION = new IfcPipeFittingTypeEnum("TRANSITION");
        public static readonly IfcPipeFittingTypeEnum USERDEFINED = new IfcPipeFittingTypeEnum("USERDEFINED");
        public static readonly IfcPipeFittingTypeEnum NOTDEFINED = new IfcPipeFittingTypeEnum("NOTDEFINED");

        private IfcPipeFittingTypeEnum(string value) : base(value) { }
    }
}
