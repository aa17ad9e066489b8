/*
 * Writes a group as a P21 record of the five attributes it inherits: GlobalId, OwnerHistory, Name,
 * Description and ObjectType. OwnerHistory is written as a #EIN reference, and the rest write
 * their own values.
 */
namespace IFC2X3
{
	using System;
	using System.IO;
	using EbInstanceModel;

	/// <summary>
	/// Entity IFC2X3.IfcGroup
	/// </summary>
	public class IfcGroup : IfcObject
	{
		/// <summary>
		/// This field is marked InverseAttribute and is not written by WriteToP21, so it adds no
		/// slot to the record. IfcAsset repeats the same five leading attributes.
		/// </summary>
		[InverseAttribute()]
		public IFC2X3.IfcRelAssignsToGroup IsGroupedBy;
	
		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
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
			p21File.Write(")");
		}
	}
}
