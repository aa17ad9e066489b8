/*
 * Writes text-layout settings as STEP Part 21 text with seven optional slots in schema order, from
 * TextIndent to LineHeight. The four IfcSizeSelect slots are checked through their Value. The
 * alignment, decoration and transformation fields are checked directly. Any slot is $ when empty,
 * * when derived, and otherwise written by the value's own WriteToP21. Slots are separated by
 * commas.
 */
namespace IFC2X3
{
	/*
		INSTANCE IfcTextStyleTextModel 
		  TextIndent, TextAlign, TextDecoration, LetterSpacing, WordSpacing, TextTransform, LineHeight);
	*/
	public class IfcTextStyleTextModel: EbInstanceModel.P21Instance
	{
		/*
			TextIndent : OPTIONAL IfcSizeSelect;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public IfcSizeSelect TextIndent;
		
		/*
			TextAlign : OPTIONAL IfcTextAlignment;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public IfcTextAlignment TextAlign;
		
		/*
			TextDecoration : OPTIONAL IfcTextDecoration;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public IfcTextDecoration TextDecoration;
		
		/*
			LetterSpacing : OPTIONAL IfcSizeSelect;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public IfcSizeSelect LetterSpacing;
		
		/*
			WordSpacing : OPTIONAL IfcSizeSelect;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public IfcSizeSelect WordSpacing;
		
		/*
			TextTransform : OPTIONAL IfcTextTransformation;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public IfcTextTransformation TextTransform;
		
		/*
			LineHeight : OPTIONAL IfcSizeSelect;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public IfcSizeSelect LineHeight;
		
		public IfcTextStyleTextModel() {}

		public override void WriteToP21(System.IO.StreamWriter p21File)
		{
		   	p21File.Write(this.GetType().Name.ToUpper()+"(");		   
			// For the size selects, emptiness and the derived flag belong to the selected Value. A
			// wrapper holding a derived size therefore still yields *.
			if(this.TextIndent.Value is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.TextIndent.Value.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.TextIndent.WriteToP21(p21File);
				}
			}
			p21File.Write(",");
			// TextAlign, TextDecoration and TextTransform are not selects, so the field itself is
			// tested for null.
			if(this.TextAlign is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.TextAlign.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.TextAlign.WriteToP21(p21File);
				}
			}
			p21File.Write(",");
			if(this.TextDecoration is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.TextDecoration.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.TextDecoration.WriteToP21(p21File);
				}
			}
			p21File.Write(",");
			if(this.LetterSpacing.Value is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.LetterSpacing.Value.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.LetterSpacing.WriteToP21(p21File);
				}
			}
			p21File.Write(",");
			if(this.WordSpacing.Value is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.WordSpacing.Value.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.WordSpacing.WriteToP21(p21File);
				}
			}
			p21File.Write(",");
			// TextTransform sits in the sixth slot, between WordSpacing and LineHeight. A reader
			// maps slots only by position, so the order here must match the schema order.
			if(this.TextTransform is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.TextTransform.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.TextTransform.WriteToP21(p21File);
				}
			}
			p21File.Write(",");
			// LineHeight is the seventh slot and is followed only by the closing parenthesis. For
			// example, with only a derived LineHeight set, the output is
			// IFCTEXTSTYLETEXTMODEL($,$,$,$,$,$,*).
			if(this.LineHeight.Value is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.LineHeight.Value.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.LineHeight.WriteToP21(p21File);
				}
			}
			p21File.Write(")");
		}
	} // End of IfcTextStyleTextModel
} // End of namespace IFC2X3
