/*
 * Serializes surface lighting colours as a four-attribute Part 21 record. It derives straight from
 * P21Instance, so the four colour fields declared here are the whole record. Each is written as a
 * '#EIN' reference, '$' when unset or '*' when derived.
 */
using EbInstanceModel;
using System;
using System.IO;

namespace IFC2X3
{
    public class IfcSurfaceStyleLighting : P21Instance
    {
        /// <summary>
        /// Position 1; the declaration order of the four colours is the write order.
        /// </summary>
        [ImmediateAttribute]
        public IfcColourRgb DiffuseTransmissionColour;
        [ImmediateAttribute]
        public IfcColourRgb DiffuseReflectionColour;
        [ImmediateAttribute]
        public IfcColourRgb TransmissionColour;
        [ImmediateAttribute]
        public IfcColourRgb ReflectanceColour;
        public IfcSurfaceStyleLighting() : base() { }

        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("("); if (DiffuseTransmissionColour == null) p21File.Write("$"); else { if (DiffuseTransmissionColour.IsDerived) p21File.Write("*"); else p21File.Write("#" + (DiffuseTransmissionColour.EIN)); }
            p21File.Write(","); if (DiffuseReflectionColour == null) p21File.Write("$"); else { if (DiffuseReflectionColour.IsDerived) p21File.Write("*"); else p21File.Write("#" + (DiffuseReflectionColour.EIN)); }
            p21File.Write(","); if (TransmissionColour == null) p21File.Write("$"); else { if (TransmissionColour.IsDerived) p21File.Write("*"); else p21File.Write("#" + (TransmissionColour.EIN)); }
            p21File.Write(","); if (ReflectanceColour == null) p21File.Write("$"); else { if (ReflectanceColour.IsDerived) p21File.Write("*"); else p21File.Write("#" + (ReflectanceColour.EIN)); }
            // Example: with only ReflectanceColour set, at EIN 20, the arguments read
            // '($,$,$,#20)'.
            p21File.Write(")");
        }

    }
}
