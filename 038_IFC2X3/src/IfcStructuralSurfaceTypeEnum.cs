using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcStructuralSurfaceTypeEnum: each value is one shared instance, written as
    /// .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcStructuralSurfaceTypeEnum : ENUMERATION
    {
        public static readonly IfcStructuralSurfaceTypeEnum BENDING_ELEMENT = new("BENDING_ELEMENT");
        public static readonly IfcStructuralSurfaceTypeEnum MEMBRANE_ELEMENT = new("MEMBRANE_ELEMENT");
        public static readonly IfcStructuralSurfaceTypeEnum SHELL = new("SHELL");
        public static readonly IfcStructuralSurfaceTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcStructuralSurfaceTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcStructuralSurfaceTypeEnum(string value) : base(value) { }
    }
}
