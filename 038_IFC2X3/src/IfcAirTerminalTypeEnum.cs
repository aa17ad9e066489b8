using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcAirTerminalTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcAirTerminalTypeEnum : ENUMERATION
    {
        public static readonly IfcAirTerminalTypeEnum GRILLE = new IfcAirTerminalTypeEnum("GRILLE");
        public static readonly IfcAirTerminalTypeEnum REGISTER = new IfcAirTerminalTypeEnum("REGISTER");
        public static readonly IfcAirTerminalTypeEnum DIFFUSER = new IfcAirTerminalTypeEnum("DIFFUSER");
        public static readonly IfcAirTerminalTypeEnum EYEBALL = new IfcAirTerminalTypeEnum("EYEBALL");
        public static readonly IfcAirTerminalTypeEnum IRIS = new IfcAirTerminalTypeEnum("IRIS");
        public static readonly IfcAirTerminalTypeEnum LINEARGRILLE = new IfcAirTerminalTypeEnum("LINEARGRILLE");
        public static readonly IfcAirTerminalTypeEnum LINEARDIFFUSER = new IfcAirTerminalTypeEnum("LINEARDIFFUSER");
        public static readonly IfcAirTerminalTypeEnum USERDEFINED = new IfcAirTerminalTypeEnum("USERDEFINED");
        public static readonly IfcAirTerminalTypeEnum NOTDEFINED = new IfcAirTerminalTypeEnum("NOTDEFINED");

        private IfcAirTerminalTypeEnum(string value) : base(value) { }
    }
}
