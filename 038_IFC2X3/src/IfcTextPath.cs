using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcTextPath: each value is one shared instance, written as .VALUE. and read back
    /// by that name.
    /// </summary>
    public sealed class IfcTextPath : ENUMERATION
    {
        public static readonly IfcTextPath LEFT = new("LEFT");
        public static readonly IfcTextPath RIGHT = new("RIGHT");
        public static readonly IfcTextPath UP = new("UP");
        public static readonly IfcTextPath DOWN = new("DOWN");

        private IfcTextPath(string value) : base(value) { }
    }
}
