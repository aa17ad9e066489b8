/*
 * Provides the fixed set of member kinds as fourteen shared instances of a sealed ENUMERATION
 * subclass, so values are compared by reference and no new value can be created at run time.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcMemberTypeEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcMemberTypeEnum : ENUMERATION
    {
        /// <summary>
        /// The string passed to the base is the text written between the dots, so it must stay
        /// identical to the field name when values are added or renamed.
        /// </summary>
        public static readonly IfcMemberTypeEnum BRACE = new("BRACE");
        public static readonly IfcMemberTypeEnum CHORD = new("CHORD");
        public static readonly IfcMemberTypeEnum COLLAR = new("COLLAR");
        public static readonly IfcMemberTypeEnum MEMBER = new("MEMBER");
        public static readonly IfcMemberTypeEnum MULLION = new("MULLION");
        public static readonly IfcMemberTypeEnum PLATE = new("PLATE");
        public static readonly IfcMemberTypeEnum POST = new("POST");
        public static readonly IfcMemberTypeEnum PURLIN = new("PURLIN");
        public static readonly IfcMemberTypeEnum RAFTER = new("RAFTER");
        public static readonly IfcMemberTypeEnum STRINGER = new("STRINGER");
        public static readonly IfcMemberTypeEnum STRUT = new("STRUT");
        public static readonly IfcMemberTypeEnum STUD = new("STUD");
        public static readonly IfcMemberTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcMemberTypeEnum NOTDEFINED = new("NOTDEFINED");

        /// <summary>
        /// Private, so the static fields above are the only instances that can exist.
        /// </summary>
        private IfcMemberTypeEnum(string value) : base(value) { }
    }
}
