/*
 * Writes a predefined colour as IFCPREDEFINEDCOLOUR with only Name in parentheses: $ if null, * if
 * derived, otherwise Name's own output.
 */
using System;
using System.IO;
using EbInstanceModel;
namespace IFC2X3
{
	public class IfcPreDefinedColour: IfcPreDefinedItem
	{
		
		public IfcPreDefinedColour() : base()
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
