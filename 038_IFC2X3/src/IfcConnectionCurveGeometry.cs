/*
 * Writes a curve-based connection geometry as a two-attribute Part 21 entity, with the curve on
 * the relating element first and the curve on the related element second.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
public class IfcConnectionCurveGeometry : IfcConnectionGeometry
{

            [ImmediateAttribute]
        public IfcCurveOrEdgeCurve  CurveOnRelatingElement; // is Immediate

            [ImmediateAttribute]
        public IfcCurveOrEdgeCurve  CurveOnRelatedElement; // is Immediate


    #region INSTANCE CODE
    public IfcConnectionCurveGeometry () {}
    #endregion

    #region WRITE METHODS
    public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // Both attributes are select wrappers, so the null and derived tests look at Value. A
            // fully unset instance writes IFCCONNECTIONCURVEGEOMETRY($,$).
            if (this.CurveOnRelatingElement.Value is null)
                p21File.Write("$");
            else if (this.CurveOnRelatingElement.Value.IsDerived)
                p21File.Write("*");
            else
            this.CurveOnRelatingElement.WriteToP21(p21File);
            p21File.Write(",");
            if (this.CurveOnRelatedElement.Value is null)
                p21File.Write("$");
            else if (this.CurveOnRelatedElement.Value.IsDerived)
                p21File.Write("*");
            else
            this.CurveOnRelatedElement.WriteToP21(p21File);
            p21File.Write(")");
        }
        #endregion


    }
}
