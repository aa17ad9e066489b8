using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcInventoryTypeEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcInventoryTypeEnum : ENUMERATION
    {
        public static readonly IfcInventoryTypeEnum ASSETINVENTORY = new("ASSETINVENTORY");
        public static readonly IfcInventoryTypeEnum SPACEINVENTORY = new("SPACEINVENTORY");
        public static readonly IfcInventoryTypeEnum FURNITUREINVENTORY = new("FURNITUREINVENTORY");
        public static readonly IfcInventoryTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcInventoryTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcInventoryTypeEnum(string value) : base(value) { }
    }
}
