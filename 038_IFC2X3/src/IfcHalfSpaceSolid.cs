/*
 * A half-space solid defined by a base surface and an agreement flag, written as a two-argument
 * Part 21 record.
 */
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcHalfSpaceSolid : IfcGeometricRepresentationItem
	{
						[ImmediateAttribute]
		public IfcSurface BaseSurface = default;
		[ImmediateAttribute]
		public BOOLEAN AgreementFlag = default;

				/** empty constructor used during deserialization */
		public IfcHalfSpaceSolid() { }

		public override void WriteToP21(System.IO.StreamWriter p21File)
		{
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");

			// BaseSurface is an entity and is written as a reference such as #5; AgreementFlag is
			// a BOOLEAN value that writes itself. A fresh instance gives IFCHALFSPACESOLID($,$).
			if (this.BaseSurface == null) p21File.Write("$");
			else if (this.BaseSurface.IsDerived) p21File.Write("*");
			else p21File.Write("#" + this.BaseSurface.EIN);
			p21File.Write(",");

			if (this.AgreementFlag == null) p21File.Write("$");
			else if (this.AgreementFlag.IsDerived) p21File.Write("*");
			else this.AgreementFlag.WriteToP21(p21File);

			p21File.Write(")");
		}
	}
}
