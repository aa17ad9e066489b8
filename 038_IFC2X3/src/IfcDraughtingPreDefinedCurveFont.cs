/*
 * Writes a draughting predefined curve font as its upper-cased type name with the inherited Name
 * in parentheses, e.g. IFCDRAUGHTINGPREDEFINEDCURVEFONT($) when Name is null.
 */
using System;
using System.IO;
using EbInstanceModel;
namespace IFC2X3
{
	public class IfcDraughtingPreDefinedCurveFont: IfcPreDefinedCurveFont
	{
		
		public IfcDraughtingPreDefinedCurveFont() : base()
		{
		}
		
		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write(GetType().Name.ToUpper());
			p21File.Write("(");
			//Name
			if (Name == null)
				p21File.Write("$");
			else if (Name.IsDerived)
				p21File.Write("*");
			else
			{
				Name.WriteToP21(p21File);
			}
			p21File.Write(")");
		}
	}
}
