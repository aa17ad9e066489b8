using System.IO;
using System;
using EbInstanceModel;


namespace IFC2X3
{
    /// <summary>
    /// Concrete Entity
    /// </summary>
    public class IfcRevolvedAreaSolid : IfcSweptAreaSolid
    {
        /// <summary>
        /// Attribute 
        /// The axis around which the swept area is revolved.
        /// </summary>
        [ImmediateAttribute]
        public IfcAxis1Placement Axis;
        /// <summary>
        /// Attribute 
        /// The angle by which the swept area is revolved: positive values imply a right hand screw, negative values  imply a left hand screw.
        /// </summary>
        [ImmediateAttribute]
        public IfcPlaneAngleMeasure Angle;
        
        public IfcRevolvedAreaSolid()
        {
            
        }    
        /// <summary>
        /// The two inherited values, SweptArea and Position, come first. Then Axis as a reference
        /// and Angle inline.
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("(");
            if (SweptArea == null)
                p21File.Write("$");
            else if (SweptArea.IsDerived) p21File.Write("*");
            else p21File.Write("#" + SweptArea.EIN);
            p21File.Write(",");
            if (Position == null)
                p21File.Write("$");
            else if (Position.IsDerived) p21File.Write("*");
            else p21File.Write("#" + Position.EIN);
            p21File.Write(",");
            if (Axis == null)
                p21File.Write("$");
            else if (Axis.IsDerived) p21File.Write("*");
            else p21File.Write("#" + Axis.EIN);
            p21File.Write(",");
            // Angle is written by its own writer, so its sign, which gives the screw direction, is
            // kept as given.
            if (Angle == null)
                p21File.Write("$");
            else if (Angle.IsDerived) p21File.Write("*");
            else Angle.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
