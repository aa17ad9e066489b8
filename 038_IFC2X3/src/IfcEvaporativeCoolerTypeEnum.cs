using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcEvaporativeCoolerTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcEvaporativeCoolerTypeEnum : ENUMERATION
    {
        public static readonly IfcEvaporativeCoolerTypeEnum DIRECTEVAPORATIVERANDOMMEDIAAIRCOOLER = new IfcEvaporativeCoolerTypeEnum("DIRECTEVAPORATIVERANDOMMEDIAAIRCOOLER");
        public static readonly IfcEvaporativeCoolerTypeEnum DIRECTEVAPORATIVERIGIDMEDIAAIRCOOLER = new IfcEvaporativeCoolerTypeEnum("DIRECTEVAPORATIVERIGIDMEDIAAIRCOOLER");
        public static readonly IfcEvaporativeCoolerTypeEnum DIRECTEVAPORATIVESLINGERSPACKAGEDAIRCOOLER = new IfcEvaporativeCoolerTypeEnum("DIRECTEVAPORATIVESLINGERSPACKAGEDAIRCOOLER");
        public static readonly IfcEvaporativeCoolerTypeEnum DIRECTEVAPORATIVEPACKAGEDROTARYAIRCOOLER = new IfcEvaporativeCoolerTypeEnum("DIRECTEVAPORATIVEPACKAGEDROTARYAIRCOOLER");
        public static readonly IfcEvaporativeCoolerTypeEnum DIRECTEVAPORATIVEAIRWASHER = new IfcEvaporativeCoolerTypeEnum("DIRECTEVAPORATIVEAIRWASHER");
        public static readonly IfcEvaporativeCoolerTypeEnum INDIRECTEVAPORATIVEPACKAGEAIRCOOLER = new IfcEvaporativeCoolerTypeEnum("INDIRECTEVAPORATIVEPACKAGEAIRCOOLER");
        public static readonly IfcEvaporativeCoolerTypeEnum INDIRECTEVAPORATIVEWETCOIL = new IfcEvaporativeCoolerTypeEnum("INDIRECTEVAPORATIVEWETCOIL");
        public static readonly IfcEvaporativeCoolerTypeEnum INDIRECTEVAPORATIVECOOLINGTOWERORCOILCOOLER = new IfcEvaporativeCoolerTypeEnum("INDIRECTEVAPORATIVECOOLINGTOWERORCOILCOOLER");
        public static readonly IfcEvaporativeCoolerTypeEnum INDIRECTDIRECTCOMBINATION = new IfcEvaporativeCoolerTypeEnum("INDIRECTDIRECTCOMBINATION");
        public static readonly IfcEvaporativeCoolerTypeEnum USERDEFINED = new IfcEvaporativeCoolerTypeEnum("USERDEFINED");
        public static readonly IfcEvaporativeCoolerTypeEnum NOTDEFINED = new IfcEvaporativeCoolerTypeEnum("NOTDEFINED");

        private IfcEvaporativeCoolerTypeEnum(string value) : base(value) { }
    }
}
