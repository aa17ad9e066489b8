/*
 * Closed set of eight named values, each a readonly static field built once by the private
 * constructor with its own name as the string passed to the base.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcCondenserTypeEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcCondenserTypeEnum : ENUMERATION
    {
        public static readonly IfcCondenserTypeEnum WATERCOOLEDSHELLTUBE = new("WATERCOOLEDSHELLTUBE");
        public static readonly IfcCondenserTypeEnum WATERCOOLEDSHELLCOIL = new("WATERCOOLEDSHELLCOIL");
        public static readonly IfcCondenserTypeEnum WATERCOOLEDTUBEINTUBE = new("WATERCOOLEDTUBEINTUBE");
        public static readonly IfcCondenserTypeEnum WATERCOOLEDBRAZEDPLATE = new("WATERCOOLEDBRAZEDPLATE");
        public static readonly IfcCondenserTypeEnum AIRCOOLED = new("AIRCOOLED");
        public static readonly IfcCondenserTypeEnum EVAPORATIVECOOLED = new("EVAPORATIVECOOLED");
        public static readonly IfcCondenserTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcCondenserTypeEnum NOTDEFINED = new("NOTDEFINED");

        /// <summary>
        /// Private, so the eight fields above stay the only instances; a new value needs its own
        /// field here, with its name repeated exactly as the string.
        /// </summary>
        private IfcCondenserTypeEnum(string value) : base(value) { }
    }
}
