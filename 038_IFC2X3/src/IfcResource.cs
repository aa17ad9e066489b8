/*
 * Serializes a resource as a P21 record of five attributes, written in this order between the
 * uppercase type name and ")": GlobalId, OwnerHistory, Name, Description, ObjectType. Null fields
 * become "$" and derived ones "*". OwnerHistory is written as a "#" reference, and the rest are
 * written inline.
 */
using System;
using System.IO;
using System.Collections.Generic;
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcResource : IfcObject
	{
		/// <summary>
		/// This inverse relation is never written by WriteToP21, so it takes no slot in the record.
		/// </summary>
		[InverseAttribute()]
		public List<IfcRelAssignsToResource> ResourceOf;
		
		public IfcResource () : base() { }
	
		/// <summary>
		/// The subclasses here repeat these five blocks rather than calling this method, since this
		/// method closes the record after ObjectType.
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
			p21File.Write(")");
		}
		}
}
