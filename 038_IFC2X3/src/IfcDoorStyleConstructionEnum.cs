/*
 * Provides nine door construction material values, each a single static readonly instance built
 * once at type initialization and named by the string handed to ENUMERATION.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcDoorStyleConstructionEnum: each value is one shared instance, written as
    /// .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcDoorStyleConstructionEnum : ENUMERATION
    {
        public static readonly IfcDoorStyleConstructionEnum ALUMINIUM = new("ALUMINIUM");
        public static readonly IfcDoorStyleConstructionEnum HIGH_GRADE_STEEL = new("HIGH_GRADE_STEEL");
        public static readonly IfcDoorStyleConstructionEnum STEEL = new("STEEL");
        public static readonly IfcDoorStyleConstructionEnum WOOD = new("WOOD");
        /// <summary>
        /// A combined material is one value with an underscore in its text, such as
        /// "ALUMINIUM_WOOD", not two values joined together.
        /// </summary>
        public static readonly IfcDoorStyleConstructionEnum ALUMINIUM_WOOD = new("ALUMINIUM_WOOD");
        public static readonly IfcDoorStyleConstructionEnum ALUMINIUM_PLASTIC = new("ALUMINIUM_PLASTIC");
        public static readonly IfcDoorStyleConstructionEnum PLASTIC = new("PLASTIC");
        public static readonly IfcDoorStyleConstructionEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcDoorStyleConstructionEnum NOTDEFINED = new("NOTDEFINED");

        /// <summary>
        /// Called only from the field initializers above, so code outside the class cannot create
        /// another instance of this type.
        /// </summary>
        private IfcDoorStyleConstructionEnum(string value) : base(value) { }
    }
}
