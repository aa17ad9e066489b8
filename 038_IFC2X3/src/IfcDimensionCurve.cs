/*
 * Writes a dimension curve as a STEP Part 21 record with the same three values, in the same order,
 * as its base IfcAnnotationCurveOccurrence; only the keyword IFCDIMENSIONCURVE differs.
 */
namespace IFC2X3
{
    using EbInstanceModel;
    using System.Collections.Generic;

    // ENTITY
    public class IfcDimensionCurve : IfcAnnotationCurveOccurrence
    {

        /// <summary>
        /// Inverse list of terminator symbols; it is not part of the record written below.
        /// </summary>
        [InverseAttribute]
        public List<IfcTerminatorSymbol> AnnotatedBySymbols; // SET [0:2] OF IfcTerminatorSymbol

        public IfcDimensionCurve() { }

        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.Item == null) 
                p21File.Write("$");
            else if (this.Item.IsDerived)
                p21File.Write("*");
            else 
                p21File.Write( "#" + this.Item.EIN);
            p21File.Write(",");
            this.Styles.WriteToP21<IfcPresentationStyleAssignment>(p21File);
            p21File.Write(",");
            if (this.Name == null) 
                p21File.Write("$");
            else if (this.Name.IsDerived)
                p21File.Write("*");
            else 
                this.Name.WriteToP21(p21File);
            // The record ends after Name, the third value.
            p21File.Write(")");
        }
    } // end IfcDimensionCurve
} // end IFC2X3namespace
