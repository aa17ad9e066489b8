using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcTextPath: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcTextPath : ENUMERATION
    {
        public static readonly IfcTextPath LEFT = new IfcTextPath("LEFT");
        public static readonly IfcTextPath RIGHT = new IfcTextPath("RIGHT");
        public static readonly IfcTextPath UP = new IfcTextPath("UP");
        public static readonly IfcTextPath DOWN = new IfcTextPath("DOWN");

        private IfcTextPath(string value) : base(value) { }
    }
}
