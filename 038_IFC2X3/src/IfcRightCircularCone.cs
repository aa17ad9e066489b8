/*
 * Writes a right circular cone as a P21 entity: the inherited Position placement comes first, then
 * Height and BottomRadius, matching the attribute order the file format expects.
 */
using System;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcRightCircularCone : IfcCsgPrimitive3D
    {
        [ImmediateAttribute()]
        public IfcPositiveLengthMeasure Height;
        [ImmediateAttribute()]
        public IfcPositiveLengthMeasure BottomRadius;



        public IfcRightCircularCone()
        {

        }
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {

            // write name /type portion of this object
            p21File.Write(this.GetType().Name.ToUpper());

            //Write P21 parameter portion of this object

            p21File.Write("(");

            // Position is an entity reference and is written as # plus its instance number, while
            // Height and BottomRadius are length values that write their own text, so a cone
            // placed at #12 starts IFCRIGHTCIRCULARCONE(#12, followed by the two lengths.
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
            if (BottomRadius == null)
                    p21File.Write("$");
                else if (BottomRadius.IsDerived) p21File.Write("*");
                else BottomRadius.WriteToP21( p21File);
            p21File.Write(")");
        }
    }


}
