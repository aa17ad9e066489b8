/*
 * Serializes a construction product resource as a P21 entity record. It adds no attributes, so
 * WriteToP21 writes the same nine fields as IfcConstructionResource, in the same order, under its
 * own uppercase type name. Each field becomes "$" when null, "*" when derived, and otherwise its
 * value text. OwnerHistory and BaseQuantity are written as "#" plus the referenced instance's EIN
 * rather than inline.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcConstructionProductResource : IfcConstructionResource
	{
		public IfcConstructionProductResource () : base() { }
	
		/// <summary>
		/// The record has the same shape as the base record, and only the leading name differs.
		/// That name comes from GetType() at run time, giving
		/// "IFCCONSTRUCTIONPRODUCTRESOURCE(...)".
		/// </summary>
		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write(GetType().Name.ToUpper());
			// P21 readers match arguments by position only, so reordering these blocks would
			// change which attribute each value lands in.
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
    				// An entity reference is written as "#" followed by EIN, so an EIN of 12
    				// yields "#12". The referenced instance has to appear in the same file under
    				// that number.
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
			// With every field null, the full output is
			// "IFCCONSTRUCTIONPRODUCTRESOURCE($,$,$,$,$,$,$,$,$)": nine "$" marks and eight
			// commas.
			p21File.Write(")");
		}
		}
}
