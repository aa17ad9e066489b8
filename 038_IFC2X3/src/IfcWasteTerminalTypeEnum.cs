/*
 * Provides the twelve waste terminal kinds of IfcWasteTerminalTypeEnum as static fields. Because
 * the class is sealed and its constructor private, no code outside it can build further values.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcWasteTerminalTypeEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcWasteTerminalTypeEnum : ENUMERATION
    {
        /// <summary>
        /// Each initializer gives the base constructor the value's spelling, so FLOORTRAP is kept
        /// as the text FLOORTRAP. The string and the field name must be changed together.
        /// </summary>
        public static readonly IfcWasteTerminalTypeEnum FLOORTRAP = new("FLOORTRAP");
        public static readonly IfcWasteTerminalTypeEnum FLOORWASTE = new("FLOORWASTE");
        public static readonly IfcWasteTerminalTypeEnum GULLYSUMP = new("GULLYSUMP");
        public static readonly IfcWasteTerminalTypeEnum GULLYTRAP = new("GULLYTRAP");
        public static readonly IfcWasteTerminalTypeEnum GREASEINTERCEPTOR = new("GREASEINTERCEPTOR");
        public static readonly IfcWasteTerminalTypeEnum OILINTERCEPTOR = new("OILINTERCEPTOR");
        public static readonly IfcWasteTerminalTypeEnum PETROLINTERCEPTOR = new("PETROLINTERCEPTOR");
        public static readonly IfcWasteTerminalTypeEnum ROOFDRAIN = new("ROOFDRAIN");
        public static readonly IfcWasteTerminalTypeEnum WASTEDISPOSALUNIT = new("WASTEDISPOSALUNIT");
        public static readonly IfcWasteTerminalTypeEnum WASTETRAP = new("WASTETRAP");
        public static readonly IfcWasteTerminalTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcWasteTerminalTypeEnum NOTDEFINED = new("NOTDEFINED");

        /// <summary>
        /// It is called only by the field initializers, which run once before any field is first
        /// read.
        /// </summary>
        private IfcWasteTerminalTypeEnum(string value) : base(value) { }
    }
}
