/*
 * Gives twenty-six electric appliance kinds as static readonly instances of a sealed ENUMERATION
 * subclass, each built once from a string equal to its field name. The private constructor means
 * callers reuse these objects rather than making their own, and a new appliance kind needs both a
 * field and a matching string here.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcElectricApplianceTypeEnum: each value is one shared instance, written as
    /// .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcElectricApplianceTypeEnum : ENUMERATION
    {
        public static readonly IfcElectricApplianceTypeEnum COMPUTER = new("COMPUTER");
        public static readonly IfcElectricApplianceTypeEnum DIRECTWATERHEATER = new("DIRECTWATERHEATER");
        public static readonly IfcElectricApplianceTypeEnum DISHWASHER = new("DISHWASHER");
        public static readonly IfcElectricApplianceTypeEnum ELECTRICCOOKER = new("ELECTRICCOOKER");
        public static readonly IfcElectricApplianceTypeEnum ELECTRICHEATER = new("ELECTRICHEATER");
        public static readonly IfcElectricApplianceTypeEnum FACSIMILE = new("FACSIMILE");
        public static readonly IfcElectricApplianceTypeEnum FREESTANDINGFAN = new("FREESTANDINGFAN");
        public static readonly IfcElectricApplianceTypeEnum FREEZER = new("FREEZER");
        /// <summary>
        /// "FRIDGE_FREEZER" keeps its underscore, while other compound names such as
        /// "DIRECTWATERHEATER" are run together; the text must be copied exactly as listed.
        /// </summary>
        public static readonly IfcElectricApplianceTypeEnum FRIDGE_FREEZER = new("FRIDGE_FREEZER");
        public static readonly IfcElectricApplianceTypeEnum HANDDRYER = new("HANDDRYER");
        public static readonly IfcElectricApplianceTypeEnum INDIRECTWATERHEATER = new("INDIRECTWATERHEATER");
        public static readonly IfcElectricApplianceTypeEnum MICROWAVE = new("MICROWAVE");
        public static readonly IfcElectricApplianceTypeEnum PHOTOCOPIER = new("PHOTOCOPIER");
        public static readonly IfcElectricApplianceTypeEnum PRINTER = new("PRINTER");
        public static readonly IfcElectricApplianceTypeEnum REFRIGERATOR = new("REFRIGERATOR");
        /// <summary>
        /// Declared after REFRIGERATOR, so the field order here is not strictly alphabetical; order
        /// has no effect on the text each value carries.
        /// </summary>
        public static readonly IfcElectricApplianceTypeEnum RADIANTHEATER = new("RADIANTHEATER");
        public static readonly IfcElectricApplianceTypeEnum SCANNER = new("SCANNER");
        public static readonly IfcElectricApplianceTypeEnum TELEPHONE = new("TELEPHONE");
        public static readonly IfcElectricApplianceTypeEnum TUMBLEDRYER = new("TUMBLEDRYER");
        /// <summary>
        /// Short texts work the same way: TV is passed as "TV", so it is written as .TV.
        /// </summary>
        public static readonly IfcElectricApplianceTypeEnum TV = new("TV");
        public static readonly IfcElectricApplianceTypeEnum VENDINGMACHINE = new("VENDINGMACHINE");
        public static readonly IfcElectricApplianceTypeEnum WASHINGMACHINE = new("WASHINGMACHINE");
        public static readonly IfcElectricApplianceTypeEnum WATERHEATER = new("WATERHEATER");
        public static readonly IfcElectricApplianceTypeEnum WATERCOOLER = new("WATERCOOLER");
        public static readonly IfcElectricApplianceTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcElectricApplianceTypeEnum NOTDEFINED = new("NOTDEFINED");

        /// <summary>
        /// Private, so the twenty-six fields above are the only instances callers get.
        /// </summary>
        private IfcElectricApplianceTypeEnum(string value) : base(value) { }
    }
}
