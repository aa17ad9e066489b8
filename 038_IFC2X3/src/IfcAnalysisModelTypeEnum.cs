using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcAnalysisModelTypeEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcAnalysisModelTypeEnum : ENUMERATION
    {
        public static readonly IfcAnalysisModelTypeEnum IN_PLANE_LOADING_2D = new("IN_PLANE_LOADING_2D");
        public static readonly IfcAnalysisModelTypeEnum OUT_PLANE_LOADING_2D = new("OUT_PLANE_LOADING_2D");
        public static readonly IfcAnalysisModelTypeEnum LOADING_3D = new("LOADING_3D");
        public static readonly IfcAnalysisModelTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcAnalysisModelTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcAnalysisModelTypeEnum(string value) : base(value) { }
    }
}
