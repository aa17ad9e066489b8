using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcAlarmTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcAlarmTypeEnum : ENUMERATION
    {
        public static readonly IfcAlarmTypeEnum BELL = new IfcAlarmTypeEnum("BELL");
        public static readonly IfcAlarmTypeEnum BREAKGLASSBUTTON = new IfcAlarmTypeEnum("BREAKGLASSBUTTON");
        public static readonly IfcAlarmTypeEnum LIGHT = new IfcAlarmTypeEnum("LIGHT");
        public static readonly IfcAlarmTypeEnum MANUALPULLBOX = new IfcAlarmTypeEnum("MANUALPULLBOX");
        public static readonly IfcAlarmTypeEnum SIREN = new IfcAlarmTypeEnum("SIREN");
        public static readonly IfcAlarmTypeEnum WHISTLE = new IfcAlarmTypeEnum("WHISTLE");
        public static readonly IfcAlarmTypeEnum USERDEFINED = new IfcAlarmTypeEnum("USERDEFINED");
        public static readonly IfcAlarmTypeEnum NOTDEFINED = new IfcAlarmTypeEnum("NOTDEFINED");

        private IfcAlarmTypeEnum(string value) : base(value) { }
    }
}
