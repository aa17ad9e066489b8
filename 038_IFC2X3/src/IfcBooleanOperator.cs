using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcBooleanOperator: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcBooleanOperator : ENUMERATION
    {
        public static readonly IfcBooleanOperator UNION = new("UNION");
        public static readonly IfcBooleanOperator INTERSECTION = new("INTERSECTION");
        public static readonly IfcBooleanOperator DIFFERENCE = new("DIFFERENCE");

        private IfcBooleanOperator(string value) : base(value) { }
    }
}
