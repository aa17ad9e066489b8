/*
 * Writes an ellipse as a three-attribute Part 21 entity: the inherited placement select first,
 * then the two semi-axis lengths.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
public class IfcEllipse : IfcConic
{

            [ImmediateAttribute]
        public IfcPositiveLengthMeasure  SemiAxis1; // is Immediate

            [ImmediateAttribute]
        public IfcPositiveLengthMeasure  SemiAxis2; // is Immediate


    #region INSTANCE CODE
    public IfcEllipse () {}
    #endregion

    #region WRITE METHODS
    public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // Position is a select wrapper, so its tests read Value, while the semi-axes are
            // tested on the fields. An ellipse with its placement unset and both axes set writes
            // IFCELLIPSE($,<axis1>,<axis2>).
            if (this.Position.Value is null)
                p21File.Write("$");
            else if (this.Position.Value.IsDerived)
                p21File.Write("*");
            else
            this.Position.WriteToP21(p21File);
            p21File.Write(",");
            // SemiAxis1 always precedes SemiAxis2 in the record, whichever value is larger, since
            // nothing here compares or reorders them.
            if (this.SemiAxis1 is null)
                p21File.Write("$");
            else if (this.SemiAxis1.IsDerived)
                p21File.Write("*");
            else
            this.SemiAxis1.WriteToP21(p21File);
            p21File.Write(",");
            if (this.SemiAxis2 is null)
                p21File.Write("$");
            else if (this.SemiAxis2.IsDerived)
                p21File.Write("*");
            else
            this.SemiAxis2.WriteToP21(p21File);
            p21File.Write(")");
        }
        #endregion


    }
}
