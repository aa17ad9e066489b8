/*
 * Extends a planar extent with a placement and writes SizeInX, SizeInY and Placement as a
 * three-value Part 21 record.
 */
using System;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcPlanarBox : IfcPlanarExtent
    {
        [ImmediateAttribute]
        public IfcAxis2Placement Placement;

        public IfcPlanarBox() { }

        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (SizeInX == null)
                p21File.Write("$");
            else if (SizeInX.IsDerived)
                p21File.Write("*");
            else
                SizeInX.WriteToP21(p21File);
            p21File.Write(",");
            if (SizeInY == null)
                p21File.Write("$");
            else if (SizeInY.IsDerived)
                p21File.Write("*");
            else
                SizeInY.WriteToP21(p21File);
            p21File.Write(",");
            // Placement is a wrapper whose Value holds the actual item. The $ and * tests look at
            // that Value, while the final output is left to the wrapper's own WriteToP21.
            if (Placement.Value == null)
                p21File.Write("$");
            else if (Placement.Value.IsDerived)
                p21File.Write("*");
            else
                Placement.WriteToP21(p21File);

            p21File.Write(")");
        }
    }
}
