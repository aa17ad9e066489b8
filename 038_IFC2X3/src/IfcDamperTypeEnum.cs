using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcDamperTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcDamperTypeEnum : ENUMERATION
    {
        public static readonly IfcDamperTypeEnum CONTROLDAMPER = new IfcDamperTypeEnum("CONTROLDAMPER");
        public static readonly IfcDamperTypeEnum FIREDAMPER = new IfcDamperTypeEnum("FIREDAMPER");
        public static readonly IfcDamperTypeEnum SMOKEDAMPER = new IfcDamperTypeEnum("SMOKEDAMPER");
        public static readonly IfcDamperTypeEnum FIRESMOKEDAMPER = new IfcDamperTypeEnum("FIRESMOKEDAMPER");
        public static readonly IfcDamperTypeEnum BACKDRAFTDAMPER = new IfcDamperTypeEnum("BACKDRAFTDAMPER");
        public static readonly IfcDamperTypeEnum RELIEFDAMPER = new IfcDamperTypeEnum("RELIEFDAMPER");
        public static readonly IfcDamperTypeEnum BLASTDAMPER = new IfcDamperTypeEnum("BLASTDAMPER");
        public static readonly IfcDamperTypeEnum GRAVITYDAMPER = new IfcDamperTypeEnum("GRAVITYDAMPER");
        public static readonly IfcDamperTypeEnum GRAVITYRELIEFDAMPER = new IfcDamperTypeEnum("GRAVITYRELIEFDAMPER");
        public static readonly IfcDamperTypeEnum BALANCINGDAMPER = new IfcDamperTypeEnum("BALANCINGDAMPER");
        public static readonly IfcDamperTypeEnum FUMEHOODEXHAUST = new IfcDamperTypeEnum("FUMEHOODEXHAUST");
        public static readonly IfcDamperTypeEnum USERDEFINED = new IfcDamperTypeEnum("USERDEFINED");
        public static readonly IfcDamperTypeEnum NOTDEFINED = new IfcDamperTypeEnum("NOTDEFINED");

        private IfcDamperTypeEnum(string value) : base(value) { }
    }
}
