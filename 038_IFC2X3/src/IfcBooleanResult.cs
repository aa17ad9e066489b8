/*
 * Serializes a Boolean operation result as a Part 21 record of three values: the operator, then
 * the first and second operands. Each is written as "$" if unset, "*" if derived, or its own
 * serialized text.
 */
using System;
using System.IO;
//  Referenced schema files
using EbInstanceModel;

namespace IFC2X3 {
	public class IfcBooleanResult : IfcGeometricRepresentationItem {
		[ImmediateAttribute]
		public IfcBooleanOperator Operator;
		[ImmediateAttribute]
		public IfcBooleanOperand FirstOperand;
		[ImmediateAttribute]
		public IfcBooleanOperand SecondOperand;
	    public IfcBooleanResult() {
	    }
		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
			if (this.Operator == null) p21File.Write("$"); else if (this.Operator.IsDerived) p21File.Write("*"); else this.Operator.WriteToP21(p21File);
			p21File.Write(",");
			if (this.FirstOperand.Value == null) p21File.Write("$"); else if (this.FirstOperand.Value.IsDerived) p21File.Write("*"); else this.FirstOperand.WriteToP21(p21File);
			p21File.Write(",");
			if (this.SecondOperand.Value == null) p21File.Write("$"); else if (this.SecondOperand.Value.IsDerived) p21File.Write("*"); else this.SecondOperand.WriteToP21(p21File);
			p21File.Write(")");
		}
	}
}
