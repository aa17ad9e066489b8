/*
 * Writes a right circular cylinder as a P21 entity with the inherited Position reference first,
 * then Height and Radius, each slot separated by a comma.
 */
using System;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcRightCircularCylinder : IfcCsgPrimitive3D
    {
        [ImmediateAttribute()]
        public IfcPositiveLengthMeasure Height;
        [ImmediateAttribute()]
        public IfcPositiveLengthMeasure Radius;



        public IfcRightCircularCylinder()
        {

        }
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {

            // write name /type portion of this object
            p21File.Write(this.GetType().Name.ToUpper());

            //Write P21 parameter portion of this object

            p21File.Write("(");

            // Unset slots become $ and derived ones *, so a cylinder with no placement and both
            // lengths derived is written IFCRIGHTCIRCULARCYLINDER($,*,*).
            if (Position == null)
                    p21File.Write("$");
                else if (Position.IsDerived) p21File.Write("*");
                else p21File.Write("#" + Position.EIN);
            p21File.Write(",");
            if (Height == null)
                    p21File.Write("$");
                else if (Height.IsDerived) p21File.Write("*");
                else Height.WriteToP21( p21File);
            p21File.Write(",");
            // Radius goes last; swapping it with Height would silently swap the two lengths for
            // any reader.
            if (Radius == null)
                    p21File.Write("$");
                else if (Radius.IsDerived) p21File.Write("*");
                else Radius.WriteToP21( p21File);
            p21File.Write(")");
        }
    }


}
