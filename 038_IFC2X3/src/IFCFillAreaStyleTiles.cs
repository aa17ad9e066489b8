/*
 * Writes a tiled fill style as a STEP Physical File record with three attributes in positional
 * order. TilingPattern is written as a "#"+EIN reference, Tiles through the list's own writer, and
 * TilingScale as an inline value. Each of the single attributes falls back to "$" when null and
 * "*" when derived.
 */
using EbInstanceModel;
using System.IO;
using System;
using System.Collections.Generic;
namespace IFC2X3
{
    public class IfcFillAreaStyleTiles : IfcGeometricRepresentationItem
	{
		[ImmediateAttribute]
		public IfcOneDirectionRepeatFactor TilingPattern;
		[ImmediateAttribute]
		public List<IfcFillAreaStyleTileShapeSelect> Tiles;
		[ImmediateAttribute]
		public IfcPositiveRatioMeasure TilingScale;
		public IfcFillAreaStyleTiles()
		{}		
		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
			if(TilingPattern == null)
				p21File.Write("$");
			else if(TilingPattern.IsDerived)
				p21File.Write("*");
			else
				p21File.Write("#" + TilingPattern.EIN);
			p21File.Write(",");
			// Tiles has no null or derived branch here, so whatever the list's WriteToP21 produces
			// goes straight into the second position.
			Tiles.WriteToP21(p21File);
			p21File.Write(",");
			if(TilingScale == null)
				p21File.Write("$");
			else if(TilingScale.IsDerived)
				p21File.Write("*");
			else
				((P21Base)TilingScale).WriteToP21(p21File);
			p21File.Write(")");
		}
	}	
}
