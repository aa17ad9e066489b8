using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcDataOriginEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcDataOriginEnum : ENUMERATION
    {
        public static readonly IfcDataOriginEnum MEASURED = new("MEASURED");
        public static readonly IfcDataOriginEnum PREDICTED = new("PREDICTED");
        public static readonly IfcDataOriginEnum SIMULATED = new("SIMULATED");
        public static readonly IfcDataOriginEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcDataOriginEnum NOTDEFINED = new("NOTDEFINED");

        private IfcDataOriginEnum(string value) : base(value) { }
    }
}
