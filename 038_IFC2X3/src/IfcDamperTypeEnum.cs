/*
 * Defines the thirteen allowed damper kinds as static objects of a sealed class, each built from a
 * string equal to its field name. The private constructor keeps code outside the class from making
 * any other value.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcDamperTypeEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcDamperTypeEnum : ENUMERATION
    {
        public static readonly IfcDamperTypeEnum CONTROLDAMPER = new("CONTROLDAMPER");
        public static readonly IfcDamperTypeEnum FIREDAMPER = new("FIREDAMPER");
        public static readonly IfcDamperTypeEnum SMOKEDAMPER = new("SMOKEDAMPER");
        public static readonly IfcDamperTypeEnum FIRESMOKEDAMPER = new("FIRESMOKEDAMPER");
        public static readonly IfcDamperTypeEnum BACKDRAFTDAMPER = new("BACKDRAFTDAMPER");
        public static readonly IfcDamperTypeEnum RELIEFDAMPER = new("RELIEFDAMPER");
        public static readonly IfcDamperTypeEnum BLASTDAMPER = new("BLASTDAMPER");
        public static readonly IfcDamperTypeEnum GRAVITYDAMPER = new("GRAVITYDAMPER");
        public static readonly IfcDamperTypeEnum GRAVITYRELIEFDAMPER = new("GRAVITYRELIEFDAMPER");
        public static readonly IfcDamperTypeEnum BALANCINGDAMPER = new("BALANCINGDAMPER");
        /// <summary>
        /// Unlike the entries around it, this name has no DAMPER suffix, and its string follows the
        /// field name exactly.
        /// </summary>
        public static readonly IfcDamperTypeEnum FUMEHOODEXHAUST = new("FUMEHOODEXHAUST");
        public static readonly IfcDamperTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcDamperTypeEnum NOTDEFINED = new("NOTDEFINED");

        /// <summary>
        /// Called only by the initializers above; a new damper kind needs one more static field
        /// here, with its string spelled the same as its name.
        /// </summary>
        private IfcDamperTypeEnum(string value) : base(value) { }
    }
}
