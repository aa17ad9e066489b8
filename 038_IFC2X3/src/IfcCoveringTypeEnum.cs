/*
 * Defines the ten allowed covering kinds as static objects of a sealed class, each built from a
 * string equal to its field name. Code outside the class can only use these fields, never create
 * another value.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcCoveringTypeEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcCoveringTypeEnum : ENUMERATION
    {
        public static readonly IfcCoveringTypeEnum CEILING = new("CEILING");
        public static readonly IfcCoveringTypeEnum FLOORING = new("FLOORING");
        public static readonly IfcCoveringTypeEnum CLADDING = new("CLADDING");
        public static readonly IfcCoveringTypeEnum ROOFING = new("ROOFING");
        public static readonly IfcCoveringTypeEnum INSULATION = new("INSULATION");
        public static readonly IfcCoveringTypeEnum MEMBRANE = new("MEMBRANE");
        public static readonly IfcCoveringTypeEnum SLEEVING = new("SLEEVING");
        public static readonly IfcCoveringTypeEnum WRAPPING = new("WRAPPING");
        public static readonly IfcCoveringTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcCoveringTypeEnum NOTDEFINED = new("NOTDEFINED");

        /// <summary>
        /// Only the ten initializers above call this, and the text passes to ENUMERATION unchanged,
        /// so a value's string is exactly what its initializer supplies.
        /// </summary>
        private IfcCoveringTypeEnum(string value) : base(value) { }
    }
}
