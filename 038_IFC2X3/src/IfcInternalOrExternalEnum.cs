using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcInternalOrExternalEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcInternalOrExternalEnum : ENUMERATION
    {
        public static readonly IfcInternalOrExternalEnum INTERNAL = new("INTERNAL");
        public static readonly IfcInternalOrExternalEnum EXTERNAL = new("EXTERNAL");
        public static readonly IfcInternalOrExternalEnum NOTDEFINED = new("NOTDEFINED");

        private IfcInternalOrExternalEnum(string value) : base(value) { }
    }
}
