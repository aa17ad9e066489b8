/*
 * A surface trimmed from a basis surface by two parameter pairs and two sense flags, written as a
 * seven-argument Part 21 record. The order of the writes fixes the positions: BasisSurface, U1,
 * V1, U2, V2, Usense, Vsense. Readers match arguments by position, so reordering the writes would
 * move values into the wrong slots.
 */
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcRectangularTrimmedSurface : IfcBoundedSurface
	{
						/// <summary>
						/// Only BasisSurface is an entity and is written as a #EIN reference; the
						/// four parameter values and the two BOOLEAN flags write themselves.
						/// </summary>
						[ImmediateAttribute]
		public IfcSurface BasisSurface = default;
		[ImmediateAttribute]
		public IfcParameterValue U1 = default;
		[ImmediateAttribute]
		public IfcParameterValue V1 = default;
		[ImmediateAttribute]
		public IfcParameterValue U2 = default;
		[ImmediateAttribute]
		public IfcParameterValue V2 = default;
		[ImmediateAttribute]
		public BOOLEAN Usense = default;
		[ImmediateAttribute]
		public BOOLEAN Vsense = default;

				/** empty constructor used during deserialization */
		public IfcRectangularTrimmedSurface() { }

		/// <summary>
		/// With nothing set, the output is IFCRECTANGULARTRIMMEDSURFACE($,$,$,$,$,$,$).
		/// </summary>
		public override void WriteToP21(System.IO.StreamWriter p21File)
		{
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");

			if (this.BasisSurface == null) p21File.Write("$");
			else if (this.BasisSurface.IsDerived) p21File.Write("*");
			else p21File.Write("#" + this.BasisSurface.EIN);
			p21File.Write(",");

			if (this.U1 == null) p21File.Write("$");
			else if (this.U1.IsDerived) p21File.Write("*");
			else this.U1.WriteToP21(p21File);
			p21File.Write(",");

			if (this.V1 == null) p21File.Write("$");
			else if (this.V1.IsDerived) p21File.Write("*");
			else this.V1.WriteToP21(p21File);
			p21File.Write(",");

			if (this.U2 == null) p21File.Write("$");
			else if (this.U2.IsDerived) p21File.Write("*");
			else this.U2.WriteToP21(p21File);
			p21File.Write(",");

			if (this.V2 == null) p21File.Write("$");
			else if (this.V2.IsDerived) p21File.Write("*");
			else this.V2.WriteToP21(p21File);
			p21File.Write(",");

			if (this.Usense == null) p21File.Write("$");
			else if (this.Usense.IsDerived) p21File.Write("*");
			else this.Usense.WriteToP21(p21File);
			p21File.Write(",");

			if (this.Vsense == null) p21File.Write("$");
			else if (this.Vsense.IsDerived) p21File.Write("*");
			else this.Vsense.WriteToP21(p21File);

			p21File.Write(")");
		}
	}
}
