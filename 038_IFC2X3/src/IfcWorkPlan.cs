/*
 * Serializes a work plan as one STEP Part 21 entity instance: the upper-cased type keyword, then a
 * parenthesized, comma-separated list of its attributes. Each attribute sits in a fixed position,
 * so the order of the writes must match the attribute order that readers expect. Moving one write
 * shifts every later value. An unset attribute becomes $, a derived one becomes *, and any other
 * value writes itself through its own WriteToP21.
 */
using EbInstanceModel;
using System.IO;

namespace IFC2X3
{
	public class IfcWorkPlan : IfcWorkControl
	{
		public IfcWorkPlan() { }		
		
		public override void WriteToP21(StreamWriter p21File)
		{
			// The keyword comes from the runtime type, so this emits IFCWORKPLAN, while a subclass
			// using this method would emit its own name.
			p21File.Write(GetType().Name.ToUpper());
			p21File.Write("(");
			if ( GlobalId == null ) p21File.Write("$");
			else if ( GlobalId.IsDerived ) p21File.Write("*");
			else GlobalId.WriteToP21(p21File);
			p21File.Write(",");
			// The owner history is written as an instance reference rather than inline, so an EIN
			// of 5 gives #5.
			if ( OwnerHistory == null ) p21File.Write("$");
			else if ( OwnerHistory.IsDerived ) p21File.Write("*");
			else p21File.Write("#" + OwnerHistory.EIN);
			p21File.Write(",");
			if ( Name == null ) p21File.Write("$");
			else if ( Name.IsDerived ) p21File.Write("*");
			else Name.WriteToP21(p21File);
			p21File.Write(",");
			if ( Description == null ) p21File.Write("$");
			else if ( Description.IsDerived ) p21File.Write("*");
			else Description.WriteToP21(p21File);
			p21File.Write(",");
			if ( ObjectType == null ) p21File.Write("$");
			else if ( ObjectType.IsDerived ) p21File.Write("*");
			else ObjectType.WriteToP21(p21File);
			p21File.Write(",");
			if ( Identifier == null ) p21File.Write("$");
			else if ( Identifier.IsDerived ) p21File.Write("*");
			else Identifier.WriteToP21(p21File);
			p21File.Write(",");
			// The null and derived tests look at the wrapped Value, but the wrapper itself is what
			// gets written.
			if ( CreationDate.Value == null ) p21File.Write("$");
			else if ( CreationDate.Value.IsDerived ) p21File.Write("*");
			else CreationDate.WriteToP21(p21File);
			p21File.Write(",");
			// Creators gets no $ or * substitution, and its own writer produces the whole value.
			Creators.WriteToP21(p21File);
			p21File.Write(",");
			if ( Purpose == null ) p21File.Write("$");
			else if ( Purpose.IsDerived ) p21File.Write("*");
			else Purpose.WriteToP21(p21File);
			p21File.Write(",");
			if ( Duration == null ) p21File.Write("$");
			else if ( Duration.IsDerived ) p21File.Write("*");
			else Duration.WriteToP21(p21File);
			p21File.Write(",");
			if ( TotalFloat == null ) p21File.Write("$");
			else if ( TotalFloat.IsDerived ) p21File.Write("*");
			else TotalFloat.WriteToP21(p21File);
			p21File.Write(",");
			if ( StartTime.Value == null ) p21File.Write("$");
			else if ( StartTime.Value.IsDerived ) p21File.Write("*");
			else StartTime.WriteToP21(p21File);
			p21File.Write(",");
			if ( FinishTime.Value == null ) p21File.Write("$");
			else if ( FinishTime.Value.IsDerived ) p21File.Write("*");
			else FinishTime.WriteToP21(p21File);
			p21File.Write(",");
			if ( WorkControlType == null ) p21File.Write("$");
			else if ( WorkControlType.IsDerived ) p21File.Write("*");
			else WorkControlType.WriteToP21(p21File);
			p21File.Write(",");
			if ( UserDefinedControlType == null ) p21File.Write("$");
			else if ( UserDefinedControlType.IsDerived ) p21File.Write("*");
			else UserDefinedControlType.WriteToP21(p21File);
			// Only the closing parenthesis is written, with no instance name before the keyword
			// and no terminator after it.
			p21File.Write(")");
		}
	}
}
