/*
 * Closed set of eight named values, each created once as a readonly static field with its name as
 * the string given to the base.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcControllerTypeEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcControllerTypeEnum : ENUMERATION
    {
        public static readonly IfcControllerTypeEnum FLOATING = new("FLOATING");
        public static readonly IfcControllerTypeEnum PROPORTIONAL = new("PROPORTIONAL");
        public static readonly IfcControllerTypeEnum PROPORTIONALINTEGRAL = new("PROPORTIONALINTEGRAL");
        public static readonly IfcControllerTypeEnum PROPORTIONALINTEGRALDERIVATIVE = new("PROPORTIONALINTEGRALDERIVATIVE");
        public static readonly IfcControllerTypeEnum TIMEDTWOPOSITION = new("TIMEDTWOPOSITION");
        public static readonly IfcControllerTypeEnum TWOPOSITION = new("TWOPOSITION");
        public static readonly IfcControllerTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcControllerTypeEnum NOTDEFINED = new("NOTDEFINED");

        /// <summary>
        /// Private, so no other instances can exist; adding a value means adding a field above,
        /// with the string spelled exactly as the field name.
        /// </summary>
        private IfcControllerTypeEnum(string value) : base(value) { }
    }
}
