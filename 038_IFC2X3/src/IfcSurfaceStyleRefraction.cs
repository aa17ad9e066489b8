/*
 * Writes a surface-refraction record as STEP Part 21 text: the class name in capitals, an opening
 * parenthesis, the two optional reals in declared order separated by a comma, then a closing
 * parenthesis. Each attribute is written as $ when null, as * when marked derived, or otherwise by
 * its own WriteToP21.
 */
namespace IFC2X3
{
	/*
		INSTANCE IfcSurfaceStyleRefraction 
		  RefractionIndex, DispersionFactor);
	*/
	public class IfcSurfaceStyleRefraction: EbInstanceModel.P21Instance
	{
		/*
			RefractionIndex : OPTIONAL IfcReal;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public IfcReal RefractionIndex;
		
		/*
			DispersionFactor : OPTIONAL IfcReal;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public IfcReal DispersionFactor;
		
		public IfcSurfaceStyleRefraction() {}

		public override void WriteToP21(System.IO.StreamWriter p21File)
		{
		   	p21File.Write(this.GetType().Name.ToUpper()+"(");		   
			// For example, a null RefractionIndex with a derived DispersionFactor gives
			// IFCSURFACESTYLEREFRACTION($,*).
			if(this.RefractionIndex is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.RefractionIndex.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.RefractionIndex.WriteToP21(p21File);
				}
			}
			p21File.Write(",");
			if(this.DispersionFactor is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.DispersionFactor.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.DispersionFactor.WriteToP21(p21File);
				}
			}
			p21File.Write(")");
		}
	} // End of IfcSurfaceStyleRefraction
} // End of namespace IFC2X3
