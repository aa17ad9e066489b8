/*
 * Writes a rendering surface style as STEP Part 21 text. The inherited SurfaceColour goes first,
 * then the eight attributes this class adds, in schema order. SurfaceColour is an entity reference
 * and is written as # plus the referenced instance's EIN; measures, enums and select values write
 * themselves. Each slot becomes $ when empty and * when flagged derived. Slots are joined by
 * commas with no trailing comma.
 */
namespace IFC2X3
{
	/*
		INSTANCE IfcSurfaceStyleRendering 
		   SEE IfcSurfaceStyleShading(
		  Transparency, DiffuseColour, TransmissionColour, DiffuseTransmissionColour, ReflectionColour, SpecularColour, SpecularHighlight, ReflectanceMethod);
	*/
	public class IfcSurfaceStyleRendering: IfcSurfaceStyleShading
	{
		/*
			Transparency : OPTIONAL IfcNormalisedRatioMeasure;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public IfcNormalisedRatioMeasure Transparency;
		
		/*
			DiffuseColour : IfcColourOrFactor;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public IfcColourOrFactor DiffuseColour;
		
		/*
			TransmissionColour : OPTIONAL IfcColourOrFactor;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public IfcColourOrFactor TransmissionColour;
		
		/*
			DiffuseTransmissionColour : OPTIONAL IfcColourOrFactor;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public IfcColourOrFactor DiffuseTransmissionColour;
		
		/*
			ReflectionColour : OPTIONAL IfcColourOrFactor;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public IfcColourOrFactor ReflectionColour;
		
		/*
			SpecularColour : OPTIONAL IfcColourOrFactor;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public IfcColourOrFactor SpecularColour;
		
		/*
			SpecularHighlight : OPTIONAL IfcSpecularHighlightSelect;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public IfcSpecularHighlightSelect SpecularHighlight;
		
		/*
			ReflectanceMethod : IfcReflectanceMethodEnum;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public IfcReflectanceMethodEnum ReflectanceMethod;
		
		public IfcSurfaceStyleRendering() {}

		public override void WriteToP21(System.IO.StreamWriter p21File)
		{
		   	p21File.Write(this.GetType().Name.ToUpper()+"(");		   
			// SurfaceColour is declared on IfcSurfaceStyleShading and must come first, because
			// Part 21 lists inherited attributes before a subclass's own. Moving it would shift
			// every later slot for a reader.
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
					// A set colour is written as a reference rather than inline, so a colour whose
					// EIN is 12 appears as #12.
					p21File.Write("#"+this.SurfaceColour.EIN);
				}
			}
			p21File.Write(",");
			// Transparency is a measure, not a select, so the field itself is tested for null.
			if(this.Transparency is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.Transparency.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.Transparency.WriteToP21(p21File);
				}
			}
			p21File.Write(",");
			// For select-typed fields such as DiffuseColour, both emptiness and the derived flag
			// are read from Value, not from the field. The field's own WriteToP21 then writes the
			// set case.
			if(this.DiffuseColour.Value is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.DiffuseColour.Value.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.DiffuseColour.WriteToP21(p21File);
				}
			}
			p21File.Write(",");
			if(this.TransmissionColour.Value is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.TransmissionColour.Value.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.TransmissionColour.WriteToP21(p21File);
				}
			}
			p21File.Write(",");
			if(this.DiffuseTransmissionColour.Value is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.DiffuseTransmissionColour.Value.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.DiffuseTransmissionColour.WriteToP21(p21File);
				}
			}
			p21File.Write(",");
			if(this.ReflectionColour.Value is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.ReflectionColour.Value.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.ReflectionColour.WriteToP21(p21File);
				}
			}
			p21File.Write(",");
			if(this.SpecularColour.Value is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.SpecularColour.Value.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.SpecularColour.WriteToP21(p21File);
				}
			}
			p21File.Write(",");
			if(this.SpecularHighlight.Value is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.SpecularHighlight.Value.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.SpecularHighlight.WriteToP21(p21File);
				}
			}
			p21File.Write(",");
			// ReflectanceMethod is the ninth and last slot, so eight commas separate the slots.
			// For example, SurfaceColour #5 with every other slot empty gives
			// IFCSURFACESTYLERENDERING(#5,$,$,$,$,$,$,$,$).
			if(this.ReflectanceMethod is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.ReflectanceMethod.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.ReflectanceMethod.WriteToP21(p21File);
				}
			}
			p21File.Write(")");
		}
	} // End of IfcSurfaceStyleRendering
} // End of namespace IFC2X3
