/*
 * Base for the profile classes here. It writes a two-slot record of ProfileType and ProfileName,
 * and every subclass shown writes these two first, before its own attributes.
 */
namespace IFC2X3
{
	using System;
	using System.IO;
	using EbInstanceModel;

	/// <summary>
	/// Entity IFC2X3.IfcProfileDef
	/// </summary>
	public class IfcProfileDef : P21Instance
	{
		[ImmediateAttribute()]
		public IFC2X3.IfcProfileTypeEnum ProfileType;
	
		[ImmediateAttribute()]
		public IFC2X3.IfcLabel ProfileName;
	
		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
			// Both are values rather than references, so each one is written through its own
			// WriteToP21.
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
			p21File.Write(")");
		}
	}
}
