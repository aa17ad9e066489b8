/*
 * Writes an edge as a two-value STEP Part 21 record, EdgeStart then EdgeEnd, each as "$" when
 * null, "*" when derived, or otherwise a "#" reference to the vertex's EIN.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcEdge : IfcTopologicalRepresentationItem
	{
		[ImmediateAttribute]
		public IfcVertex EdgeStart;
		[ImmediateAttribute]
		public IfcVertex EdgeEnd;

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
				// E.g. vertex EINs 3 and 4 yield "IFCEDGE(#3,#4)".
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
			p21File.Write(")");
		}
	}
}
