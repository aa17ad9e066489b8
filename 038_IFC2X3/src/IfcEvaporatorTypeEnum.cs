/*
 * Holds seven evaporator kinds, direct-expansion and flooded designs among them, each one shared
 * instance created with its name for the ENUMERATION base; other code cannot create further
 * instances.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcEvaporatorTypeEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcEvaporatorTypeEnum : ENUMERATION
    {
        /// <summary>
        /// Each string equals its field name, so this value is written as
        /// .DIRECTEXPANSIONSHELLANDTUBE. and is read back by that same text.
        /// </summary>
        public static readonly IfcEvaporatorTypeEnum DIRECTEXPANSIONSHELLANDTUBE = new("DIRECTEXPANSIONSHELLANDTUBE");
        public static readonly IfcEvaporatorTypeEnum DIRECTEXPANSIONTUBEINTUBE = new("DIRECTEXPANSIONTUBEINTUBE");
        public static readonly IfcEvaporatorTypeEnum DIRECTEXPANSIONBRAZEDPLATE = new("DIRECTEXPANSIONBRAZEDPLATE");
        public static readonly IfcEvaporatorTypeEnum FLOODEDSHELLANDTUBE = new("FLOODEDSHELLANDTUBE");
        public static readonly IfcEvaporatorTypeEnum SHELLANDCOIL = new("SHELLANDCOIL");
        public static readonly IfcEvaporatorTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcEvaporatorTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcEvaporatorTypeEnum(string value) : base(value) { }
    }
}
