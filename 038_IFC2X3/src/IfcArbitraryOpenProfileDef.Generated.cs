/*
 * Holds an open profile along one bounded curve and writes it as a three-slot P21 record:
 * ProfileType, ProfileName, then Curve, in the order the class chain adds them.
 */
namespace IFC2X3
{
	using System;
	using System.IO;
	using EbInstanceModel;

	/// <summary>
	/// Entity IFC2X3.IfcArbitraryOpenProfileDef
	/// </summary>
	public class IfcArbitraryOpenProfileDef : IfcProfileDef
	{
		[ImmediateAttribute()]
		public IFC2X3.IfcBoundedCurve Curve;
	
		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
			if (this.ProfileType == null)
				p21File.Write("$");
			else if (this.ProfileType.IsDerived)
				p21File.Write("*");
			else
				this.ProfileType.WriteToP21(p21File);
			p21File.Write(",");
			if (this.ProfileName == null)
				p21File.Write("$");
			else if (this.ProfileName.IsDerived)
				p21File.Write("*");
			else
				this.ProfileName.WriteToP21(p21File);
			p21File.Write(",");
			// If Curve is instance 7 and both profile attributes are null, the output is
			// IFCARBITRARYOPENPROFILEDEF($,$,#7).
			if (this.Curve == null)
				p21File.Write("$");
			else if (this.Curve.IsDerived)
				p21File.Write("*");
			else
				p21File.Write("#" + this.Curve.EIN);
			p21File.Write(")");
		}
	}
}
