/*
 * Writes an oriented edge as a four-value STEP Part 21 record: the inherited EdgeStart and EdgeEnd
 * references, the EdgeElement reference, then Orientation inline.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcOrientedEdge : IfcEdge
	{
		[ImmediateAttribute]
		public IfcEdge EdgeElement;
		[ImmediateAttribute]
		public BOOLEAN Orientation;

		/// <summary>
		/// Does not call the IfcEdge writer, because that one closes the record after the two
		/// vertex values.
		/// </summary>
		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write(GetType().Name.ToUpper());
			p21File.Write("(");
			if (EdgeStart is null)
			{
				p21File.Write("$");
			}
			else if (EdgeStart.IsDerived)
			{
				p21File.Write("*");
			}
			else
			{
				p21File.Write("#" + EdgeStart.EIN);
			}
			p21File.Write(",");
			if (EdgeEnd is null)
			{
				p21File.Write("$");
			}
			else if (EdgeEnd.IsDerived)
			{
				p21File.Write("*");
			}
			else
			{
				p21File.Write("#" + EdgeEnd.EIN);
			}
			p21File.Write(",");
			if (EdgeElement is null)
			{
				p21File.Write("$");
			}
			else if (EdgeElement.IsDerived)
			{
				p21File.Write("*");
			}
			else
			{
				p21File.Write("#" + EdgeElement.EIN);
			}
			p21File.Write(",");
			if (Orientation is null)
			{
				p21File.Write("$");
			}
			else if (Orientation.IsDerived)
			{
				p21File.Write("*");
			}
			else
			{
				// E.g. EINs 1, 2 and 5 with Orientation set give "IFCORIENTEDEDGE(#1,#2,#5," then
				// the Orientation text and ")".
				Orientation.WriteToP21(p21File);
			}
			p21File.Write(")");
		}
	}
}
