/*
 * Holds the nine space-heater kinds as single shared instances; the private constructor and sealed
 * class keep the set fixed, so a caller can only use the fields listed here.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcSpaceHeaterTypeEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcSpaceHeaterTypeEnum : ENUMERATION
    {
        public static readonly IfcSpaceHeaterTypeEnum SECTIONALRADIATOR = new("SECTIONALRADIATOR");
        public static readonly IfcSpaceHeaterTypeEnum PANELRADIATOR = new("PANELRADIATOR");
        public static readonly IfcSpaceHeaterTypeEnum TUBULARRADIATOR = new("TUBULARRADIATOR");
        public static readonly IfcSpaceHeaterTypeEnum CONVECTOR = new("CONVECTOR");
        public static readonly IfcSpaceHeaterTypeEnum BASEBOARDHEATER = new("BASEBOARDHEATER");
        public static readonly IfcSpaceHeaterTypeEnum FINNEDTUBEUNIT = new("FINNEDTUBEUNIT");
        public static readonly IfcSpaceHeaterTypeEnum UNITHEATER = new("UNITHEATER");
        public static readonly IfcSpaceHeaterTypeEnum USERDEFINED = new("USERDEFINED");
        /// <summary>
        /// NOTDEFINED is an ordinary instance like the others, so choosing it writes .NOTDEFINED.
        /// instead of leaving the attribute without a value.
        /// </summary>
        public static readonly IfcSpaceHeaterTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcSpaceHeaterTypeEnum(string value) : base(value) { }
    }
}
