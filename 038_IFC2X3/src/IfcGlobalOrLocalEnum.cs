using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcGlobalOrLocalEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcGlobalOrLocalEnum : ENUMERATION
    {
        public static readonly IfcGlobalOrLocalEnum GLOBAL_COORDS = new("GLOBAL_COORDS");
        public static readonly IfcGlobalOrLocalEnum LOCAL_COORDS = new("LOCAL_COORDS");

        private IfcGlobalOrLocalEnum(string value) : base(value) { }
    }
}
