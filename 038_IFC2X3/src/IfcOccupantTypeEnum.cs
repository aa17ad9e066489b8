using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcOccupantTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcOccupantTypeEnum : ENUMERATION
    {
        public static readonly IfcOccupantTypeEnum ASSIGNEE = new IfcOccupantTypeEnum("ASSIGNEE");
        public static readonly IfcOccupantTypeEnum ASSIGNOR = new IfcOccupantTypeEnum("ASSIGNOR");
        public static readonly IfcOccupantTypeEnum LESSEE = new IfcOccupantTypeEnum("LESSEE");
        public static readonly IfcOccupantTypeEnum LESSOR = new IfcOccupantTypeEnum("LESSOR");
        public static readonly IfcOccupantTypeEnum LETTINGAGENT = new IfcOccupantTypeEnum("LETTINGAGENT");
        public static readonly IfcOccupantTypeEnum OWNER = new IfcOccupantTypeEnum("OWNER");
        public static readonly IfcOccupantTypeEnum TENANT = new IfcOccupantTypeEnum("TENANT");
        public static readonly IfcOccupantTypeEnum USERDEFINED = new IfcOccupantTypeEnum("USERDEFINED");
        public static readonly IfcOccupantTypeEnum NOTDEFINED = new IfcOccupantTypeEnum("NOTDEFINED");

        private IfcOccupantTypeEnum(string value) : base(value) { }
    }
}
