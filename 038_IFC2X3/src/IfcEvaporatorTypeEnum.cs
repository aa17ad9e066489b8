using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcEvaporatorTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcEvaporatorTypeEnum : ENUMERATION
    {
        public static readonly IfcEvaporatorTypeEnum DIRECTEXPANSIONSHELLANDTUBE = new IfcEvaporatorTypeEnum("DIRECTEXPANSIONSHELLANDTUBE");
        public static readonly IfcEvaporatorTypeEnum DIRECTEXPANSIONTUBEINTUBE = new IfcEvaporatorTypeEnum("DIRECTEXPANSIONTUBEINTUBE");
        public static readonly IfcEvaporatorTypeEnum DIRECTEXPANSIONBRAZEDPLATE = new IfcEvaporatorTypeEnum("DIRECTEXPANSIONBRAZEDPLATE");
        public static readonly IfcEvaporatorTypeEnum FLOODEDSHELLANDTUBE = new IfcEvaporatorTypeEnum("FLOODEDSHELLANDTUBE");
        public static readonly IfcEvaporatorTypeEnum SHELLANDCOIL = new IfcEvaporatorTypeEnum("SHELLANDCOIL");
        public static readonly IfcEvaporatorTypeEnum USERDEFINED = new IfcEvaporatorTypeEnum("USERDEFINED");
        public static readonly IfcEvaporatorTypeEnum NOTDEFINED = new IfcEvaporatorTypeEnum("NOTDEFINED");

        private IfcEvaporatorTypeEnum(string value) : base(value) { }
    }
}
