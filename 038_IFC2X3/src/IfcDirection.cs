/*
 * Holds a direction's ratios as a list of REAL built from two or three doubles, and writes itself
 * as its upper-cased runtime type name around that list.
 */
namespace IFC2X3
{
	using System;
	using System.IO;
	using System.Collections.Generic;
	using EbInstanceModel;

	/// <summary>
	/// Entity IFC2X3.IfcDirection: a direction by its two or three ratios, not normalised.
	/// </summary>
	public class IfcDirection : IfcGeometricRepresentationItem
	{
		[ImmediateAttribute()]
		public List<REAL> DirectionRatios;

		/// <summary>
		/// Leaves DirectionRatios null, so it must be set before WriteToP21 is called.
		/// </summary>
		public IfcDirection() { }

		public IfcDirection(double x, double y)
		{
			DirectionRatios = new List<REAL> { x, y };
		}

		public IfcDirection(double x, double y, double z)
		{
			DirectionRatios = new List<REAL> { x, y, z };
		}

		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
			this.DirectionRatios.WriteToP21(p21File);
			p21File.Write(")");
		}
	}
}
