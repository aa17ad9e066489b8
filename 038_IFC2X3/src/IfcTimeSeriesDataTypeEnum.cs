/*
 * Defines the fixed set of time series data kinds as seven static instances of a sealed class,
 * built through a private constructor so that these fields are the only values.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcTimeSeriesDataTypeEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcTimeSeriesDataTypeEnum : ENUMERATION
    {
        public static readonly IfcTimeSeriesDataTypeEnum CONTINUOUS = new("CONTINUOUS");
        public static readonly IfcTimeSeriesDataTypeEnum DISCRETE = new("DISCRETE");
        public static readonly IfcTimeSeriesDataTypeEnum DISCRETEBINARY = new("DISCRETEBINARY");
        public static readonly IfcTimeSeriesDataTypeEnum PIECEWISEBINARY = new("PIECEWISEBINARY");
        public static readonly IfcTimeSeriesDataTypeEnum PIECEWISECONSTANT = new("PIECEWISECONSTANT");
        public static readonly IfcTimeSeriesDataTypeEnum PIECEWISECONTINUOUS = new("PIECEWISECONTINUOUS");
        /// <summary>
        /// Unlike several of the other enumerations here, this set has NOTDEFINED but no
        /// USERDEFINED member.
        /// </summary>
        public static readonly IfcTimeSeriesDataTypeEnum NOTDEFINED = new("NOTDEFINED");

        /// <summary>
        /// Each field passes its own name as the string given to the base.
        /// </summary>
        private IfcTimeSeriesDataTypeEnum(string value) : base(value) { }
    }
}
