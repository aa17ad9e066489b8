/*
 * Writes a fill area style as one STEP Physical File (ISO 10303-21) record: the upper-cased type
 * name, then Name and FillStyles in that order, separated by commas inside parentheses.
 */
using EbInstanceModel;
using System.IO;
using System;
using System.Collections.Generic;
namespace IFC2X3
{
    public class IfcFillAreaStyle : IfcPresentationStyle
	{
		[ImmediateAttribute]
		public List<IfcFillStyleSelect> FillStyles;
		public IfcFillAreaStyle()
		{}		
		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
			if(Name == null)
				p21File.Write("$");
			else if(Name.IsDerived)
				p21File.Write("*");
			else
				((P21Base)Name).WriteToP21(p21File);
			p21File.Write(",");
			// FillStyles has no null or derived branch here; the list's own WriteToP21 writes it.
			FillStyles.WriteToP21(p21File);
			p21File.Write(")");
		}
	}	
}
