/*
 * Writes an edge loop as a STEP Part 21 record whose single value is EdgeList, rendered by the
 * list's own WriteToP21 between the parentheses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcEdgeLoop : IfcLoop
	{
		[ImmediateAttribute]
		public List<IfcOrientedEdge> EdgeList;

		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write(GetType().Name.ToUpper());
			p21File.Write("(");
			EdgeList.WriteToP21(p21File);
			p21File.Write(")");
		}
	}
}
