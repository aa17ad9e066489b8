/*
 * Declares the air-terminal values as fixed shared instances. Its constructor is private, so the
 * fields below are the complete set of values.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcAirTerminalTypeEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcAirTerminalTypeEnum : ENUMERATION
    {
        /// <summary>
        /// Every string repeats its field's name exactly.
        /// </summary>
        public static readonly IfcAirTerminalTypeEnum GRILLE = new("GRILLE");
        public static readonly IfcAirTerminalTypeEnum REGISTER = new("REGISTER");
        public static readonly IfcAirTerminalTypeEnum DIFFUSER = new("DIFFUSER");
        public static readonly IfcAirTerminalTypeEnum EYEBALL = new("EYEBALL");
        public static readonly IfcAirTerminalTypeEnum IRIS = new("IRIS");
        public static readonly IfcAirTerminalTypeEnum LINEARGRILLE = new("LINEARGRILLE");
        public static readonly IfcAirTerminalTypeEnum LINEARDIFFUSER = new("LINEARDIFFUSER");
        public static readonly IfcAirTerminalTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcAirTerminalTypeEnum NOTDEFINED = new("NOTDEFINED");

        /// <summary>
        /// Passes the name to the ENUMERATION base unchanged.
        /// </summary>
        private IfcAirTerminalTypeEnum(string value) : base(value) { }
    }
}
