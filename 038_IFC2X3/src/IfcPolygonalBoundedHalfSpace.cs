/*
 * A half-space solid bounded by a polygon, written as a Part 21 record of four attributes. First
 * come the inherited base surface reference and agreement flag, then its own position and boundary
 * references.
 */
using System;
using System.IO;
using EbInstanceModel;


namespace IFC2X3
{
    public class IfcPolygonalBoundedHalfSpace : IFC2X3.IfcHalfSpaceSolid {
        [ImmediateAttribute] 
        public IFC2X3.IfcAxis2Placement3D Position;
        [ImmediateAttribute] 
        public IFC2X3.IfcBoundedCurve PolygonalBoundary;

        public IfcPolygonalBoundedHalfSpace() : base() { }

        public override void WriteToP21(StreamWriter p21File)
        {
			p21File.Write(GetType().Name.ToUpper());
			p21File.Write("(");
            if(BaseSurface==null) p21File.Write("$"); else if (BaseSurface.IsDerived) p21File.Write("*"); else p21File.Write("#"+BaseSurface.EIN);
			p21File.Write(",");
            { if(AgreementFlag==null) p21File.Write("$"); else if (AgreementFlag.IsDerived) p21File.Write("*"); else AgreementFlag.WriteToP21(p21File); }
			p21File.Write(",");
            if(Position==null) p21File.Write("$"); else if (Position.IsDerived) p21File.Write("*"); else p21File.Write("#"+Position.EIN);
			p21File.Write(",");
            // Entity references print as "#" and the target's EIN, so the output only stays
            // consistent if each referenced instance is written under that same EIN.
            if(PolygonalBoundary==null) p21File.Write("$"); else if (PolygonalBoundary.IsDerived) p21File.Write("*"); else p21File.Write("#"+PolygonalBoundary.EIN);
			p21File.Write(")");
        }
    }
}
