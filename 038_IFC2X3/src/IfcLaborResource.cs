/*
 * Serializes a labor resource as a P21 record: the nine IfcConstructionResource attributes in
 * fixed order, then SkillSet as a tenth. Each slot is "$" for null, "*" for a value flagged as
 * derived, and otherwise the value's own P21 text. OwnerHistory and BaseQuantity are written as
 * "#" plus EIN references instead. Only the entity body is produced, starting with the uppercase
 * runtime type name.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcLaborResource : IfcConstructionResource
	{
		/// <summary>
		/// SkillSet is the only attribute this class adds, and it is written last.
		/// </summary>
		[ImmediateAttribute()]
		
		public IfcText SkillSet;
		
		public IfcLaborResource () : base() { }
	
		/// <summary>
		/// Every inherited attribute is written here because calling the base method would emit ")"
		/// after BaseQuantity and leave no place for SkillSet.
		/// </summary>
		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write(GetType().Name.ToUpper());
			p21File.Write("(");
			if (GlobalId == null)
				{
    				p21File.Write("$");
				}
				else if (GlobalId.IsDerived)
				{
    				p21File.Write("*");
				}
				else
				{
    				GlobalId.WriteToP21( p21File );
				}
			p21File.Write(",");
			if (OwnerHistory == null)
				{
    				p21File.Write("$");
				}
				else if (OwnerHistory.IsDerived)
				{
    				p21File.Write("*");
				}
				else
				{
    				p21File.Write("#" + OwnerHistory.EIN);
				}
			p21File.Write(",");
			if (Name == null)
				{
    				p21File.Write("$");
				}
				else if (Name.IsDerived)
				{
    				p21File.Write("*");
				}
				else
				{
    				Name.WriteToP21( p21File );
				}
			p21File.Write(",");
			if (Description == null)
				{
    				p21File.Write("$");
				}
				else if (Description.IsDerived)
				{
    				p21File.Write("*");
				}
				else
				{
    				Description.WriteToP21( p21File );
				}
			p21File.Write(",");
			if (ObjectType == null)
				{
    				p21File.Write("$");
				}
				else if (ObjectType.IsDerived)
				{
    				p21File.Write("*");
				}
				else
				{
    				ObjectType.WriteToP21( p21File );
				}
			p21File.Write(",");
			if (ResourceIdentifier == null)
				{
    				p21File.Write("$");
				}
				else if (ResourceIdentifier.IsDerived)
				{
    				p21File.Write("*");
				}
				else
				{
    				ResourceIdentifier.WriteToP21( p21File );
				}
			p21File.Write(",");
			if (ResourceGroup == null)
				{
    				p21File.Write("$");
				}
				else if (ResourceGroup.IsDerived)
				{
    				p21File.Write("*");
				}
				else
				{
    				ResourceGroup.WriteToP21( p21File );
				}
			p21File.Write(",");
			if (ResourceConsumption == null)
				{
    				p21File.Write("$");
				}
				else if (ResourceConsumption.IsDerived)
				{
    				p21File.Write("*");
				}
				else
				{
    				ResourceConsumption.WriteToP21( p21File );
				}
			p21File.Write(",");
			if (BaseQuantity == null)
				{
    				p21File.Write("$");
				}
				else if (BaseQuantity.IsDerived)
				{
    				p21File.Write("*");
				}
				else
				{
    				p21File.Write("#" + BaseQuantity.EIN);
				}
			// This comma is the separator before the tenth slot; without it, SkillSet's text would
			// run into BaseQuantity's.
			p21File.Write(",");
			// With all fields null, the output is "IFCLABORRESOURCE($,$,$,$,$,$,$,$,$,$)": ten "$"
			// marks and nine commas.
			if (SkillSet == null)
				{
    				p21File.Write("$");
				}
				else if (SkillSet.IsDerived)
				{
    				p21File.Write("*");
				}
				else
				{
    				SkillSet.WriteToP21( p21File );
				}
			p21File.Write(")");
		}
		}
}
