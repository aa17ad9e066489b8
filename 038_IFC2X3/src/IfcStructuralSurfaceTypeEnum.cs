using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcStructuralSurfaceTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcStructuralSurfaceTypeEnum : ENUMERATION
    {
        public static readonly IfcStructuralSurfaceTypeEnum BENDING_ELEMENT = new IfcStructuralSurfaceTypeEnum("BENDING_ELEMENT");
        public static readonly IfcStructuralSurfaceTypeEnum MEMBRANE_ELEMENT = new IfcStructuralSurfaceTypeEnum("MEMBRANE_ELEMENT");
        public static readonly IfcStructuralSurfaceTypeEnum SHELL = new IfcStructuralSurfaceTypeEnum("SHELL");
        public static readonly IfcStructuralSurfaceTypeEnum USERDEFINED = new IfcStructuralSurfaceTypeEnum("USERDEFINED");
        public static readonly IfcStructuralSurfaceTypeEnum NOTDEFINED = new IfcStructuralSurfaceTypeEnum("NOTDEFINED");

        private IfcStructuralSurfaceTypeEnum(string value) : base(value) { }
    }
}
