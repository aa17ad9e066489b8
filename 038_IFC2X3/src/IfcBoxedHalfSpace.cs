/*
 * A half-space solid that also carries an enclosing bounding box. Its record repeats the inherited
 * BaseSurface and AgreementFlag and then adds Enclosure as a third argument.
 */
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcBoxedHalfSpace : IfcHalfSpaceSolid
	{
						[ImmediateAttribute]
		public IfcBoundingBox Enclosure = default;

				/** empty constructor used during deserialization */
		public IfcBoxedHalfSpace() { }

		/// <summary>
		/// Written in full rather than through the base method, whose closing parenthesis would
		/// leave no room for Enclosure. Enclosure is a reference, so an EIN of 7 gives #7.
		/// </summary>
		public override void WriteToP21(System.IO.StreamWriter p21File)
		{
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");

			if (this.BaseSurface == null) p21File.Write("$");
			else if (this.BaseSurface.IsDerived) p21File.Write("*");
			else p21File.Write("#" + this.BaseSurface.EIN);
			p21File.Write(",");

			if (this.AgreementFlag == null) p21File.Write("$");
			else if (this.AgreementFlag.IsDerived) p21File.Write("*");
			else this.AgreementFlag.WriteToP21(p21File);
			p21File.Write(",");

			if (this.Enclosure == null) p21File.Write("$");
			else if (this.Enclosure.IsDerived) p21File.Write("*");
			else p21File.Write("#" + this.Enclosure.EIN);

			p21File.Write(")");
		}
	}
}
