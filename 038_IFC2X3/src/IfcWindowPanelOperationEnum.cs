using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcWindowPanelOperationEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcWindowPanelOperationEnum : ENUMERATION
    {
        public static readonly IfcWindowPanelOperationEnum SIDEHUNGRIGHTHAND = new IfcWindowPanelOperationEnum("SIDEHUNGRIGHTHAND");
        public static readonly IfcWindowPanelOperationEnum SIDEHUNGLEFTHAND = new IfcWindowPanelOperationEnum("SIDEHUNGLEFTHAND");
        public static readonly IfcWindowPanelOperationEnum TILTANDTURNRIGHTHAND = new IfcWindowPanelOperationEnum("TILTANDTURNRIGHTHAND");
        public static readonly IfcWindowPanelOperationEnum TILTANDTURNLEFTHAND = new IfcWindowPanelOperationEnum("TILTANDTURNLEFTHAND");
        public static readonly IfcWindowPanelOperationEnum TOPHUNG = new IfcWindowPanelOperationEnum("TOPHUNG");
        public static readonly IfcWindowPanelOperationEnum BOTTOMHUNG = new IfcWindowPanelOperationEnum("BOTTOMHUNG");
        public static readonly IfcWindowPanelOperationEnum PIVOTHORIZONTAL = new IfcWindowPanelOperationEnum("PIVOTHORIZONTAL");
        public static readonly IfcWindowPanelOperationEnum PIVOTVERTICAL = new IfcWindowPanelOperationEnum("PIVOTVERTICAL");
        public static readonly IfcWindowPanelOperationEnum SLIDINGHORIZONTAL = new IfcWindowPanelOperationEnum("SLIDINGHORIZONTAL");
        public static readonly IfcWindowPanelOperationEnum SLIDINGVERTICAL = new IfcWindowPanelOperationEnum("SLIDINGVERTICAL");
        public static readonly IfcWindowPanelOperationEnum REMOVABLECASEMENT = new IfcWindowPanelOperationEnum("REMOVABLECASEMENT");
        public static readonly IfcWindowPanelOperationEnum FIXEDCASEMENT = new IfcWindowPanelOperationEnum("FIXEDCASEMENT");
        public static readonly IfcWindowPanelOperationEnum OTHEROPERATION = new IfcWindowPanelOperationEnum("OTHEROPERATION");
        public static readonly IfcWindowPanelOperationEnum NOTDEFINED = new IfcWindowPanelOperationEnum("NOTDEFINED");

        private IfcWindowPanelOperationEnum(string value) : base(value) { }
    }
}
