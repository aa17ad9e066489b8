/*
 * Serializes a subcontract resource as an eleven-attribute P21 record: the nine from
 * IfcConstructionResource, then SubContractor and JobDescription. Most fields are checked for null
 * and for the derived flag on the field itself. SubContractor is a select, so its wrapped Value is
 * checked instead, and the wrapper writes itself when that Value is set. OwnerHistory and
 * BaseQuantity are written as "#" references by EIN.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcSubContractResource : IfcConstructionResource
	{
		/// <summary>
		/// This select over actor types fills the tenth slot.
		/// </summary>
		[ImmediateAttribute()]
		
		public IfcActorSelect SubContractor;
		
		[ImmediateAttribute()]
		
		public IfcText JobDescription;
		
		public IfcSubContractResource () : base() { }
	
		/// <summary>
		/// Each slot is separated by exactly one comma. A missing or extra comma shifts every later
		/// attribute into the wrong position for a reader.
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
			// A non-null wrapper with a null Value still writes "$". The derived flag is read from
			// the wrapped Value.
			if (SubContractor.Value == null)
    			p21File.Write("$");
    			else if (SubContractor.Value.IsDerived)
    				p21File.Write("*");
    			else
    				SubContractor.WriteToP21( p21File );
			p21File.Write(",");
			// JobDescription is the eleventh and last slot. With every plain field null and
			// SubContractor wrapping nothing, the output is
			// "IFCSUBCONTRACTRESOURCE($,$,$,$,$,$,$,$,$,$,$)".
			if (JobDescription == null)
				{
    				p21File.Write("$");
				}
				else if (JobDescription.IsDerived)
				{
    				p21File.Write("*");
				}
				else
				{
    				JobDescription.WriteToP21( p21File );
				}
			p21File.Write(")");
		}
		}
}
