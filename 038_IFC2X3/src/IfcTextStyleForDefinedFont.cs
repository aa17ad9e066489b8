/*
 * Writes a font text style as its class name in capitals and two comma-separated slots, Colour
 * then BackgroundColour. Both are select-typed, so each is checked through its Value: $ when that
 * is null, * when it is derived, and otherwise the select writes itself. For example, a derived
 * Colour with no background gives IFCTEXTSTYLEFORDEFINEDFONT(*,$).
 */
namespace IFC2X3
{
	/*
		INSTANCE IfcTextStyleForDefinedFont 
		  Colour, BackgroundColour);
	*/
	public class IfcTextStyleForDefinedFont: EbInstanceModel.P21Instance
	{
		/*
			Colour : IfcColour;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public IfcColour Colour;
		
		/*
			BackgroundColour : OPTIONAL IfcColour;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public IfcColour BackgroundColour;
		
		public IfcTextStyleForDefinedFont() {}

		public override void WriteToP21(System.IO.StreamWriter p21File)
		{
		   	p21File.Write(this.GetType().Name.ToUpper()+"(");		   
			if(this.Colour.Value is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.Colour.Value.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.Colour.WriteToP21(p21File);
				}
			}
			p21File.Write(",");
			if(this.BackgroundColour.Value is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.BackgroundColour.Value.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.BackgroundColour.WriteToP21(p21File);
				}
			}
			p21File.Write(")");
		}
	} // End of IfcTextStyleForDefinedFont
} // End of namespace IFC2X3
