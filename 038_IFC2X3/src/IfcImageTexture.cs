/*
 * Adds a URL reference to a surface texture and writes the texture as a Part 21 record. The four
 * inherited texture attributes come first: TextureTransform is written as an entity reference and
 * the other three as values. UrlReference is appended last.
 */
using System;
using System.IO;
using EbInstanceModel;


namespace IFC2X3
{
    public class IfcImageTexture : IFC2X3.IfcSurfaceTexture {
        [ImmediateAttribute] 
        public IFC2X3.IfcIdentifier UrlReference;

        public IfcImageTexture() : base() { }

        public override void WriteToP21(StreamWriter p21File)
        {
			p21File.Write(GetType().Name.ToUpper());
			p21File.Write("(");
            { if(RepeatS==null) p21File.Write("$"); else if (RepeatS.IsDerived) p21File.Write("*"); else RepeatS.WriteToP21(p21File); }
			p21File.Write(",");
            { if(RepeatT==null) p21File.Write("$"); else if (RepeatT.IsDerived) p21File.Write("*"); else RepeatT.WriteToP21(p21File); }
			p21File.Write(",");
            { if(TextureType==null) p21File.Write("$"); else if (TextureType.IsDerived) p21File.Write("*"); else TextureType.WriteToP21(p21File); }
			p21File.Write(",");
            // TextureTransform is the only reference among the five attributes, so it prints "#"
            // plus its EIN, for example "#12", instead of using a value writer.
            if(TextureTransform==null) p21File.Write("$"); else if (TextureTransform.IsDerived) p21File.Write("*"); else p21File.Write("#"+TextureTransform.EIN);
			p21File.Write(",");
            { if(UrlReference==null) p21File.Write("$"); else if (UrlReference.IsDerived) p21File.Write("*"); else UrlReference.WriteToP21(p21File); }
			p21File.Write(")");
        }
    }
}
