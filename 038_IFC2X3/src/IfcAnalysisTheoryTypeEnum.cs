using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcAnalysisTheoryTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcAnalysisTheoryTypeEnum : ENUMERATION
    {
        public static readonly IfcAnalysisTheoryTypeEnum FIRST_ORDER_THEORY = new IfcAnalysisTheoryTypeEnum("FIRST_ORDER_THEORY");
        public static readonly IfcAnalysisTheoryTypeEnum SECOND_ORDER_THEORY = new IfcAnalysisTheoryTypeEnum("SECOND_ORDER_THEORY");
        public static readonly IfcAnalysisTheoryTypeEnum THIRD_ORDER_THEORY = new IfcAnalysisTheoryTypeEnum("THIRD_ORDER_THEORY");
        public static readonly IfcAnalysisTheoryTypeEnum FULL_NONLINEAR_THEORY = new IfcAnalysisTheoryTypeEnum("FULL_NONLINEAR_THEORY");
        public static readonly IfcAnalysisTheoryTypeEnum USERDEFINED = new IfcAnalysisTheoryTypeEnum("USERDEFINED");
        public static readonly IfcAnalysisTheoryTypeEnum NOTDEFINED = new IfcAnalysisTheoryTypeEnum("NOTDEFINED");

        private IfcAnalysisTheoryTypeEnum(string value) : base(value) { }
    }
}
