using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcMemberTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcMemberTypeEnum : ENUMERATION
    {
        public static readonly IfcMemberTypeEnum BRACE = new IfcMemberTypeEnum("BRACE");
        public static readonly IfcMemberTypeEnum CHORD = new IfcMemberTypeEnum("CHORD");
        public static readonly IfcMemberTypeEnum COLLAR = new IfcMemberTypeEnum("COLLAR");
        public static readonly IfcMemberTypeEnum MEMBER = new IfcMemberTypeEnum("MEMBER");
        public static readonly IfcMemberTypeEnum MULLION = new IfcMemberTypeEnum("MULLION");
        public static readonly IfcMemberTypeEnum PLATE = new IfcMemberTypeEnum("PLATE");
        public static readonly IfcMemberTypeEnum POST = new IfcMemberTypeEnum("POST");
        public static readonly IfcMemberTypeEnum PURLIN = new IfcMemberTypeEnum("PURLIN");
        public static readonly IfcMemberTypeEnum RAFTER = new IfcMemberTypeEnum("RAFTER");
        public static readonly IfcMemberTypeEnum STRINGER = new IfcMemberTypeEnum("STRINGER");
        public static readonly IfcMemberTypeEnum STRUT = new IfcMemberTypeEnum("STRUT");
        public static readonly IfcMemberTypeEnum STUD = new IfcMemberTypeEnum("STUD");
        public static readonly IfcMemberTypeEnum USERDEFINED = new IfcMemberTypeEnum("USERDEFINED");
        public static readonly IfcMemberTypeEnum NOTDEFINED = new IfcMemberTypeEnum("NOTDEFINED");

        private IfcMemberTypeEnum(string value) : base(value) { }
    }
}
