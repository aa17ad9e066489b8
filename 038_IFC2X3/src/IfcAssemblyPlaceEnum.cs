using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcAssemblyPlaceEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcAssemblyPlaceEnum : ENUMERATION
    {
        public static readonly IfcAssemblyPlaceEnum SITE = new("SITE");
        public static readonly IfcAssemblyPlaceEnum FACTORY = new("FACTORY");
        public static readonly IfcAssemblyPlaceEnum NOTDEFINED = new("NOTDEFINED");

        private IfcAssemblyPlaceEnum(string value) : base(value) { }
    }
}
