using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcSoundScaleEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcSoundScaleEnum : ENUMERATION
    {
        public static readonly IfcSoundScaleEnum DBA = new IfcSoundScaleEnum("DBA");
        public static readonly IfcSoundScaleEnum DBB = new IfcSoundScaleEnum("DBB");
        public static readonly IfcSoundScaleEnum DBC = new IfcSoundScaleEnum("DBC");
        public static readonly IfcSoundScaleEnum NC = new IfcSoundScaleEnum("NC");
        public static readonly IfcSoundScaleEnum NR = new IfcSoundScaleEnum("NR");
        public static readonly IfcSoundScaleEnum USERDEFINED = new IfcSoundScaleEnum("USERDEFINED");
        public static readonly IfcSoundScaleEnum NOTDEFINED = new IfcSoundScaleEnum("NOTDEFINED");

        private IfcSoundScaleEnum(string value) : base(value) { }
    }
}
