/*
 * Holds six stiffness values for a boundary node condition and writes them, after the inherited
 * Name, as one STEP Part 21 record. WriteToP21 writes the upper-cased runtime type name and then
 * each attribute at a fixed position, separated by commas. An unset value is written as "$", a
 * derived one as "*", and any other value through its own WriteToP21. The fields start as default,
 * so a fresh instance writes IFCBOUNDARYNODECONDITION($,$,$,$,$,$,$).
 */
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcBoundaryNodeCondition : IfcBoundaryCondition
	{
						/// <summary>
						/// The linear stiffnesses along X, Y and Z and the rotational ones about X,
						/// Y and Z fill argument positions two to seven.
						/// </summary>
						[ImmediateAttribute]
		public IfcLinearStiffnessMeasure LinearStiffnessX = default;
		[ImmediateAttribute]
		public IfcLinearStiffnessMeasure LinearStiffnessY = default;
		[ImmediateAttribute]
		public IfcLinearStiffnessMeasure LinearStiffnessZ = default;
		[ImmediateAttribute]
		public IfcRotationalStiffnessMeasure RotationalStiffnessX = default;
		[ImmediateAttribute]
		public IfcRotationalStiffnessMeasure RotationalStiffnessY = default;
		[ImmediateAttribute]
		public IfcRotationalStiffnessMeasure RotationalStiffnessZ = default;

				/** empty constructor used during deserialization */
		public IfcBoundaryNodeCondition() { }

		/// <summary>
		/// Only the type name and the bracketed argument list are written here, with no instance
		/// label or closing semicolon.
		/// </summary>
		public override void WriteToP21(System.IO.StreamWriter p21File)
		{
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");

			// Name comes from the base class and must stay first, because Part 21 arguments are
			// matched by position.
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

			p21File.Write(")");
		}
	}
}
