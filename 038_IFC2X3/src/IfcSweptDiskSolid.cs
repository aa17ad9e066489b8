using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// The SweptDiskSolid is created by sweeping a circle with a fixed radius along a curve (Directrix) of arbitrary shape. It consists, therefore, of a solid generated through a circle perpendicular to the Directrix curve, which has totally smooth transition, in both direction and in shape, at all points.
    /// The data-type is a subtype of SolidModel in that it defines the solid model contained within a face set.
    /// </summary>
    public class IfcSweptDiskSolid : IfcSolidModel
    {
        /// <summary>
        /// Defines the curve along which the profile gets swept to create a swept disk solid.
        /// </summary>
        /// <remarks>
        /// Formal Propositions:
        /// WR1 : applicable curves
        /// : The attribute Directrix shall point to an IfcCurve, the following subtypes of IfcCurve are excluded: IfcBoundedCurve, IfcOffsetCurve(any), IfcOffsetCurve2D, IfcPcurve, IfcSurfaceCurve, IfcIntersectionCurve.
        /// </remarks>
        [ImmediateAttribute]
        public IfcCurve Directrix;
        /// <summary>
        /// Defines the positive radius of the swept disk solid.
        /// </summary>
        [ImmediateAttribute]
        public IfcPositiveLengthMeasure Radius;
        /// <summary>
        /// Defines the positive inner radius of the swept disk solid. The inner radius defines the hole of the tube
        /// </summary>
        [ImmediateAttribute]
        public IfcPositiveLengthMeasure InnerRadius;
        /// <summary>
        /// Defines the parameter value on the Directrix where the swept disk solid begins. By default the first point of the swept curve gets the value 0.0.
        /// </summary>
        [ImmediateAttribute]
        public IfcParameterValue StartParam;
        /// <summary>
        /// Defines the parameter value on the Directrix where the swept disk solid ends. By default the last point of the swept curve gets the value 1.0, for trimmed curves in the parameter range of this trim.
        /// </summary>
        [ImmediateAttribute]
        public IfcParameterValue EndParam;

        /// <summary>
        /// Directrix and Radius are left null, so an unset solid writes "$" for attributes a reader
        /// may require.
        /// </summary>
        public IfcSweptDiskSolid()
        { }

        /// <summary>
        /// Writes NAME(Directrix,Radius,InnerRadius,StartParam,EndParam) with no inherited
        /// attributes written.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // Directrix is an entity, written as a "#" reference to its EIN, not inline.
            if (this.Directrix == null)
                p21File.Write("$");
            else if (this.Directrix.IsDerived)
                p21File.Write("*");
            else
                p21File.Write("#" + this.Directrix.EIN);
            
            p21File.Write(",");
            // The positive-radius rule is not checked here; whatever value is held is written.
            if (this.Radius == null)
                p21File.Write("$");
            else if (this.Radius.IsDerived)
                p21File.Write("*");
            else
                this.Radius.WriteToP21(p21File);
            
            p21File.Write(",");
            // A null InnerRadius writes "$", which describes a solid disk rather than a tube.
            if (this.InnerRadius == null)
                p21File.Write("$");
            else if (this.InnerRadius.IsDerived)
                p21File.Write("*");
            else
                this.InnerRadius.WriteToP21(p21File);
            
            p21File.Write(",");
            // A null StartParam or EndParam writes "$", leaving the reader to apply the default
            // range of 0.0 to 1.0 named in the field comments.
            if (this.StartParam == null)
                p21File.Write("$");
            else if (this.StartParam.IsDerived)
                p21File.Write("*");
            else
                this.StartParam.WriteToP21(p21File);
            
            p21File.Write(",");
            if (this.EndParam == null)
                p21File.Write("$");
            else if (this.EndParam.IsDerived)
                p21File.Write("*");
            else
                this.EndParam.WriteToP21(p21File);
            
            // No record terminator is written here.
            p21File.Write(")");
        }
    }
}
