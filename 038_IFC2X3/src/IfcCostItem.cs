/*
 * Serializes a cost item as a P21 record carrying only five inherited attributes: GlobalId,
 * OwnerHistory, Name, Description and ObjectType. Null values become "$" and derived ones "*".
 * OwnerHistory is written as a "#" reference by EIN, while the rest write themselves inline.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcCostItem : IfcControl
	{
		public IfcCostItem () : base() { }
	
		/// <summary>
		/// The record has the same five slots as IfcResource's record. With only GlobalId set, it
		/// reads "IFCCOSTITEM(&lt;id&gt;,$,$,$,$)".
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
