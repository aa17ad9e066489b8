using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcControllerTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcControllerTypeEnum : ENUMERATION
    {
        public static readonly IfcControllerTypeEnum FLOATING = new IfcControllerTypeEnum("FLOATING");
        public static readonly IfcControllerTypeEnum PROPORTIONAL = new IfcControllerTypeEnum("PROPORTIONAL");
        public static readonly IfcControllerTypeEnum PROPORTIONALINTEGRAL = new IfcControllerTypeEnum("PROPORTIONALINTEGRAL");
        public static readonly IfcControllerTypeEnum PROPORTIONALINTEGRALDERIVATIVE = new IfcControllerTypeEnum("PROPORTIONALINTEGRALDERIVATIVE");
        public static readonly IfcControllerTypeEnum TIMEDTWOPOSITION = new IfcControllerTypeEnum("TIMEDTWOPOSITION");
        public static readonly IfcControllerTypeEnum TWOPOSITION = new IfcControllerTypeEnum("TWOPOSITION");
        public static readonly IfcControllerTypeEnum USERDEFINED = new IfcControllerTypeEnum("USERDEFINED");
        public static readonly IfcControllerTypeEnum NOTDEFINED = new IfcControllerTypeEnum("NOTDEFINED");

        private IfcControllerTypeEnum(string value) : base(value) { }
    }
}
