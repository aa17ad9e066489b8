/*
 * Lists the fourteen window panel operations of IfcWindowPanelOperationEnum as static fields, and
 * the sealed class with its private constructor makes these the only instances. Unlike several
 * enums here, it has OTHEROPERATION and NOTDEFINED but no USERDEFINED.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcWindowPanelOperationEnum: each value is one shared instance, written as
    /// .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcWindowPanelOperationEnum : ENUMERATION
    {
        /// <summary>
        /// The string handed to the base is the value's exact spelling, for example
        /// SIDEHUNGRIGHTHAND. Right-hand and left-hand variants are separate values, not one value
        /// with a side flag.
        /// </summary>
        public static readonly IfcWindowPanelOperationEnum SIDEHUNGRIGHTHAND = new("SIDEHUNGRIGHTHAND");
        public static readonly IfcWindowPanelOperationEnum SIDEHUNGLEFTHAND = new("SIDEHUNGLEFTHAND");
        public static readonly IfcWindowPanelOperationEnum TILTANDTURNRIGHTHAND = new("TILTANDTURNRIGHTHAND");
        public static readonly IfcWindowPanelOperationEnum TILTANDTURNLEFTHAND = new("TILTANDTURNLEFTHAND");
        public static readonly IfcWindowPanelOperationEnum TOPHUNG = new("TOPHUNG");
        public static readonly IfcWindowPanelOperationEnum BOTTOMHUNG = new("BOTTOMHUNG");
        public static readonly IfcWindowPanelOperationEnum PIVOTHORIZONTAL = new("PIVOTHORIZONTAL");
        public static readonly IfcWindowPanelOperationEnum PIVOTVERTICAL = new("PIVOTVERTICAL");
        public static readonly IfcWindowPanelOperationEnum SLIDINGHORIZONTAL = new("SLIDINGHORIZONTAL");
        public static readonly IfcWindowPanelOperationEnum SLIDINGVERTICAL = new("SLIDINGVERTICAL");
        public static readonly IfcWindowPanelOperationEnum REMOVABLECASEMENT = new("REMOVABLECASEMENT");
        public static readonly IfcWindowPanelOperationEnum FIXEDCASEMENT = new("FIXEDCASEMENT");
        /// <summary>
        /// OTHEROPERATION is built like every other entry, and nothing in this class treats it
        /// specially.
        /// </summary>
        public static readonly IfcWindowPanelOperationEnum OTHEROPERATION = new("OTHEROPERATION");
        public static readonly IfcWindowPanelOperationEnum NOTDEFINED = new("NOTDEFINED");

        /// <summary>
        /// It is used only by the initializers above.
        /// </summary>
        private IfcWindowPanelOperationEnum(string value) : base(value) { }
    }
}
