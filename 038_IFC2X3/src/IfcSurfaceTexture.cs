/*
 * Writes a surface texture as a Part 21 record of four values: RepeatS, RepeatT, TextureType and
 * TextureTransform. The first three are written by value, and the transform, being another
 * instance, as "#" plus its EIN.
 */
using System;
using System.IO;
//  Referenced schema files
using EbInstanceModel;

namespace IFC2X3 {
	/// <summary>
	/// IfcBlobTexture inherits these four fields and writes them first, in the same order, before
	/// its own two.
	/// </summary>
	public class IfcSurfaceTexture : P21Instance {
		[ImmediateAttribute]
		public BOOLEAN RepeatS;
		[ImmediateAttribute]
		public BOOLEAN RepeatT;
		[ImmediateAttribute]
		public IfcSurfaceTextureEnum TextureType;
		[ImmediateAttribute]
		public IfcCartesianTransformationOperator2D TextureTransform;
	    public IfcSurfaceTexture() {
	    }
		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
			if (this.RepeatS == null) p21File.Write("$"); else if (this.RepeatS.IsDerived) p21File.Write("*"); else this.RepeatS.WriteToP21(p21File);
			p21File.Write(",");
			if (this.RepeatT == null) p21File.Write("$"); else if (this.RepeatT.IsDerived) p21File.Write("*"); else this.RepeatT.WriteToP21(p21File);
			p21File.Write(",");
			if (this.TextureType == null) p21File.Write("$"); else if (this.TextureType.IsDerived) p21File.Write("*"); else this.TextureType.WriteToP21(p21File);
			p21File.Write(",");
			// A null transform writes "$" here, so the record ends with ",$)".
			if (this.TextureTransform == null) p21File.Write("$"); else if (this.TextureTransform.IsDerived) p21File.Write("*"); else p21File.Write("#" + this.TextureTransform.EIN);
			p21File.Write(")");
		}
	}
}
