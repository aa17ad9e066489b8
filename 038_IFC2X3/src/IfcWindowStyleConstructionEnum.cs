/*
 * Holds the eight window construction materials of IfcWindowStyleConstructionEnum as static
 * fields, ending with OTHER_CONSTRUCTION and NOTDEFINED. No code outside the sealed class can
 * construct further values.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcWindowStyleConstructionEnum: each value is one shared instance, written as
    /// .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcWindowStyleConstructionEnum : ENUMERATION
    {
        public static readonly IfcWindowStyleConstructionEnum ALUMINIUM = new("ALUMINIUM");
        /// <summary>
        /// The underscores belong to the names themselves. HIGH_GRADE_STEEL is passed to the base
        /// unchanged, so the written text keeps them.
        /// </summary>
        public static readonly IfcWindowStyleConstructionEnum HIGH_GRADE_STEEL = new("HIGH_GRADE_STEEL");
        public static readonly IfcWindowStyleConstructionEnum STEEL = new("STEEL");
        public static readonly IfcWindowStyleConstructionEnum WOOD = new("WOOD");
        public static readonly IfcWindowStyleConstructionEnum ALUMINIUM_WOOD = new("ALUMINIUM_WOOD");
        public static readonly IfcWindowStyleConstructionEnum PLASTIC = new("PLASTIC");
        public static readonly IfcWindowStyleConstructionEnum OTHER_CONSTRUCTION = new("OTHER_CONSTRUCTION");
        public static readonly IfcWindowStyleConstructionEnum NOTDEFINED = new("NOTDEFINED");

        /// <summary>
        /// It is called only by the field initializers.
        /// </summary>
        private IfcWindowStyleConstructionEnum(string value) : base(value) { }
    }
}
