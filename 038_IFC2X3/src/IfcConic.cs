/*
 * Writes a conic curve as a Part 21 record whose only attribute is Position, a select wrapper. Its
 * Value is checked for null or derived before the wrapper writes itself.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcConic : IfcCurve
    {
        [Immediate]
        public IfcAxis2Placement Position; // IfcAxis2Placement
        public IfcConic() { }



        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.Position.Value == null) p21File.Write("$"); // IfcAxis2Placement
            else if (this.Position.Value.IsDerived) p21File.Write("*");
            else this.Position.WriteToP21(p21File);
            p21File.Write(")");

        }

    }
}
