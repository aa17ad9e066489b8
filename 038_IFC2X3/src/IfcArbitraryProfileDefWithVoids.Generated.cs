/*
 * Extends the closed profile with a list of inner curves and writes a four-slot P21 record. The
 * inherited ProfileType, ProfileName and OuterCurve come first, and InnerCurves comes last.
 */
namespace IFC2X3
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using EbInstanceModel;

	/// <summary>
	/// Entity IFC2X3.IfcArbitraryProfileDefWithVoids
	/// </summary>
	public class IfcArbitraryProfileDefWithVoids : IfcArbitraryClosedProfileDef
	{
		[ImmediateAttribute()]
		public List<IFC2X3.IfcCurve> InnerCurves;
	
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
			if (this.OuterCurve == null)
				p21File.Write("$");
			else if (this.OuterCurve.IsDerived)
				p21File.Write("*");
			else
				p21File.Write("#" + this.OuterCurve.EIN);
			p21File.Write(",");
			// InnerCurves goes straight to the list's own WriteToP21 with no $ or * check here, so
			// the list writer alone decides what fills this slot.
			this.InnerCurves.WriteToP21(p21File);
			p21File.Write(")");
		}
	}
}
