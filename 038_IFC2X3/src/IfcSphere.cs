/*
 * Writes a sphere as a P21 entity holding only the inherited Position reference and the Radius
 * length.
 */
using System;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcSphere : IfcCsgPrimitive3D
    {
        [ImmediateAttribute()]
        public IfcPositiveLengthMeasure Radius;



        public IfcSphere()
        {

        }
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {

            // write name /type portion of this object
            p21File.Write(this.GetType().Name.ToUpper());

            //Write P21 parameter portion of this object

            p21File.Write("(");

            // Position writes as # plus its instance number, so a sphere at #9 with a derived
            // radius gives IFCSPHERE(#9,*), and a null placement becomes $.
            if (Position == null)
                    p21File.Write("$");
                else if (Position.IsDerived) p21File.Write("*");
                else p21File.Write("#" + Position.EIN);
            p21File.Write(",");
            if (Radius == null)
                    p21File.Write("$");
                else if (Radius.IsDerived) p21File.Write("*");
                else Radius.WriteToP21( p21File);
            p21File.Write(")");
        }
    }
}
