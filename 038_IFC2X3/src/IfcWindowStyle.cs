/*
 * Writes a window style type as STEP Part 21 text with twelve slots. The eight slots inherited
 * from IfcTypeProduct and its ancestors come first, then ConstructionType, OperationType,
 * ParameterTakesPrecedence and Sizeable. Scalar and enum slots are $ when null, * when derived, or
 * otherwise written by their own writer. OwnerHistory is the only entity reference and is written
 * as #EIN. The two inherited lists are passed whole to their list writer.
 */
namespace IFC2X3
{
	/*
		INSTANCE IfcWindowStyle 
		   SEE IfcTypeProduct(
		  ConstructionType, OperationType, ParameterTakesPrecedence, Sizeable);
	*/
	public class IfcWindowStyle: IfcTypeProduct
	{
		/*
			ConstructionType : IfcWindowStyleConstructionEnum;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public IfcWindowStyleConstructionEnum ConstructionType;
		
		/*
			OperationType : IfcWindowStyleOperationEnum;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public IfcWindowStyleOperationEnum OperationType;
		
		/*
			ParameterTakesPrecedence : OPTIONAL BOOLEAN;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public EbInstanceModel.BOOLEAN ParameterTakesPrecedence;
		
		/*
			Sizeable : OPTIONAL BOOLEAN;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public EbInstanceModel.BOOLEAN Sizeable;
		
		public IfcWindowStyle() {}

		public override void WriteToP21(System.IO.StreamWriter p21File)
		{
		   	p21File.Write(this.GetType().Name.ToUpper()+"(");		   
			if(this.GlobalId is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.GlobalId.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.GlobalId.WriteToP21(p21File);
				}
			}
			p21File.Write(",");
			if(this.OwnerHistory is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.OwnerHistory.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					p21File.Write("#"+this.OwnerHistory.EIN);
				}
			}
			p21File.Write(",");
			if(this.Name is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.Name.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.Name.WriteToP21(p21File);
				}
			}
			p21File.Write(",");
			if(this.Description is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.Description.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.Description.WriteToP21(p21File);
				}
			}
			p21File.Write(",");
			if(this.ApplicableOccurrence is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.ApplicableOccurrence.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.ApplicableOccurrence.WriteToP21(p21File);
				}
			}
			p21File.Write(",");
			// HasPropertySets and RepresentationMaps skip the $ and * branching used for the other
			// slots. Their empty and derived forms therefore come from the List WriteToP21
			// extension.
			HasPropertySets.WriteToP21(p21File);
			p21File.Write(",");
			RepresentationMaps.WriteToP21(p21File);
			p21File.Write(",");
			if(this.Tag is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.Tag.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.Tag.WriteToP21(p21File);
				}
			}
			p21File.Write(",");
			// ConstructionType and OperationType are the first attributes this class adds. They
			// must follow Tag, the last inherited slot, because Part 21 places subclass attributes
			// after all inherited ones.
			if(this.ConstructionType is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.ConstructionType.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.ConstructionType.WriteToP21(p21File);
				}
			}
			p21File.Write(",");
			if(this.OperationType is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.OperationType.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.OperationType.WriteToP21(p21File);
				}
			}
			p21File.Write(",");
			// ParameterTakesPrecedence and Sizeable are optional BOOLEANs. A null reference means
			// the value was not given and is written as $.
			if(this.ParameterTakesPrecedence is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.ParameterTakesPrecedence.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.ParameterTakesPrecedence.WriteToP21(p21File);
				}
			}
			p21File.Write(",");
			// Sizeable closes the record. For example, a style with ParameterTakesPrecedence unset
			// and Sizeable derived ends its output with ,$,*).
			if(this.Sizeable is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.Sizeable.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.Sizeable.WriteToP21(p21File);
				}
			}
			p21File.Write(")");
		}
	} // End of IfcWindowStyle
} // End of namespace IFC2X3
