/*
 * Serializes a named unit as a two-argument P21 record: Dimensions as a "#" reference by EIN, then
 * UnitType written inline. Each is replaced by "$" when null or "*" when derived.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcNamedUnit : P21Instance
	{
		[ImmediateAttribute()]
		
		public IfcDimensionalExponents Dimensions;
		
		[ImmediateAttribute()]
		
		public IfcUnitEnum UnitType;
		
		public IfcNamedUnit () : base() { }
	
		public override void WriteToP21(StreamWriter p21File)
		{
			// For example, a unit with only UnitType set writes "IFCNAMEDUNIT($,<type>)".
			p21File.Write(GetType().Name.ToUpper());
			p21File.Write("(");
			if (Dimensions == null)
				{
    				p21File.Write("$");
				}
				else if (Dimensions.IsDerived)
				{
    				p21File.Write("*");
				}
				else
				{
    				p21File.Write("#" + Dimensions.EIN);
				}
			p21File.Write(",");
			if (UnitType == null)
				{
    				p21File.Write("$");
				}
				else if (UnitType.IsDerived)
				{
    				p21File.Write("*");
				}
				else
				{
    				UnitType.WriteToP21( p21File );
				}
			p21File.Write(")");
		}
		}
}
