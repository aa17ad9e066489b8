/*
 * Serializes a solid swept along a curve on a surface as one Part 21 record of six attributes: the
 * inherited SweptArea and Position, then the four fields declared here, in declaration order.
 * Directrix, ReferenceSurface and the inherited pair are written as '#EIN' references, while the
 * two parameters write themselves inline.
 */
using EbInstanceModel;
using System;
using System.IO;

namespace IFC2X3
{
    public class IfcSurfaceCurveSweptAreaSolid : IfcSweptAreaSolid
    {
        [ImmediateAttribute]
        public IfcCurve Directrix;
        /// <summary>
        /// StartParam and EndParam are written at positions 4 and 5, between Directrix and
        /// ReferenceSurface.
        /// </summary>
        [ImmediateAttribute]
        public IfcParameterValue StartParam;
        [ImmediateAttribute]
        public IfcParameterValue EndParam;
        [ImmediateAttribute]
        public IfcSurface ReferenceSurface;
        public IfcSurfaceCurveSweptAreaSolid() : base() { }

        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(GetType().Name.ToUpper());
            // A null SweptArea writes '$'; one with EIN 3 writes '#3'.
            p21File.Write("("); if (SweptArea == null) p21File.Write("$"); else { if (SweptArea.IsDerived) p21File.Write("*"); else p21File.Write("#" + (SweptArea.EIN)); }
            p21File.Write(","); if (Position == null) p21File.Write("$"); else { if (Position.IsDerived) p21File.Write("*"); else p21File.Write("#" + (Position.EIN)); }
            p21File.Write(","); if (Directrix == null) p21File.Write("$"); else { if (Directrix.IsDerived) p21File.Write("*"); else p21File.Write("#" + (Directrix.EIN)); }
            p21File.Write(","); if (StartParam == null) p21File.Write("$"); else { if (StartParam.IsDerived) p21File.Write("*"); else StartParam.WriteToP21(p21File); }
            p21File.Write(","); if (EndParam == null) p21File.Write("$"); else { if (EndParam.IsDerived) p21File.Write("*"); else EndParam.WriteToP21(p21File); }
            p21File.Write(","); if (ReferenceSurface == null) p21File.Write("$"); else { if (ReferenceSurface.IsDerived) p21File.Write("*"); else p21File.Write("#" + (ReferenceSurface.EIN)); }
            p21File.Write(")");
        }

    }
}
