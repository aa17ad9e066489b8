/*
 * Serializes a blob texture as a Part 21 record of six values. The four inherited texture
 * attributes RepeatS, RepeatT, TextureType and TextureTransform come first, then the local
 * RasterFormat and RasterCode.
 */
using System;
using System.IO;
//  Referenced schema files
using EbInstanceModel;

namespace IFC2X3 {
	public class IfcBlobTexture : IfcSurfaceTexture {
		/// <summary>
		/// RasterFormat is the fifth value and RasterCode the sixth. Both are written through their
		/// own WriteToP21 rather than as references.
		/// </summary>
		[ImmediateAttribute]
		public IfcIdentifier RasterFormat;
		[ImmediateAttribute]
		public BOOLEAN RasterCode;
	    public IfcBlobTexture() {
	    }
		public override void WriteToP21(StreamWriter p21File)
		{
			// GetType() yields the runtime class, so a subclass that inherits this method without
			// overriding it would print its own name, not IFCBLOBTEXTURE.
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
			if (this.RepeatS == null) p21File.Write("$"); else if (this.RepeatS.IsDerived) p21File.Write("*"); else this.RepeatS.WriteToP21(p21File);
			p21File.Write(",");
			if (this.RepeatT == null) p21File.Write("$"); else if (this.RepeatT.IsDerived) p21File.Write("*"); else this.RepeatT.WriteToP21(p21File);
			p21File.Write(",");
			if (this.TextureType == null) p21File.Write("$"); else if (this.TextureType.IsDerived) p21File.Write("*"); else this.TextureType.WriteToP21(p21File);
			p21File.Write(",");
			// TextureTransform is another instance, so it is written as "#" plus its EIN; for
			// example, EIN 40 gives "#40".
			if (this.TextureTransform == null) p21File.Write("$"); else if (this.TextureTransform.IsDerived) p21File.Write("*"); else p21File.Write("#" + this.TextureTransform.EIN);
			p21File.Write(",");
			if (this.RasterFormat == null) p21File.Write("$"); else if (this.RasterFormat.IsDerived) p21File.Write("*"); else this.RasterFormat.WriteToP21(p21File);
			p21File.Write(",");
			if (this.RasterCode == null) p21File.Write("$"); else if (this.RasterCode.IsDerived) p21File.Write("*"); else this.RasterCode.WriteToP21(p21File);
			p21File.Write(")");
		}
	}
}
