/*
 * Writes a point-based connection geometry as a two-attribute Part 21 entity: the point on the
 * relating element, then the point on the related element.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
public class IfcConnectionPointGeometry : IfcConnectionGeometry
{

            /// <summary>
            /// The field order here matches the written slot order. The eccentricity subclass
            /// writes these two first, in the same order, before its own three.
            /// </summary>
            [ImmediateAttribute]
        public IfcPointOrVertexPoint  PointOnRelatingElement; // is Immediate

            [ImmediateAttribute]
        public IfcPointOrVertexPoint  PointOnRelatedElement; // is Immediate


    #region INSTANCE CODE
    public IfcConnectionPointGeometry () {}
    #endregion

    #region WRITE METHODS
    public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.PointOnRelatingElement.Value is null)
                p21File.Write("$");
            else if (this.PointOnRelatingElement.Value.IsDerived)
                p21File.Write("*");
            else
            this.PointOnRelatingElement.WriteToP21(p21File);
            p21File.Write(",");
            if (this.PointOnRelatedElement.Value is null)
                p21File.Write("$");
            else if (this.PointOnRelatedElement.Value.IsDerived)
                p21File.Write("*");
            else
            this.PointOnRelatedElement.WriteToP21(p21File);
            p21File.Write(")");
        }
        #endregion


    }
}
