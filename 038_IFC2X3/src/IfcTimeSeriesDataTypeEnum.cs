using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcTimeSeriesDataTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcTimeSeriesDataTypeEnum : ENUMERATION
    {
        public static readonly IfcTimeSeriesDataTypeEnum CONTINUOUS = new IfcTimeSeriesDataTypeEnum("CONTINUOUS");
        public static readonly IfcTimeSeriesDataTypeEnum DISCRETE = new IfcTimeSeriesDataTypeEnum("DISCRETE");
        public static readonly IfcTimeSeriesDataTypeEnum DISCRETEBINARY = new IfcTimeSeriesDataTypeEnum("DISCRETEBINARY");
        public static readonly IfcTimeSeriesDataTypeEnum PIECEWISEBINARY = new IfcTimeSeriesDataTypeEnum("PIECEWISEBINARY");
        public static readonly IfcTimeSeriesDataTypeEnum PIECEWISECONSTANT = new IfcTimeSeriesDataTypeEnum("PIECEWISECONSTANT");
        public static readonly IfcTimeSeriesDataTypeEnum PIECEWISECONTINUOUS = new IfcTimeSeriesDataTypeEnum("PIECEWISECONTINUOUS");
        public static readonly IfcTimeSeriesDataTypeEnum NOTDEFINED = new IfcTimeSeriesDataTypeEnum("NOTDEFINED");

        private IfcTimeSeriesDataTypeEnum(string value) : base(value) { }
    }
}
