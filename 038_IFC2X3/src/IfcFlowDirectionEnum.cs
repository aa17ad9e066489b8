using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcFlowDirectionEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcFlowDirectionEnum : ENUMERATION
    {
        public static readonly IfcFlowDirectionEnum SOURCE = new("SOURCE");
        public static readonly IfcFlowDirectionEnum SINK = new("SINK");
        public static readonly IfcFlowDirectionEnum SOURCEANDSINK = new("SOURCEANDSINK");
        public static readonly IfcFlowDirectionEnum NOTDEFINED = new("NOTDEFINED");

        private IfcFlowDirectionEnum(string value) : base(value) { }
    }
}
