using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcElementAssemblyTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcElementAssemblyTypeEnum : ENUMERATION
    {
        public static readonly IfcElementAssemblyTypeEnum ACCESSORY_ASSEMBLY = new IfcElementAssemblyTypeEnum("ACCESSORY_ASSEMBLY");
        public static readonly IfcElementAssemblyTypeEnum ARCH = new IfcElementAssemblyTypeEnum("ARCH");
        public static readonly IfcElementAssemblyTypeEnum BEAM_GRID = new IfcElementAssemblyTypeEnum("BEAM_GRID");
        public static readonly IfcElementAssemblyTypeEnum BRACED_FRAME = new IfcElementAssemblyTypeEnum("BRACED_FRAME");
        public static readonly IfcElementAssemblyTypeEnum GIRDER = new IfcElementAssemblyTypeEnum("GIRDER");
        public static readonly IfcElementAssemblyTypeEnum REINFORCEMENT_UNIT = new IfcElementAssemblyTypeEnum("REINFORCEMENT_UNIT");
        public static readonly IfcElementAssemblyTypeEnum RIGID_FRAME = new IfcElementAssemblyTypeEnum("RIGID_FRAME");
        public static readonly IfcElementAssemblyTypeEnum SLAB_FIELD = new IfcElementAssemblyTypeEnum("SLAB_FIELD");
        public static readonly IfcElementAssemblyTypeEnum TRUSS = new IfcElementAssemblyTypeEnum("TRUSS");
        public static readonly IfcElementAssemblyTypeEnum USERDEFINED = new IfcElementAssemblyTypeEnum("USERDEFINED");
        public static readonly IfcElementAssemblyTypeEnum NOTDEFINED = new IfcElementAssemblyTypeEnum("NOTDEFINED");

        private IfcElementAssemblyTypeEnum(string value) : base(value) { }
    }
}
