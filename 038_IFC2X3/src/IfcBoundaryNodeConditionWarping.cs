/*
 * Adds a warping stiffness to the node condition and writes it as an eighth Part 21 argument. The
 * override repeats all the inherited attributes instead of calling the base method. The base
 * method writes its closing parenthesis after the seventh value, and the new argument has to sit
 * inside the same list.
 */
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcBoundaryNodeConditionWarping : IfcBoundaryNodeCondition
	{
						/// <summary>
						/// Null until set, and then written as "$".
						/// </summary>
						[ImmediateAttribute]
		public IfcWarpingMomentMeasure WarpingStiffness = default;

				/** empty constructor used during deserialization */
		public IfcBoundaryNodeConditionWarping() { }

		/// <summary>
		/// A fresh instance writes IFCBOUNDARYNODECONDITIONWARPING($,$,$,$,$,$,$,$), and the first
		/// seven positions must keep the parent's order.
		/// </summary>
		public override void WriteToP21(System.IO.StreamWriter p21File)
		{
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");

			if (this.Name == null) p21File.Write("$");
			else if (this.Name.IsDerived) p21File.Write("*");
			else this.Name.WriteToP21(p21File);
			p21File.Write(",");

			if (this.LinearStiffnessX == null) p21File.Write("$");
			else if (this.LinearStiffnessX.IsDerived) p21File.Write("*");
			else this.LinearStiffnessX.WriteToP21(p21File);
			p21File.Write(",");

			if (this.LinearStiffnessY == null) p21File.Write("$");
			else if (this.LinearStiffnessY.IsDerived) p21File.Write("*");
			else this.LinearStiffnessY.WriteToP21(p21File);
			p21File.Write(",");

			if (this.LinearStiffnessZ == null) p21File.Write("$");
			else if (this.LinearStiffnessZ.IsDerived) p21File.Write("*");
			else this.LinearStiffnessZ.WriteToP21(p21File);
			p21File.Write(",");

			if (this.RotationalStiffnessX == null) p21File.Write("$");
			else if (this.RotationalStiffnessX.IsDerived) p21File.Write("*");
			else this.RotationalStiffnessX.WriteToP21(p21File);
			p21File.Write(",");

			if (this.RotationalStiffnessY == null) p21File.Write("$");
			else if (this.RotationalStiffnessY.IsDerived) p21File.Write("*");
			else this.RotationalStiffnessY.WriteToP21(p21File);
			p21File.Write(",");

			if (this.RotationalStiffnessZ == null) p21File.Write("$");
			else if (this.RotationalStiffnessZ.IsDerived) p21File.Write("*");
			else this.RotationalStiffnessZ.WriteToP21(p21File);
			// This comma separates the last inherited value from the warping stiffness; without it
			// the two arguments would run together.
			p21File.Write(",");

			if (this.WarpingStiffness == null) p21File.Write("$");
			else if (this.WarpingStiffness.IsDerived) p21File.Write("*");
			else this.WarpingStiffness.WriteToP21(p21File);

			p21File.Write(")");
		}
	}
}
