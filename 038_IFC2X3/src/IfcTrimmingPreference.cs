using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcTrimmingPreference: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcTrimmingPreference : ENUMERATION
    {
        public static readonly IfcTrimmingPreference CARTESIAN = new("CARTESIAN");
        public static readonly IfcTrimmingPreference PARAMETER = new("PARAMETER");
        public static readonly IfcTrimmingPreference UNSPECIFIED = new("UNSPECIFIED");

        private IfcTrimmingPreference(string value) : base(value) { }
    }
}
