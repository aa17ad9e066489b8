using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcArithmeticOperatorEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcArithmeticOperatorEnum : ENUMERATION
    {
        public static readonly IfcArithmeticOperatorEnum ADD = new("ADD");
        public static readonly IfcArithmeticOperatorEnum DIVIDE = new("DIVIDE");
        public static readonly IfcArithmeticOperatorEnum MULTIPLY = new("MULTIPLY");
        public static readonly IfcArithmeticOperatorEnum SUBTRACT = new("SUBTRACT");

        private IfcArithmeticOperatorEnum(string value) : base(value) { }
    }
}
