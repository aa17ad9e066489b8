/*
 * Defines the fixed set of structural curve kinds as seven static instances of a sealed class.
 * Because the constructor is private, no other instances can be made, so a value can be compared
 * by reference.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcStructuralCurveTypeEnum: each value is one shared instance, written as
    /// .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcStructuralCurveTypeEnum : ENUMERATION
    {
        public static readonly IfcStructuralCurveTypeEnum RIGID_JOINED_MEMBER = new("RIGID_JOINED_MEMBER");
        public static readonly IfcStructuralCurveTypeEnum PIN_JOINED_MEMBER = new("PIN_JOINED_MEMBER");
        public static readonly IfcStructuralCurveTypeEnum CABLE = new("CABLE");
        public static readonly IfcStructuralCurveTypeEnum TENSION_MEMBER = new("TENSION_MEMBER");
        public static readonly IfcStructuralCurveTypeEnum COMPRESSION_MEMBER = new("COMPRESSION_MEMBER");
        public static readonly IfcStructuralCurveTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcStructuralCurveTypeEnum NOTDEFINED = new("NOTDEFINED");

        /// <summary>
        /// Private so that only the seven fields above exist; each passes its own name, which is
        /// handed to the ENUMERATION base unchanged.
        /// </summary>
        private IfcStructuralCurveTypeEnum(string value) : base(value) { }
    }
}
