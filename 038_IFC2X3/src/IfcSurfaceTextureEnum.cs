/*
 * Keeps the nine texture kinds as single shared instances; with a private constructor in a sealed
 * class, no other code can add a kind.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcSurfaceTextureEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcSurfaceTextureEnum : ENUMERATION
    {
        public static readonly IfcSurfaceTextureEnum BUMP = new("BUMP");
        public static readonly IfcSurfaceTextureEnum OPACITY = new("OPACITY");
        public static readonly IfcSurfaceTextureEnum REFLECTION = new("REFLECTION");
        public static readonly IfcSurfaceTextureEnum SELFILLUMINATION = new("SELFILLUMINATION");
        public static readonly IfcSurfaceTextureEnum SHININESS = new("SHININESS");
        public static readonly IfcSurfaceTextureEnum SPECULAR = new("SPECULAR");
        public static readonly IfcSurfaceTextureEnum TEXTURE = new("TEXTURE");
        public static readonly IfcSurfaceTextureEnum TRANSPARENCYMAP = new("TRANSPARENCYMAP");
        /// <summary>
        /// This list has NOTDEFINED but no USERDEFINED, so a texture kind outside the eight named
        /// ones can only be given as NOTDEFINED.
        /// </summary>
        public static readonly IfcSurfaceTextureEnum NOTDEFINED = new("NOTDEFINED");

        private IfcSurfaceTextureEnum(string value) : base(value) { }
    }
}
