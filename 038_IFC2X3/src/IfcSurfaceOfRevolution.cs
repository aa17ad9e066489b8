/*
 * Serializes a surface of revolution as a three-attribute Part 21 record: the inherited SweptCurve
 * and Position, then AxisPosition. Each is written as a '#EIN' reference, '$' when null or '*'
 * when derived.
 */
using EbInstanceModel;
using System;
using System.IO;

namespace IFC2X3
{
    public class IfcSurfaceOfRevolution : IfcSweptSurface
    {
        [ImmediateAttribute]
        public IfcAxis1Placement AxisPosition;
        public IfcSurfaceOfRevolution() : base() { }

        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("("); if (SweptCurve == null) p21File.Write("$"); else { if (SweptCurve.IsDerived) p21File.Write("*"); else p21File.Write("#" + (SweptCurve.EIN)); }
            p21File.Write(","); if (Position == null) p21File.Write("$"); else { if (Position.IsDerived) p21File.Write("*"); else p21File.Write("#" + (Position.EIN)); }
            // For example, an AxisPosition with EIN 9 ends the record with ',#9)'.
            p21File.Write(","); if (AxisPosition == null) p21File.Write("$"); else { if (AxisPosition.IsDerived) p21File.Write("*"); else p21File.Write("#" + (AxisPosition.EIN)); }
            p21File.Write(")");
        }

    }
}
