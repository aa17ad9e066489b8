using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcAnalysisTheoryTypeEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcAnalysisTheoryTypeEnum : ENUMERATION
    {
        public static readonly IfcAnalysisTheoryTypeEnum FIRST_ORDER_THEORY = new("FIRST_ORDER_THEORY");
        public static readonly IfcAnalysisTheoryTypeEnum SECOND_ORDER_THEORY = new("SECOND_ORDER_THEORY");
        public static readonly IfcAnalysisTheoryTypeEnum THIRD_ORDER_THEORY = new("THIRD_ORDER_THEORY");
        public static readonly IfcAnalysisTheoryTypeEnum FULL_NONLINEAR_THEORY = new("FULL_NONLINEAR_THEORY");
        public static readonly IfcAnalysisTheoryTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcAnalysisTheoryTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcAnalysisTheoryTypeEnum(string value) : base(value) { }
    }
}
