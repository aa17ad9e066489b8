/*
 * Writes an edge curve as a four-value STEP Part 21 record: the two inherited vertex references,
 * the EdgeGeometry curve reference, then SameSense written inline.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcEdgeCurve : IfcEdge
	{
		[ImmediateAttribute]
		public IfcCurve EdgeGeometry;
		[ImmediateAttribute]
		public BOOLEAN SameSense;

		/// <summary>
		/// Repeats the two vertex blocks of IfcEdge rather than calling the base method, which
		/// would close the record after two values.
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
			if (EdgeGeometry is null)
			{
				p21File.Write("$");
			}
			else if (EdgeGeometry.IsDerived)
			{
				p21File.Write("*");
			}
			else
			{
				p21File.Write("#" + EdgeGeometry.EIN);
			}
			p21File.Write(",");
			if (SameSense is null)
			{
				p21File.Write("$");
			}
			else if (SameSense.IsDerived)
			{
				p21File.Write("*");
			}
			else
			{
				// SameSense is a value, not an instance, so it writes its own text instead of a
				// "#" reference.
				SameSense.WriteToP21(p21File);
			}
			p21File.Write(")");
		}
	}
}
