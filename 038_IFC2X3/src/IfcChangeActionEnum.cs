using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcChangeActionEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcChangeActionEnum : ENUMERATION
    {
        public static readonly IfcChangeActionEnum NOCHANGE = new("NOCHANGE");
        public static readonly IfcChangeActionEnum MODIFIED = new("MODIFIED");
        public static readonly IfcChangeActionEnum ADDED = new("ADDED");
        public static readonly IfcChangeActionEnum DELETED = new("DELETED");
        public static readonly IfcChangeActionEnum MODIFIEDADDED = new("MODIFIEDADDED");
        public static readonly IfcChangeActionEnum MODIFIEDDELETED = new("MODIFIEDDELETED");

        private IfcChangeActionEnum(string value) : base(value) { }
    }
}
