/*
 * Declares the flow meter kinds as fixed instances of the ENUMERATION base, each holding its own
 * name as text, and keeps the constructor private so no further values can be made.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcFlowMeterTypeEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcFlowMeterTypeEnum : ENUMERATION
    {
        /// <summary>
        /// Each string must match its field name exactly, since that text is what gets written and
        /// matched when read back.
        /// </summary>
        public static readonly IfcFlowMeterTypeEnum ELECTRICMETER = new("ELECTRICMETER");
        public static readonly IfcFlowMeterTypeEnum ENERGYMETER = new("ENERGYMETER");
        public static readonly IfcFlowMeterTypeEnum FLOWMETER = new("FLOWMETER");
        public static readonly IfcFlowMeterTypeEnum GASMETER = new("GASMETER");
        public static readonly IfcFlowMeterTypeEnum OILMETER = new("OILMETER");
        public static readonly IfcFlowMeterTypeEnum WATERMETER = new("WATERMETER");
        public static readonly IfcFlowMeterTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcFlowMeterTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcFlowMeterTypeEnum(string value) : base(value) { }
    }
}
