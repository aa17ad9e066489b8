/*
 * Writes a point connection with offsets as a five-attribute Part 21 entity. The two point selects
 * inherited from the point-geometry base are written first, followed by the three eccentricity
 * lengths for X, Y and Z. The override writes the base's two slots itself instead of appending to
 * the base writer's output, because that writer closes the parenthesis right after its second
 * slot.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
public class IfcConnectionPointEccentricity : IfcConnectionPointGeometry
{

            [ImmediateAttribute]
        public IfcLengthMeasure  EccentricityInX; // is Immediate

            [ImmediateAttribute]
        public IfcLengthMeasure  EccentricityInY; // is Immediate

            [ImmediateAttribute]
        public IfcLengthMeasure  EccentricityInZ; // is Immediate


    #region INSTANCE CODE
    public IfcConnectionPointEccentricity () {}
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
            p21File.Write(",");
            // The eccentricities are plain length measures, so null and derived are tested on the
            // field itself. For example, with both points unset and only EccentricityInZ set, the
            // record reads IFCCONNECTIONPOINTECCENTRICITY($,$,$,$,<z>).
            if (this.EccentricityInX is null)
                p21File.Write("$");
            else if (this.EccentricityInX.IsDerived)
                p21File.Write("*");
            else
            this.EccentricityInX.WriteToP21(p21File);
            p21File.Write(",");
            if (this.EccentricityInY is null)
                p21File.Write("$");
            else if (this.EccentricityInY.IsDerived)
                p21File.Write("*");
            else
            this.EccentricityInY.WriteToP21(p21File);
            p21File.Write(",");
            if (this.EccentricityInZ is null)
                p21File.Write("$");
            else if (this.EccentricityInZ.IsDerived)
                p21File.Write("*");
            else
            this.EccentricityInZ.WriteToP21(p21File);
            p21File.Write(")");
        }
        #endregion


    }
}
