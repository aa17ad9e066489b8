/*
 * A curve trimmed from a basis curve at two ends, written as a five-argument Part 21 record in the
 * order BasisCurve, Trim1, Trim2, SenseAgreement, MasterRepresentation. BasisCurve is written as a
 * #EIN reference.
 */
using EbInstanceModel;
using System.Collections.Generic;

namespace IFC2X3
{
	public class IfcTrimmedCurve : IfcBoundedCurve
	{
						[ImmediateAttribute]
		public IfcCurve BasisCurve = default;
		/// <summary>
		/// Each trim end is a list of trimming selects rather than a single value, and neither list
		/// has an initialiser.
		/// </summary>
		[ImmediateAttribute]
		public System.Collections.Generic.List<IfcTrimmingSelect> Trim1;
		[ImmediateAttribute]
		public System.Collections.Generic.List<IfcTrimmingSelect> Trim2;
		[ImmediateAttribute]
		public BOOLEAN SenseAgreement = default;
		[ImmediateAttribute]
		public IfcTrimmingPreference MasterRepresentation = default;

				/** empty constructor used during deserialization */
		public IfcTrimmedCurve() { }

		public override void WriteToP21(System.IO.StreamWriter p21File)
		{
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");

			if (this.BasisCurve == null) p21File.Write("$");
			else if (this.BasisCurve.IsDerived) p21File.Write("*");
			else p21File.Write("#" + this.BasisCurve.EIN);
			p21File.Write(",");

			// Both trim lists write themselves through the list WriteToP21 extension method,
			// without the "$" or "*" branches used for the single-valued attributes around them.
			Trim1.WriteToP21(p21File);
			p21File.Write(",");

			Trim2.WriteToP21(p21File);
			p21File.Write(",");

			if (this.SenseAgreement == null) p21File.Write("$");
			else if (this.SenseAgreement.IsDerived) p21File.Write("*");
			else this.SenseAgreement.WriteToP21(p21File);
			p21File.Write(",");

			if (this.MasterRepresentation == null) p21File.Write("$");
			else if (this.MasterRepresentation.IsDerived) p21File.Write("*");
			else this.MasterRepresentation.WriteToP21(p21File);

			p21File.Write(")");
		}
	}
}
