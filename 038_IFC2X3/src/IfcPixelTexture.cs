/*
 * Describes a texture given as raw pixel data and writes it as one eight-value Part 21 record. The
 * first four values come from IfcSurfaceTexture fields and are written in the order RepeatS,
 * RepeatT, TextureType, TextureTransform. They are followed by Width, Height, ColourComponents and
 * the Pixel list. Of these, TextureTransform is written as a reference, # plus its EIN. The other
 * single values are written inline, and the list goes through its own writer.
 */
using System;
using System.Collections.Generic;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcPixelTexture : IfcSurfaceTexture
    {
        [ImmediateAttribute]
        public IfcInteger Width;

        [ImmediateAttribute]
        public IfcInteger Height;

        [ImmediateAttribute]
        public IfcInteger ColourComponents;

        [ImmediateAttribute]
        public List<BINARY> Pixel;

        public IfcPixelTexture() { }

        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // Each single-valued slot follows the same rule: $ when null, * when derived,
            // otherwise the value's own output. The inherited slots have to come first because the
            // record is positional.
            if (RepeatS == null)
                p21File.Write("$");
            else if (RepeatS.IsDerived)
                p21File.Write("*");
            else
                RepeatS.WriteToP21(p21File);
            p21File.Write(",");
            if (RepeatT == null)
                p21File.Write("$");
            else if (RepeatT.IsDerived)
                p21File.Write("*");
            else
                RepeatT.WriteToP21(p21File);
            p21File.Write(",");
            if (TextureType == null)
                p21File.Write("$");
            else if (TextureType.IsDerived)
                p21File.Write("*");
            else
                TextureType.WriteToP21(p21File);
            p21File.Write(",");
            if (TextureTransform == null)
                p21File.Write("$");
            else if (TextureTransform.IsDerived)
                p21File.Write("*");
            else
                p21File.Write("#" + TextureTransform.EIN);
            p21File.Write(",");
            if (Width == null)
                p21File.Write("$");
            else if (Width.IsDerived)
                p21File.Write("*");
            else
                Width.WriteToP21(p21File);
            p21File.Write(",");
            if (Height == null)
                p21File.Write("$");
            else if (Height.IsDerived)
                p21File.Write("*");
            else
                Height.WriteToP21(p21File);
            p21File.Write(",");
            if (ColourComponents == null)
                p21File.Write("$");
            else if (ColourComponents.IsDerived)
                p21File.Write("*");
            else
                ColourComponents.WriteToP21(p21File);
            p21File.Write(",");
            // Pixel comes last and has no $ or * handling; the list's own WriteToP21 decides what
            // is written for it.
            Pixel.WriteToP21(p21File);

            p21File.Write(")");
        }
    }
}
