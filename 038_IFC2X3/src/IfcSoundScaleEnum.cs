using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcSoundScaleEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcSoundScaleEnum : ENUMERATION
    {
        public static readonly IfcSoundScaleEnum DBA = new("DBA");
        public static readonly IfcSoundScaleEnum DBB = new("DBB");
        public static readonly IfcSoundScaleEnum DBC = new("DBC");
        public static readonly IfcSoundScaleEnum NC = new("NC");
        public static readonly IfcSoundScaleEnum NR = new("NR");
        public static readonly IfcSoundScaleEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcSoundScaleEnum NOTDEFINED = new("NOTDEFINED");

        private IfcSoundScaleEnum(string value) : base(value) { }
    }
}
