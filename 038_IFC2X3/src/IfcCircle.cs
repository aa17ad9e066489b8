/*
 * Writes a circle as a Part 21 record holding the Position inherited from IfcConic and its own
 * Radius, in that order.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcCircle : IfcConic
    {
        [Immediate]
        public IfcPositiveLengthMeasure Radius; // IfcPositiveLengthMeasure

        public IfcCircle() { }



        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // Position is a select wrapper, so the null and derived checks look at its Value.
            // Position itself must be non-null, and a set Position writes itself through the
            // wrapper.
            if (this.Position.Value == null) p21File.Write("$"); // IfcAxis2Placement
            else if (this.Position.Value.IsDerived) p21File.Write("*");
            else this.Position.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Radius == null) p21File.Write("$"); // IfcPositiveLengthMeasure
            else if (this.Radius.IsDerived) p21File.Write("*");
            else this.Radius.WriteToP21(p21File);
            p21File.Write(")");

        }

    }
}
