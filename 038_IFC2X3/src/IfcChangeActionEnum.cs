using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcChangeActionEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcChangeActionEnum : ENUMERATION
    {
        public static readonly IfcChangeActionEnum NOCHANGE = new IfcChangeActionEnum("NOCHANGE");
        public static readonly IfcChangeActionEnum MODIFIED = new IfcChangeActionEnum("MODIFIED");
        public static readonly IfcChangeActionEnum ADDED = new IfcChangeActionEnum("ADDED");
        public static readonly IfcChangeActionEnum DELETED = new IfcChangeActionEnum("DELETED");
        public static readonly IfcChangeActionEnum MODIFIEDADDED = new IfcChangeActionEnum("MODIFIEDADDED");
        public static readonly IfcChangeActionEnum MODIFIEDDELETED = new IfcChangeActionEnum("MODIFIEDDELETED");

        private IfcChangeActionEnum(string value) : base(value) { }
    }
}
