/*
 * Writes a relationship between two approvals as one P21 record. WriteToP21 writes the upper-cased
 * runtime type name, then "(", then the four attributes in declared order separated by commas,
 * then ")". Each attribute becomes $ when null, * when marked derived, and otherwise a reference
 * or a value.
 */
namespace IFC2X3
{
	using System;
	using System.IO;
	using EbInstanceModel;

	/// <summary>
	/// Entity IFC2X3.IfcApprovalRelationship
	/// </summary>
	public class IfcApprovalRelationship : P21Instance
	{
		[ImmediateAttribute()]
		public IFC2X3.IfcApproval RelatedApproval;
	
		[ImmediateAttribute()]
		public IFC2X3.IfcApproval RelatingApproval;
	
		[ImmediateAttribute()]
		public IFC2X3.IfcText Description;
	
		[ImmediateAttribute()]
		public IFC2X3.IfcLabel Name;
	
		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
			// The two approvals are other instances, so each is written as a reference; for
			// example, EIN 12 gives #12. Description and Name write their own value through
			// WriteToP21.
			if (this.RelatedApproval == null)
				p21File.Write("$");
			else if (this.RelatedApproval.IsDerived)
				p21File.Write("*");
			else
				p21File.Write("#" + this.RelatedApproval.EIN);
			p21File.Write(",");
			if (this.RelatingApproval == null)
				p21File.Write("$");
			else if (this.RelatingApproval.IsDerived)
				p21File.Write("*");
			else
				p21File.Write("#" + this.RelatingApproval.EIN);
			p21File.Write(",");
			if (this.Description == null)
				p21File.Write("$");
			else if (this.Description.IsDerived)
				p21File.Write("*");
			else
				this.Description.WriteToP21(p21File);
			p21File.Write(",");
			if (this.Name == null)
				p21File.Write("$");
			else if (this.Name.IsDerived)
				p21File.Write("*");
			else
				this.Name.WriteToP21(p21File);
			p21File.Write(")");
		}
	}
}
