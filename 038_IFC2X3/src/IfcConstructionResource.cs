/*
 * Defines the construction-resource level of the resource hierarchy, holding four attributes.
 * Every subclass in this group writes these four again after the five inherited ones. WriteToP21
 * writes the uppercase runtime type name and then the nine attributes inside parentheses,
 * comma-separated in a fixed order. Null fields become "$" and derived ones "*". BaseQuantity is
 * written as a "#" reference to another instance, while the other three are written inline by
 * their own WriteToP21.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcConstructionResource : IfcResource
	{
		/// <summary>
		/// This is the sixth argument in the record, right after ObjectType.
		/// </summary>
		[ImmediateAttribute()]
		
		public IfcIdentifier ResourceIdentifier;
		
		[ImmediateAttribute()]
		
		public IfcLabel ResourceGroup;
		
		[ImmediateAttribute()]
		
		public IfcResourceConsumptionEnum ResourceConsumption;
		
		/// <summary>
		/// It is written by reference ("#" plus its EIN), not inline, so the measure must exist as
		/// its own instance in the file.
		/// </summary>
		[ImmediateAttribute()]
		
		public IfcMeasureWithUnit BaseQuantity;
		
		public IfcConstructionResource () : base() { }
	
		/// <summary>
		/// The type name comes from GetType(). A subclass that does not override this method would
		/// therefore be written under its own name but with only these nine attributes.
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
			// The enum value is tested for null and for the derived flag like the other fields,
			// and when it is set it writes its own text.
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
			p21File.Write(")");
		}
		}
}
