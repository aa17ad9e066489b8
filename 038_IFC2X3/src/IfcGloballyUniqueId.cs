using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcGloballyUniqueId = STRING: written as the bare value, and as IFCGLOBALLYUNIQUEID(value) where a select
    /// holds it.
    /// </summary>
    public class IfcGloballyUniqueId : STRING
    {
        public IfcGloballyUniqueId() { }
        public IfcGloballyUniqueId(string value) : base(value) { }
        public static implicit operator IfcGloballyUniqueId(string value) { return new IfcGloballyUniqueId(value); }
    }
}
