/*
 * Writes a Boolean clipping result as a Part 21 record of three inherited values, Operator,
 * FirstOperand and SecondOperand, using the same "$" and "*" tests as IfcBooleanResult.
 */
using System;
using System.IO;
//  Referenced schema files
using EbInstanceModel;

namespace IFC2X3 {
	public class IfcBooleanClippingResult : IfcBooleanResult {
	    public IfcBooleanClippingResult() {
	    }
		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
			if (this.Operator == null) p21File.Write("$"); else if (this.Operator.IsDerived) p21File.Write("*"); else this.Operator.WriteToP21(p21File);
			p21File.Write(",");
			// The null and derived tests look at the operand's Value, but the whole operand
			// wrapper is what gets written.
			if (this.FirstOperand.Value == null) p21File.Write("$"); else if (this.FirstOperand.Value.IsDerived) p21File.Write("*"); else this.FirstOperand.WriteToP21(p21File);
			p21File.Write(",");
			if (this.SecondOperand.Value == null) p21File.Write("$"); else if (this.SecondOperand.Value.IsDerived) p21File.Write("*"); else this.SecondOperand.WriteToP21(p21File);
			p21File.Write(")");
		}
	}
}
