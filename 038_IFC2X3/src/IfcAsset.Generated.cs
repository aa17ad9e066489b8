/*
 * Writes an asset group as one P21 record of fourteen attributes. The five inherited from the
 * group chain (GlobalId, OwnerHistory, Name, Description, ObjectType) come first, followed by the
 * nine fields declared here in declaration order. Value-typed attributes write themselves,
 * entity-typed ones are written as #EIN references, and the two actor selects delegate to the
 * select wrapper.
 */
namespace IFC2X3
{
	using System;
	using System.IO;
	using EbInstanceModel;

	/// <summary>
	/// Entity IFC2X3.IfcAsset
	/// </summary>
	public class IfcAsset : IfcGroup
	{
		[ImmediateAttribute()]
		public IFC2X3.IfcIdentifier AssetID;
	
		[ImmediateAttribute()]
		public IFC2X3.IfcCostValue OriginalValue;
	
		[ImmediateAttribute()]
		public IFC2X3.IfcCostValue CurrentValue;
	
		[ImmediateAttribute()]
		public IFC2X3.IfcCostValue TotalReplacementCost;
	
		[ImmediateAttribute()]
		public IFC2X3.IfcActorSelect Owner;
	
		[ImmediateAttribute()]
		public IFC2X3.IfcActorSelect User;
	
		[ImmediateAttribute()]
		public IFC2X3.IfcPerson ResponsiblePerson;
	
		[ImmediateAttribute()]
		public IFC2X3.IfcCalendarDate IncorporationDate;
	
		[ImmediateAttribute()]
		public IFC2X3.IfcCostValue DepreciatedValue;
	
		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
			// Every attribute uses the same three-way choice in this order: null gives $,
			// IsDerived gives *, and otherwise the value is written. Null is tested first, so
			// IsDerived is never read on a missing value.
			if (this.GlobalId == null)
				p21File.Write("$");
			else if (this.GlobalId.IsDerived)
				p21File.Write("*");
			else
				this.GlobalId.WriteToP21(p21File);
			p21File.Write(",");
			if (this.OwnerHistory == null)
				p21File.Write("$");
			else if (this.OwnerHistory.IsDerived)
				p21File.Write("*");
			else
				p21File.Write("#" + this.OwnerHistory.EIN);
			p21File.Write(",");
			if (this.Name == null)
				p21File.Write("$");
			else if (this.Name.IsDerived)
				p21File.Write("*");
			else
				this.Name.WriteToP21(p21File);
			p21File.Write(",");
			if (this.Description == null)
				p21File.Write("$");
			else if (this.Description.IsDerived)
				p21File.Write("*");
			else
				this.Description.WriteToP21(p21File);
			p21File.Write(",");
			if (this.ObjectType == null)
				p21File.Write("$");
			else if (this.ObjectType.IsDerived)
				p21File.Write("*");
			else
				this.ObjectType.WriteToP21(p21File);
			p21File.Write(",");
			if (this.AssetID == null)
				p21File.Write("$");
			else if (this.AssetID.IsDerived)
				p21File.Write("*");
			else
				this.AssetID.WriteToP21(p21File);
			p21File.Write(",");
			// The cost values are separate instances, so each one is written as a reference such
			// as #40 rather than as an inline number.
			if (this.OriginalValue == null)
				p21File.Write("$");
			else if (this.OriginalValue.IsDerived)
				p21File.Write("*");
			else
				p21File.Write("#" + this.OriginalValue.EIN);
			p21File.Write(",");
			if (this.CurrentValue == null)
				p21File.Write("$");
			else if (this.CurrentValue.IsDerived)
				p21File.Write("*");
			else
				p21File.Write("#" + this.CurrentValue.EIN);
			p21File.Write(",");
			if (this.TotalReplacementCost == null)
				p21File.Write("$");
			else if (this.TotalReplacementCost.IsDerived)
				p21File.Write("*");
			else
				p21File.Write("#" + this.TotalReplacementCost.EIN);
			p21File.Write(",");
			// For the actor selects, the null and derived tests look at the Value the select
			// carries, not at the select field itself. A present value is then written by the
			// select's own WriteToP21 rather than as #EIN.
			if (this.Owner.Value == null)
				p21File.Write("$");
			else if (this.Owner.Value.IsDerived)
				p21File.Write("*");
			else
				Owner.WriteToP21(p21File);
			p21File.Write(",");
			if (this.User.Value == null)
				p21File.Write("$");
			else if (this.User.Value.IsDerived)
				p21File.Write("*");
			else
				User.WriteToP21(p21File);
			p21File.Write(",");
			if (this.ResponsiblePerson == null)
				p21File.Write("$");
			else if (this.ResponsiblePerson.IsDerived)
				p21File.Write("*");
			else
				p21File.Write("#" + this.ResponsiblePerson.EIN);
			p21File.Write(",");
			if (this.IncorporationDate == null)
				p21File.Write("$");
			else if (this.IncorporationDate.IsDerived)
				p21File.Write("*");
			else
				p21File.Write("#" + this.IncorporationDate.EIN);
			p21File.Write(",");
			if (this.DepreciatedValue == null)
				p21File.Write("$");
			else if (this.DepreciatedValue.IsDerived)
				p21File.Write("*");
			else
				p21File.Write("#" + this.DepreciatedValue.EIN);
			// Only the closing parenthesis is written; no instance number prefix or terminating
			// semicolon is written here.
			p21File.Write(")");
		}
	}
}
