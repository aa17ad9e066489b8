using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcStructuralCurveTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcStructuralCurveTypeEnum : ENUMERATION
    {
        public static readonly IfcStructuralCurveTypeEnum RIGID_JOINED_MEMBER = new IfcStructuralCurveTypeEnum("RIGID_JOINED_MEMBER");
        public static readonly IfcStructuralCurveTypeEnum PIN_JOINED_MEMBER = new IfcStructuralCurveTypeEnum("PIN_JOINED_MEMBER");
        public static readonly IfcStructuralCurveTypeEnum CABLE = new IfcStructuralCurveTypeEnum("CABLE");
        public static readonly IfcStructuralCurveTypeEnum TENSION_MEMBER = new IfcStructuralCurveTypeEnum("TENSION_MEMBER");
        public static readonly IfcStructuralCurveTypeEnum COMPRESSION_MEMBER = new IfcStructuralCurveTypeEnum("COMPRESSION_MEMBER");
        public static readonly IfcStructuralCurveTypeEnum USERDEFINED = new IfcStructuralCurveTypeEnum("USERDEFINED");
        public static readonly IfcStructuralCurveTypeEnum NOTDEFINED = new IfcStructuralCurveTypeEnum("NOTDEFINED");

        private IfcStructuralCurveTypeEnum(string value) : base(value) { }
    }
}
