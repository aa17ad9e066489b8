using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcLightDistributionCurveEnum: each value is one shared instance, written as
    /// .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcLightDistributionCurveEnum : ENUMERATION
    {
        public static readonly IfcLightDistributionCurveEnum TYPE_A = new("TYPE_A");
        public static readonly IfcLightDistributionCurveEnum TYPE_B = new("TYPE_B");
        public static readonly IfcLightDistributionCurveEnum TYPE_C = new("TYPE_C");
        public static readonly IfcLightDistributionCurveEnum NOTDEFINED = new("NOTDEFINED");

        private IfcLightDistributionCurveEnum(string value) : base(value) { }
    }
}
