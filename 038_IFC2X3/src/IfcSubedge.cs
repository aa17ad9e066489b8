/*
 * Writes a subedge as a three-value STEP Part 21 record: the inherited EdgeStart and EdgeEnd
 * references, then the ParentEdge reference, each "$" when null and "*" when derived.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcSubedge : IfcEdge
	{
		[ImmediateAttribute]
		public IfcEdge ParentEdge;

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
			if (ParentEdge is null)
			{
				p21File.Write("$");
			}
			else if (ParentEdge.IsDerived)
			{
				p21File.Write("*");
			}
			else
			{
				// ParentEdge is an edge instance, so its EIN is written, e.g.
				// "IFCSUBEDGE(#3,#4,#9)".
				p21File.Write("#" + ParentEdge.EIN);
			}
			p21File.Write(")");
		}
	}
}
