/*
 * Holds a closed profile bounded by one outer curve and writes it as a P21 record. The two profile
 * attributes inherited from IfcProfileDef come first and OuterCurve comes third, so the positional
 * order follows the class chain.
 */
namespace IFC2X3
{
	using System;
	using System.IO;
	using EbInstanceModel;

	/// <summary>
	/// Entity IFC2X3.IfcArbitraryClosedProfileDef
	/// </summary>
	public class IfcArbitraryClosedProfileDef : IfcProfileDef
	{
		[ImmediateAttribute()]
		public IFC2X3.IfcCurve OuterCurve;
	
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
			// A present OuterCurve is written as a reference to its instance number, not inline.
			if (this.OuterCurve == null)
				p21File.Write("$");
			else if (this.OuterCurve.IsDerived)
				p21File.Write("*");
			else
				p21File.Write("#" + this.OuterCurve.EIN);
			p21File.Write(")");
		}
	}
}
