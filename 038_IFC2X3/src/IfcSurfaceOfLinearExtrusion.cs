/*
 * Serializes a surface of linear extrusion as a four-attribute Part 21 record, repeating the two
 * IfcSweptSurface attributes before its own ExtrudedDirection and Depth.
 */
using EbInstanceModel;
using System;
using System.IO;

namespace IFC2X3
{
    public class IfcSurfaceOfLinearExtrusion : IfcSweptSurface
    {
        [ImmediateAttribute]
        public IfcDirection ExtrudedDirection;
        /// <summary>
        /// Depth is a measure written inline at position 4, unlike ExtrudedDirection, which is a
        /// '#EIN' reference.
        /// </summary>
        [ImmediateAttribute]
        public IfcLengthMeasure Depth;
        public IfcSurfaceOfLinearExtrusion() : base() { }

        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(GetType().Name.ToUpper());
            // This override writes SweptCurve and Position itself rather than calling the parent,
            // so a change to the parent's record layout must be mirrored here.
            p21File.Write("("); if (SweptCurve == null) p21File.Write("$"); else { if (SweptCurve.IsDerived) p21File.Write("*"); else p21File.Write("#" + (SweptCurve.EIN)); }
            p21File.Write(","); if (Position == null) p21File.Write("$"); else { if (Position.IsDerived) p21File.Write("*"); else p21File.Write("#" + (Position.EIN)); }
            p21File.Write(","); if (ExtrudedDirection == null) p21File.Write("$"); else { if (ExtrudedDirection.IsDerived) p21File.Write("*"); else p21File.Write("#" + (ExtrudedDirection.EIN)); }
            p21File.Write(","); if (Depth == null) p21File.Write("$"); else { if (Depth.IsDerived) p21File.Write("*"); else Depth.WriteToP21(p21File); }
            p21File.Write(")");
        }

    }
}
