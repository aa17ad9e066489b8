using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcSurfaceTextureEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcSurfaceTextureEnum : ENUMERATION
    {
        public static readonly IfcSurfaceTextureEnum BUMP = new IfcSurfaceTextureEnum("BUMP");
        public static readonly IfcSurfaceTextureEnum OPACITY = new IfcSurfaceTextureEnum("OPACITY");
        public static readonly IfcSurfaceTextureEnum REFLECTION = new IfcSurfaceTextureEnum("REFLECTION");
        public static readonly IfcSurfaceTextureEnum SELFILLUMINATION = new IfcSurfaceTextureEnum("SELFILLUMINATION");
        public static readonly IfcSurfaceTextureEnum SHININESS = new IfcSurfaceTextureEnum("SHININESS");
        public static readonly IfcSurfaceTextureEnum SPECULAR = new IfcSurfaceTextureEnum("SPECULAR");
        public static readonly IfcSurfaceTextureEnum TEXTURE = new IfcSurfaceTextureEnum("TEXTURE");
        public static readonly IfcSurfaceTextureEnum TRANSPARENCYMAP = new IfcSurfaceTextureEnum("TRANSPARENCYMAP");
        public static readonly IfcSurfaceTextureEnum NOTDEFINED = new IfcSurfaceTextureEnum("NOTDEFINED");

        private IfcSurfaceTextureEnum(string value) : base(value) { }
    }
}
