using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcAheadOrBehind: each value is one shared instance, written as .VALUE. and read
    /// back by that name.
    /// </summary>
    public sealed class IfcAheadOrBehind : ENUMERATION
    {
        public static readonly IfcAheadOrBehind AHEAD = new("AHEAD");
        public static readonly IfcAheadOrBehind BEHIND = new("BEHIND");

        private IfcAheadOrBehind(string value) : base(value) { }
    }
}
