using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcWasteTerminalTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcWasteTerminalTypeEnum : ENUMERATION
    {
        public static readonly IfcWasteTerminalTypeEnum FLOORTRAP = new IfcWasteTerminalTypeEnum("FLOORTRAP");
        public static readonly IfcWasteTerminalTypeEnum FLOORWASTE = new IfcWasteTerminalTypeEnum("FLOORWASTE");
        public static readonly IfcWasteTerminalTypeEnum GULLYSUMP = new IfcWasteTerminalTypeEnum("GULLYSUMP");
        public static readonly IfcWasteTerminalTypeEnum GULLYTRAP = new IfcWasteTerminalTypeEnum("GULLYTRAP");
        public static readonly IfcWasteTerminalTypeEnum GREASEINTERCEPTOR = new IfcWasteTerminalTypeEnum("GREASEINTERCEPTOR");
        public static readonly IfcWasteTerminalTypeEnum OILINTERCEPTOR = new IfcWasteTerminalTypeEnum("OILINTERCEPTOR");
        public static readonly IfcWasteTerminalTypeEnum PETROLINTERCEPTOR = new IfcWasteTerminalTypeEnum("PETROLINTERCEPTOR");
        public static readonly IfcWasteTerminalTypeEnum ROOFDRAIN = new IfcWasteTerminalTypeEnum("ROOFDRAIN");
        public static readonly IfcWasteTerminalTypeEnum WASTEDISPOSALUNIT = new IfcWasteTerminalTypeEnum("WASTEDISPOSALUNIT");
        public static readonly IfcWasteTerminalTypeEnum WASTETRAP = new IfcWasteTerminalTypeEnum("WASTETRAP");
        public static readonly IfcWasteTerminalTypeEnum USERDEFINED = new IfcWasteTerminalTypeEnum("USERDEFINED");
        public static readonly IfcWasteTerminalTypeEnum NOTDEFINED = new IfcWasteTerminalTypeEnum("NOTDEFINED");

        private IfcWasteTerminalTypeEnum(string value) : base(value) { }
    }
}
