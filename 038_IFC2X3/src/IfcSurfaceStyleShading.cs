/*
 * Writes a shading surface style as its class name in capitals with one attribute in parentheses:
 * $ when SurfaceColour is null, * when it is flagged derived, and otherwise a #EIN reference, such
 * as IFCSURFACESTYLESHADING(#7).
 */
namespace IFC2X3
{
	/*
		INSTANCE IfcSurfaceStyleShading 
		  SurfaceColour);
	*/
	public class IfcSurfaceStyleShading: EbInstanceModel.P21Instance
	{
		/*
			SurfaceColour : IfcColourRgb;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public IfcColourRgb SurfaceColour;
		
		public IfcSurfaceStyleShading() {}

		public override void WriteToP21(System.IO.StreamWriter p21File)
		{
		   	p21File.Write(this.GetType().Name.ToUpper()+"(");		   
			if(this.SurfaceColour is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.SurfaceColour.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					p21File.Write("#"+this.SurfaceColour.EIN);
				}
			}
			p21File.Write(")");
		}
	} // End of IfcSurfaceStyleShading
} // End of namespace IFC2X3
