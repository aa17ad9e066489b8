/*
 * Declares the action-source values as static readonly instances of one sealed class. The private
 * constructor stops other code from creating more, so these fields are the whole set. Code can
 * therefore compare values by reference. The fields are created in declaration order when the
 * class is first used.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcActionSourceTypeEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcActionSourceTypeEnum : ENUMERATION
    {
        /// <summary>
        /// Each string is the field's own name, so the text written to a file matches the
        /// identifier used in code.
        /// </summary>
        public static readonly IfcActionSourceTypeEnum DEAD_LOAD_G = new("DEAD_LOAD_G");
        public static readonly IfcActionSourceTypeEnum COMPLETION_G1 = new("COMPLETION_G1");
        public static readonly IfcActionSourceTypeEnum LIVE_LOAD_Q = new("LIVE_LOAD_Q");
        public static readonly IfcActionSourceTypeEnum SNOW_S = new("SNOW_S");
        public static readonly IfcActionSourceTypeEnum WIND_W = new("WIND_W");
        public static readonly IfcActionSourceTypeEnum PRESTRESSING_P = new("PRESTRESSING_P");
        public static readonly IfcActionSourceTypeEnum SETTLEMENT_U = new("SETTLEMENT_U");
        public static readonly IfcActionSourceTypeEnum TEMPERATURE_T = new("TEMPERATURE_T");
        public static readonly IfcActionSourceTypeEnum EARTHQUAKE_E = new("EARTHQUAKE_E");
        public static readonly IfcActionSourceTypeEnum FIRE = new("FIRE");
        public static readonly IfcActionSourceTypeEnum IMPULSE = new("IMPULSE");
        public static readonly IfcActionSourceTypeEnum IMPACT = new("IMPACT");
        public static readonly IfcActionSourceTypeEnum TRANSPORT = new("TRANSPORT");
        public static readonly IfcActionSourceTypeEnum ERECTION = new("ERECTION");
        public static readonly IfcActionSourceTypeEnum PROPPING = new("PROPPING");
        public static readonly IfcActionSourceTypeEnum SYSTEM_IMPERFECTION = new("SYSTEM_IMPERFECTION");
        public static readonly IfcActionSourceTypeEnum SHRINKAGE = new("SHRINKAGE");
        public static readonly IfcActionSourceTypeEnum CREEP = new("CREEP");
        public static readonly IfcActionSourceTypeEnum LACK_OF_FIT = new("LACK_OF_FIT");
        public static readonly IfcActionSourceTypeEnum BUOYANCY = new("BUOYANCY");
        public static readonly IfcActionSourceTypeEnum ICE = new("ICE");
        public static readonly IfcActionSourceTypeEnum CURRENT = new("CURRENT");
        public static readonly IfcActionSourceTypeEnum WAVE = new("WAVE");
        public static readonly IfcActionSourceTypeEnum RAIN = new("RAIN");
        public static readonly IfcActionSourceTypeEnum BRAKES = new("BRAKES");
        public static readonly IfcActionSourceTypeEnum USERDEFINED = new("USERDEFINED");
        /// <summary>
        /// NOTDEFINED is listed last, yet it is an ordinary value like the others; nothing here
        /// gives it special handling.
        /// </summary>
        public static readonly IfcActionSourceTypeEnum NOTDEFINED = new("NOTDEFINED");

        /// <summary>
        /// Private, so a new value can only be added as another field here; the name goes to the
        /// ENUMERATION base unchanged.
        /// </summary>
        private IfcActionSourceTypeEnum(string value) : base(value) { }
    }
}
