using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcInternalOrExternalEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcInternalOrExternalEnum : ENUMERATION
    {
        public static readonly IfcInternalOrExternalEnum INTERNAL = new IfcInternalOrExternalEnum("INTERNAL");
        public static readonly IfcInternalOrExternalEnum EXTERNAL = new IfcInternalOrExternalEnum("EXTERNAL");
        public static readonly IfcInternalOrExternalEnum NOTDEFINED = new IfcInternalOrExternalEnum("NOTDEFINED");

        private IfcInternalOrExternalEnum(string value) : base(value) { }
    }
}
