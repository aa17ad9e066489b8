/*
 * Writes a loop as an attribute-free STEP Part 21 record, e.g. "IFCLOOP()".
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcLoop : IfcTopologicalRepresentationItem
	{
		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write(GetType().Name.ToUpper());
			p21File.Write("(");
			p21File.Write(")");
		}
	}
}
