/*
 * A box given by a corner point and three dimensions, written as a four-argument Part 21 record in
 * the order Corner, XDim, YDim, ZDim. A fresh instance writes IFCBOUNDINGBOX($,$,$,$).
 */
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcBoundingBox : IfcGeometricRepresentationItem
	{
						[ImmediateAttribute]
		public IfcCartesianPoint Corner = default;
		[ImmediateAttribute]
		public IfcPositiveLengthMeasure XDim = default;
		[ImmediateAttribute]
		public IfcPositiveLengthMeasure YDim = default;
		[ImmediateAttribute]
		public IfcPositiveLengthMeasure ZDim = default;

				/** empty constructor used during deserialization */
		public IfcBoundingBox() { }

		public override void WriteToP21(System.IO.StreamWriter p21File)
		{
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");

			// Corner is another entity, so it is written as "#" plus its EIN rather than inline;
			// an EIN of 12 gives #12. The three dimensions are values and write themselves.
			if (this.Corner == null) p21File.Write("$");
			else if (this.Corner.IsDerived) p21File.Write("*");
			else p21File.Write("#" + this.Corner.EIN);
			p21File.Write(",");

			if (this.XDim == null) p21File.Write("$");
			else if (this.XDim.IsDerived) p21File.Write("*");
			else this.XDim.WriteToP21(p21File);
			p21File.Write(",");

			if (this.YDim == null) p21File.Write("$");
			else if (this.YDim.IsDerived) p21File.Write("*");
			else this.YDim.WriteToP21(p21File);
			p21File.Write(",");

			if (this.ZDim == null) p21File.Write("$");
			else if (this.ZDim.IsDerived) p21File.Write("*");
			else this.ZDim.WriteToP21(p21File);

			p21File.Write(")");
		}
	}
}
