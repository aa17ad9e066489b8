using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcSpaceHeaterTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcSpaceHeaterTypeEnum : ENUMERATION
    {
        public static readonly IfcSpaceHeaterTypeEnum SECTIONALRADIATOR = new IfcSpaceHeaterTypeEnum("SECTIONALRADIATOR");
        public static readonly IfcSpaceHeaterTypeEnum PANELRADIATOR = new IfcSpaceHeaterTypeEnum("PANELRADIATOR");
        public static readonly IfcSpaceHeaterTypeEnum TUBULARRADIATOR = new IfcSpaceHeaterTypeEnum("TUBULARRADIATOR");
        public static readonly IfcSpaceHeaterTypeEnum CONVECTOR = new IfcSpaceHeaterTypeEnum("CONVECTOR");
        public static readonly IfcSpaceHeaterTypeEnum BASEBOARDHEATER = new IfcSpaceHeaterTypeEnum("BASEBOARDHEATER");
        public static readonly IfcSpaceHeaterTypeEnum FINNEDTUBEUNIT = new IfcSpaceHeaterTypeEnum("FINNEDTUBEUNIT");
        public static readonly IfcSpaceHeaterTypeEnum UNITHEATER = new IfcSpaceHeaterTypeEnum("UNITHEATER");
        public static readonly IfcSpaceHeaterTypeEnum USERDEFINED = new IfcSpaceHeaterTypeEnum("USERDEFINED");
        public static readonly IfcSpaceHeaterTypeEnum NOTDEFINED = new IfcSpaceHeaterTypeEnum("NOTDEFINED");

        private IfcSpaceHeaterTypeEnum(string value) : base(value) { }
    }
}
