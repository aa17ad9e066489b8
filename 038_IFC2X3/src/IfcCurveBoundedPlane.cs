/*
 * A plane bounded by an outer curve and a list of inner curves, written as a three-argument Part
 * 21 record. BasisSurface and OuterBoundary are written as #EIN references.
 */
using EbInstanceModel;
using System.Collections.Generic;

namespace IFC2X3
{
	public class IfcCurveBoundedPlane : IfcBoundedSurface
	{
						[ImmediateAttribute]
		public IfcPlane BasisSurface = default;
		[ImmediateAttribute]
		public IfcCurve OuterBoundary = default;
		/// <summary>
		/// Unlike the single-valued fields, this list has no initialiser, so it stays null until
		/// assigned.
		/// </summary>
		[ImmediateAttribute]
		public System.Collections.Generic.List<IfcCurve> InnerBoundaries;

				/** empty constructor used during deserialization */
		public IfcCurveBoundedPlane() { }

		public override void WriteToP21(System.IO.StreamWriter p21File)
		{
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");

			if (this.BasisSurface == null) p21File.Write("$");
			else if (this.BasisSurface.IsDerived) p21File.Write("*");
			else p21File.Write("#" + this.BasisSurface.EIN);
			p21File.Write(",");

			if (this.OuterBoundary == null) p21File.Write("$");
			else if (this.OuterBoundary.IsDerived) p21File.Write("*");
			else p21File.Write("#" + this.OuterBoundary.EIN);
			p21File.Write(",");

			// The list writes itself through a WriteToP21 extension method rather than through the
			// "$", "*" or #EIN branches used for single attributes.
			InnerBoundaries.WriteToP21(p21File);

			p21File.Write(")");
		}
	}
}
