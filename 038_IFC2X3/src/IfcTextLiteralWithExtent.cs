/*
 * Writes a text literal with a bounding extent as STEP Part 21 text. The three attributes
 * inherited from IfcTextLiteral (Literal, Placement, Path) come first, then Extent and
 * BoxAlignment. Each slot is $ when empty or * when derived. Extent is an entity and is written as
 * a #EIN reference, while the other slots use their own writers.
 */
namespace IFC2X3
{
	/*
		INSTANCE IfcTextLiteralWithExtent 
		   SEE IfcTextLiteral(
		  Extent, BoxAlignment);
	*/
	public class IfcTextLiteralWithExtent: IfcTextLiteral
	{
		/*
			Extent : IfcPlanarExtent;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public IfcPlanarExtent Extent;
		
		/*
			BoxAlignment : IfcBoxAlignment;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public IfcBoxAlignment BoxAlignment;
		
		public IfcTextLiteralWithExtent() {}

		public override void WriteToP21(System.IO.StreamWriter p21File)
		{
		   	p21File.Write(this.GetType().Name.ToUpper()+"(");		   
			if(this.Literal is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.Literal.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.Literal.WriteToP21(p21File);
				}
			}
			p21File.Write(",");
			// Placement is a select, so emptiness and the derived flag are taken from its Value
			// rather than from the field itself.
			if(this.Placement.Value is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.Placement.Value.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.Placement.WriteToP21(p21File);
				}
			}
			p21File.Write(",");
			if(this.Path is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.Path.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.Path.WriteToP21(p21File);
				}
			}
			p21File.Write(",");
			if(this.Extent is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.Extent.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					// For example, an Extent whose EIN is 40 is written as #40.
					p21File.Write("#"+this.Extent.EIN);
				}
			}
			p21File.Write(",");
			if(this.BoxAlignment is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.BoxAlignment.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.BoxAlignment.WriteToP21(p21File);
				}
			}
			p21File.Write(")");
		}
	} // End of IfcTextLiteralWithExtent
} // End of namespace IFC2X3
