/*
 * Serializes a construction material resource as one STEP Part 21 (P21) entity record, adding
 * Suppliers and UsageRatio after the nine attributes it inherits from IfcConstructionResource.
 * WriteToP21 writes the uppercase runtime type name, then every attribute in a fixed order
 * separated by commas, then a closing parenthesis. It writes no instance label or terminating
 * semicolon. A value becomes "$" when null, "*" when flagged as derived, and otherwise its own P21
 * text or a "#" reference.
 */
using System;
using System.IO;
using System.Collections.Generic;
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcConstructionMaterialResource : IfcConstructionResource
	{
		/// <summary>
		/// This list is written as the tenth argument, directly after BaseQuantity.
		/// </summary>
		[ImmediateAttribute()]
		
		public List<IfcActorSelect> Suppliers;
		
		[ImmediateAttribute()]
		
		public IfcRatioMeasure UsageRatio;
		
		public IfcConstructionMaterialResource () : base() { }
	
		/// <summary>
		/// All inherited attributes are written here rather than by calling the base method,
		/// because the base method writes ")" after BaseQuantity and would leave no place for the
		/// two added attributes.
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
			p21File.Write(",");
    		// Unlike the other attributes, the list has no "$" or "*" branch here, so its own
    		// WriteToP21 produces the whole argument.
    		Suppliers.WriteToP21(p21File);
			p21File.Write(",");
			// UsageRatio is the eleventh and last argument. With only Suppliers set, the output is
			// "IFCCONSTRUCTIONMATERIALRESOURCE($,$,$,$,$,$,$,$,$,<list>,$)".
			if (UsageRatio == null)
				{
    				p21File.Write("$");
				}
				else if (UsageRatio.IsDerived)
				{
    				p21File.Write("*");
				}
				else
				{
    				UsageRatio.WriteToP21( p21File );
				}
			p21File.Write(")");
		}
		}
}
