using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcElectricApplianceTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcElectricApplianceTypeEnum : ENUMERATION
    {
        public static readonly IfcElectricApplianceTypeEnum COMPUTER = new IfcElectricApplianceTypeEnum("COMPUTER");
        public static readonly IfcElectricApplianceTypeEnum DIRECTWATERHEATER = new IfcElectricApplianceTypeEnum("DIRECTWATERHEATER");
        public static readonly IfcElectricApplianceTypeEnum DISHWASHER = new IfcElectricApplianceTypeEnum("DISHWASHER");
        public static readonly IfcElectricApplianceTypeEnum ELECTRICCOOKER = new IfcElectricApplianceTypeEnum("ELECTRICCOOKER");
        public static readonly IfcElectricApplianceTypeEnum ELECTRICHEATER = new IfcElectricApplianceTypeEnum("ELECTRICHEATER");
        public static readonly IfcElectricApplianceTypeEnum FACSIMILE = new IfcElectricApplianceTypeEnum("FACSIMILE");
        public static readonly IfcElectricApplianceTypeEnum FREESTANDINGFAN = new IfcElectricApplianceTypeEnum("FREESTANDINGFAN");
        public static readonly IfcElectricApplianceTypeEnum FREEZER = new IfcElectricApplianceTypeEnum("FREEZER");
        public static readonly IfcElectricApplianceTypeEnum FRIDGE_FREEZER = new IfcElectricApplianceTypeEnum("FRIDGE_FREEZER");
        public static readonly IfcElectricApplianceTypeEnum HANDDRYER = new IfcElectricApplianceTypeEnum("HANDDRYER");
        public static readonly IfcElectricApplianceTypeEnum INDIRECTWATERHEATER = new IfcElectricApplianceTypeEnum("INDIRECTWATERHEATER");
        public static readonly IfcElectricApplianceTypeEnum MICROWAVE = new IfcElectricApplianceTypeEnum("MICROWAVE");
        public static readonly IfcElectricApplianceTypeEnum PHOTOCOPIER = new IfcElectricApplianceTypeEnum("PHOTOCOPIER");
        public static readonly IfcElectricApplianceTypeEnum PRINTER = new IfcElectricApplianceTypeEnum("PRINTER");
        public static readonly IfcElectricApplianceTypeEnum REFRIGERATOR = new IfcElectricApplianceTypeEnum("REFRIGERATOR");
        public static readonly IfcElectricApplianceTypeEnum RADIANTHEATER = new IfcElectricApplianceTypeEnum("RADIANTHEATER");
        public static readonly IfcElectricApplianceTypeEnum SCANNER = new IfcElectricApplianceTypeEnum("SCANNER");
        public static readonly IfcElectricApplianceTypeEnum TELEPHONE = new IfcElectricApplianceTypeEnum("TELEPHONE");
        public static readonly IfcElectricApplianceTypeEnum TUMBLEDRYER = new IfcElectricApplianceTypeEnum("TUMBLEDRYER");
        public static readonly IfcElectricApplianceTypeEnum TV = new IfcElectricApplianceTypeEnum("TV");
        public static readonly IfcElectricApplianceTypeEnum VENDINGMACHINE = new IfcElectricApplianceTypeEnum("VENDINGMACHINE");
        public static readonly IfcElectricApplianceTypeEnum WASHINGMACHINE = new IfcElectricApplianceTypeEnum("WASHINGMACHINE");
        public static readonly IfcElectricApplianceTypeEnum WATERHEATER = new IfcElectricApplianceTypeEnum("WATERHEATER");
        public static readonly IfcElectricApplianceTypeEnum WATERCOOLER = new IfcElectricApplianceTypeEnum("WATERCOOLER");
        public static readonly IfcElectricApplianceTypeEnum USERDEFINED = new IfcElectricApplianceTypeEnum("USERDEFINED");
        public static readonly IfcElectricApplianceTypeEnum NOTDEFINED = new IfcElectricApplianceTypeEnum("NOTDEFINED");

        private IfcElectricApplianceTypeEnum(string value) : base(value) { }
    }
}
