/*
 * Serializes a swept surface as a two-attribute Part 21 record of SweptCurve and Position. Each is
 * written as a '#EIN' reference, '$' when null or '*' when derived.
 */
using EbInstanceModel;
using System;
using System.IO;

namespace IFC2X3
{
    public class IfcSweptSurface : IfcSurface
    {
        [ImmediateAttribute]
        public IfcProfileDef SweptCurve;
        [ImmediateAttribute]
        public IfcAxis2Placement3D Position;
        public IfcSweptSurface() : base() { }

        public override void WriteToP21(StreamWriter p21File)
        {
            // The tag uses the runtime type, so a subclass without its own override would print
            // its own name with only these two attributes.
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("("); if (SweptCurve == null) p21File.Write("$"); else { if (SweptCurve.IsDerived) p21File.Write("*"); else p21File.Write("#" + (SweptCurve.EIN)); }
            p21File.Write(","); if (Position == null) p21File.Write("$"); else { if (Position.IsDerived) p21File.Write("*"); else p21File.Write("#" + (Position.EIN)); }
            p21File.Write(")");
        }

    }
}
