using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcActionSourceTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcActionSourceTypeEnum : ENUMERATION
    {
        public static readonly IfcActionSourceTypeEnum DEAD_LOAD_G = new IfcActionSourceTypeEnum("DEAD_LOAD_G");
        public static readonly IfcActionSourceTypeEnum COMPLETION_G1 = new IfcActionSourceTypeEnum("COMPLETION_G1");
        public static readonly IfcActionSourceTypeEnum LIVE_LOAD_Q = new IfcActionSourceTypeEnum("LIVE_LOAD_Q");
        public static readonly IfcActionSourceTypeEnum SNOW_S = new IfcActionSourceTypeEnum("SNOW_S");
        public static readonly IfcActionSourceTypeEnum WIND_W = new IfcActionSourceTypeEnum("WIND_W");
        public static readonly IfcActionSourceTypeEnum PRESTRESSING_P = new IfcActionSourceTypeEnum("PRESTRESSING_P");
        public static readonly IfcActionSourceTypeEnum SETTLEMENT_U = new IfcActionSourceTypeEnum("SETTLEMENT_U");
        public static readonly IfcActionSourceTypeEnum TEMPERATURE_T = new IfcActionSourceTypeEnum("TEMPERATURE_T");
        public static readonly IfcActionSourceTypeEnum EARTHQUAKE_E = new IfcActionSourceTypeEnum("EARTHQUAKE_E");
        public static readonly IfcActionSourceTypeEnum FIRE = new IfcActionSourceTypeEnum("FIRE");
        public static readonly IfcActionSourceTypeEnum IMPULSE = new IfcActionSourceTypeEnum("IMPULSE");
        public static readonly IfcActionSourceTypeEnum IMPACT = new IfcActionSourceTypeEnum("IMPACT");
        public static readonly IfcActionSourceTypeEnum TRANSPORT = new IfcActionSourceTypeEnum("TRANSPORT");
        public static readonly IfcActionSourceTypeEnum ERECTION = new IfcActionSourceTypeEnum("ERECTION");
        public static readonly IfcActionSourceTypeEnum PROPPING = new IfcActionSourceTypeEnum("PROPPING");
        public static readonly IfcActionSourceTypeEnum SYSTEM_IMPERFECTION = new IfcActionSourceTypeEnum("SYSTEM_IMPERFECTION");
        public static readonly IfcActionSourceTypeEnum SHRINKAGE = new IfcActionSourceTypeEnum("SHRINKAGE");
        public static readonly IfcActionSourceTypeEnum CREEP = new IfcActionSourceTypeEnum("CREEP");
        public static readonly IfcActionSourceTypeEnum LACK_OF_FIT = new IfcActionSourceTypeEnum("LACK_OF_FIT");
        public static readonly IfcActionSourceTypeEnum BUOYANCY = new IfcActionSourceTypeEnum("BUOYANCY");
        public static readonly IfcActionSourceTypeEnum ICE = new IfcActionSourceTypeEnum("ICE");
        public static readonly IfcActionSourceTypeEnum CURRENT = new IfcActionSourceTypeEnum("CURRENT");
        public static readonly IfcActionSourceTypeEnum WAVE = new IfcActionSourceTypeEnum("WAVE");
        public static readonly IfcActionSourceTypeEnum RAIN = new IfcActionSourceTypeEnum("RAIN");
        public static readonly IfcActionSourceTypeEnum BRAKES = new IfcActionSourceTypeEnum("BRAKES");
        public static readonly IfcActionSourceTypeEnum USERDEFINED = new IfcActionSourceTypeEnum("USERDEFINED");
        public static readonly IfcActionSourceTypeEnum NOTDEFINED = new IfcActionSourceTypeEnum("NOTDEFINED");

        private IfcActionSourceTypeEnum(string value) : base(value) { }
    }
}
