/*
 * Lists eleven element assembly kinds, such as arches, girders, trusses and frames, each a static
 * readonly singleton whose name string is passed to the ENUMERATION base; being sealed with a
 * private constructor, the type admits no further values from outside.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcElementAssemblyTypeEnum: each value is one shared instance, written as
    /// .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcElementAssemblyTypeEnum : ENUMERATION
    {
        /// <summary>
        /// Multi-word names keep their underscores in the text, so this value carries
        /// "ACCESSORY_ASSEMBLY" while ARCH carries just "ARCH".
        /// </summary>
        public static readonly IfcElementAssemblyTypeEnum ACCESSORY_ASSEMBLY = new("ACCESSORY_ASSEMBLY");
        public static readonly IfcElementAssemblyTypeEnum ARCH = new("ARCH");
        public static readonly IfcElementAssemblyTypeEnum BEAM_GRID = new("BEAM_GRID");
        public static readonly IfcElementAssemblyTypeEnum BRACED_FRAME = new("BRACED_FRAME");
        public static readonly IfcElementAssemblyTypeEnum GIRDER = new("GIRDER");
        public static readonly IfcElementAssemblyTypeEnum REINFORCEMENT_UNIT = new("REINFORCEMENT_UNIT");
        public static readonly IfcElementAssemblyTypeEnum RIGID_FRAME = new("RIGID_FRAME");
        public static readonly IfcElementAssemblyTypeEnum SLAB_FIELD = new("SLAB_FIELD");
        public static readonly IfcElementAssemblyTypeEnum TRUSS = new("TRUSS");
        public static readonly IfcElementAssemblyTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcElementAssemblyTypeEnum NOTDEFINED = new("NOTDEFINED");

        /// <summary>
        /// Only the initializers above call it.
        /// </summary>
        private IfcElementAssemblyTypeEnum(string value) : base(value) { }
    }
}
