using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcArithmeticOperatorEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcArithmeticOperatorEnum : ENUMERATION
    {
        public static readonly IfcArithmeticOperatorEnum ADD = new IfcArithmeticOperatorEnum("ADD");
        public static readonly IfcArithmeticOperatorEnum DIVIDE = new IfcArithmeticOperatorEnum("DIVIDE");
        public static readonly IfcArithmeticOperatorEnum MULTIPLY = new IfcArithmeticOperatorEnum("MULTIPLY");
        public static readonly IfcArithmeticOperatorEnum SUBTRACT = new IfcArithmeticOperatorEnum("SUBTRACT");

        private IfcArithmeticOperatorEnum(string value) : base(value) { }
    }
}
