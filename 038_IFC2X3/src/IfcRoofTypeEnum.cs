/*
 * Holds fourteen roof shapes, each a single shared instance built when the type is initialized and
 * passed its identifier as text. The private constructor in a sealed class keeps the set closed,
 * so comparing two values by reference is enough.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcRoofTypeEnum: each value is one shared instance, written as .VALUE. and read
    /// back by that name.
    /// </summary>
    public sealed class IfcRoofTypeEnum : ENUMERATION
    {
        public static readonly IfcRoofTypeEnum FLAT_ROOF = new("FLAT_ROOF");
        public static readonly IfcRoofTypeEnum SHED_ROOF = new("SHED_ROOF");
        public static readonly IfcRoofTypeEnum GABLE_ROOF = new("GABLE_ROOF");
        public static readonly IfcRoofTypeEnum HIP_ROOF = new("HIP_ROOF");
        public static readonly IfcRoofTypeEnum HIPPED_GABLE_ROOF = new("HIPPED_GABLE_ROOF");
        public static readonly IfcRoofTypeEnum GAMBREL_ROOF = new("GAMBREL_ROOF");
        public static readonly IfcRoofTypeEnum MANSARD_ROOF = new("MANSARD_ROOF");
        public static readonly IfcRoofTypeEnum BARREL_ROOF = new("BARREL_ROOF");
        public static readonly IfcRoofTypeEnum RAINBOW_ROOF = new("RAINBOW_ROOF");
        public static readonly IfcRoofTypeEnum BUTTERFLY_ROOF = new("BUTTERFLY_ROOF");
        public static readonly IfcRoofTypeEnum PAVILION_ROOF = new("PAVILION_ROOF");
        public static readonly IfcRoofTypeEnum DOME_ROOF = new("DOME_ROOF");
        /// <summary>
        /// There is no USERDEFINED member, so the catch-all choices here are FREEFORM, for a shape
        /// outside the twelve named ones, and NOTDEFINED, for a shape left unset.
        /// </summary>
        public static readonly IfcRoofTypeEnum FREEFORM = new("FREEFORM");
        public static readonly IfcRoofTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcRoofTypeEnum(string value) : base(value) { }
    }
}
