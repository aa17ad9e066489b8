/*
 * Writes a line as a P21 entity holding references to its point and its direction vector, in that
 * order.
 */
using System;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcLine : IfcCurve
    {
        [ImmediateAttribute()]
        public IfcCartesianPoint Pnt;
        [ImmediateAttribute()]
        public IfcVector Dir;



        public IfcLine()
        {

        }
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {

            // write name /type portion of this object
            p21File.Write(this.GetType().Name.ToUpper());

            //Write P21 parameter portion of this object

            p21File.Write("(");
            // Both attributes are entity references: a point #5 with a derived direction yields
            // IFCLINE(#5,*), and unset ones are written as $.
            if (Pnt == null)
                    p21File.Write("$");
                else if (Pnt.IsDerived) p21File.Write("*");
                else p21File.Write("#" + Pnt.EIN);
            p21File.Write(",");
            if (Dir == null)
                    p21File.Write("$");
                else if (Dir.IsDerived) p21File.Write("*");
                else p21File.Write("#" + Dir.EIN);
            p21File.Write(")");
        }
    }
}
