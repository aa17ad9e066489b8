/*
 * Extends the open profile with a Thickness measure and writes four attributes in order:
 * ProfileType, ProfileName, the Curve reference, then Thickness.
 */
namespace IFC2X3
{
	using System;
	using System.IO;
	using EbInstanceModel;

	/// <summary>
	/// Entity IFC2X3.IfcCenterLineProfileDef
	/// </summary>
	public class IfcCenterLineProfileDef : IfcArbitraryOpenProfileDef
	{
		[ImmediateAttribute()]
		public IFC2X3.IfcPositiveLengthMeasure Thickness;
	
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
			if (this.Curve == null)
				p21File.Write("$");
			else if (this.Curve.IsDerived)
				p21File.Write("*");
			else
				p21File.Write("#" + this.Curve.EIN);
			p21File.Write(",");
			// Thickness is appended last. Unlike Curve, it writes its own value instead of a #EIN
			// reference, and a null Thickness leaves $ so the record still has four slots.
			if (this.Thickness == null)
				p21File.Write("$");
			else if (this.Thickness.IsDerived)
				p21File.Write("*");
			else
				this.Thickness.WriteToP21(p21File);
			p21File.Write(")");
		}
	}
}
