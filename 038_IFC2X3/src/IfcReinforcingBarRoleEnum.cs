/*
 * Nine bar roles form a fixed set of singletons, and each field's string equals its identifier.
 * Because the class is sealed and the constructor private, reference equality is enough to tell
 * two roles apart.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcReinforcingBarRoleEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcReinforcingBarRoleEnum : ENUMERATION
    {
        public static readonly IfcReinforcingBarRoleEnum MAIN = new("MAIN");
        public static readonly IfcReinforcingBarRoleEnum SHEAR = new("SHEAR");
        public static readonly IfcReinforcingBarRoleEnum LIGATURE = new("LIGATURE");
        public static readonly IfcReinforcingBarRoleEnum STUD = new("STUD");
        public static readonly IfcReinforcingBarRoleEnum PUNCHING = new("PUNCHING");
        public static readonly IfcReinforcingBarRoleEnum EDGE = new("EDGE");
        public static readonly IfcReinforcingBarRoleEnum RING = new("RING");
        /// <summary>
        /// USERDEFINED and NOTDEFINED follow the seven named roles: one for a role outside them,
        /// the other for a role not given.
        /// </summary>
        public static readonly IfcReinforcingBarRoleEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcReinforcingBarRoleEnum NOTDEFINED = new("NOTDEFINED");

        private IfcReinforcingBarRoleEnum(string value) : base(value) { }
    }
}
