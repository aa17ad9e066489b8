using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcAlarmTypeEnum: each value is one shared instance, written as .VALUE. and read
    /// back by that name.
    /// </summary>
    public sealed class IfcAlarmTypeEnum : ENUMERATION
    {
        public static readonly IfcAlarmTypeEnum BELL = new("BELL");
        public static readonly IfcAlarmTypeEnum BREAKGLASSBUTTON = new("BREAKGLASSBUTTON");
        public static readonly IfcAlarmTypeEnum LIGHT = new("LIGHT");
        public static readonly IfcAlarmTypeEnum MANUALPULLBOX = new("MANUALPULLBOX");
        public static readonly IfcAlarmTypeEnum SIREN = new("SIREN");
        public static readonly IfcAlarmTypeEnum WHISTLE = new("WHISTLE");
        public static readonly IfcAlarmTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcAlarmTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcAlarmTypeEnum(string value) : base(value) { }
    }
}
