using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcReinforcingBarRoleEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcReinforcingBarRoleEnum : ENUMERATION
    {
        public static readonly IfcReinforcingBarRoleEnum MAIN = new IfcReinforcingBarRoleEnum("MAIN");
        public static readonly IfcReinforcingBarRoleEnum SHEAR = new IfcReinforcingBarRoleEnum("SHEAR");
        public static readonly IfcReinforcingBarRoleEnum LIGATURE = new IfcReinforcingBarRoleEnum("LIGATURE");
        public static readonly IfcReinforcingBarRoleEnum STUD = new IfcReinforcingBarRoleEnum("STUD");
        public static readonly IfcReinforcingBarRoleEnum PUNCHING = new IfcReinforcingBarRoleEnum("PUNCHING");
        public static readonly IfcReinforcingBarRoleEnum EDGE = new IfcReinforcingBarRoleEnum("EDGE");
        public static readonly IfcReinforcingBarRoleEnum RING = new IfcReinforcingBarRoleEnum("RING");
        public static readonly IfcReinforcingBarRoleEnum USERDEFINED = new IfcReinforcingBarRoleEnum("USERDEFINED");
        public static readonly IfcReinforcingBarRoleEnum NOTDEFINED = new IfcReinforcingBarRoleEnum("NOTDEFINED");

        private IfcReinforcingBarRoleEnum(string value) : base(value) { }
    }
}
