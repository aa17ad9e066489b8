/*
 * Writes a tile symbol style as a STEP Physical File record holding its single Symbol attribute:
 * "$" when unset, "*" when derived, or "#" plus the Symbol's EIN, such as "#7".
 */
using EbInstanceModel;
using System.IO;
using System;
namespace IFC2X3
{
    public class IfcFillAreaStyleTileSymbolWithStyle : IfcGeometricRepresentationItem
	{
		[ImmediateAttribute]
		public IfcAnnotationSymbolOccurrence Symbol;
		public IfcFillAreaStyleTileSymbolWithStyle()
		{}		
		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
			if(Symbol == null)
				p21File.Write("$");
			else if(Symbol.IsDerived)
				p21File.Write("*");
			else
				p21File.Write("#" + Symbol.EIN);
			p21File.Write(")");
		}
	}	
}
