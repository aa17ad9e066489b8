/*
 * Serializes a unit defined by context as a three-argument P21 record: Dimensions, UnitType and
 * its own Name. A null value gives "$" and a derived one "*", and Dimensions is written as a "#"
 * reference by EIN.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcContextDependentUnit : IfcNamedUnit
	{
		/// <summary>
		/// Name is the third and last argument, after the two inherited from IfcNamedUnit. With
		/// nothing set, the output is "IFCCONTEXTDEPENDENTUNIT($,$,$)".
		/// </summary>
		[ImmediateAttribute()]
		
		public IfcLabel Name;
		
		public IfcContextDependentUnit () : base() { }
	
		public override void WriteToP21(StreamWriter p21File)
		{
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
			p21File.Write(",");
			if (Name == null)
				{
    				p21File.Write("$");
				}
				else if (Name.IsDerived)
				{
    				p21File.Write("*");
				}
				else
				{
    				Name.WriteToP21( p21File );
				}
			p21File.Write(")");
		}
		}
}
