/*
 * Writes a vector as a two-position Part 21 record: its direction by reference, then its magnitude
 * by value.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public partial class IfcVector : IfcGeometricRepresentationItem
    {
        [Immediate]public IfcDirection Orientation; //0
        [Immediate]public IfcLengthMeasure Magnitude; //1

        public IfcVector () {}

        public override void WriteToP21 (StreamWriter p21File)
        {
            p21File.Write (this.GetType().Name.ToUpper());
            p21File.Write ("(");
            if (Orientation == null) 
                p21File.Write ("$"); 
            else if (Orientation.IsDerived)
                p21File.Write ("*");
            else 
                p21File.Write ("#" + Orientation.EIN); 

            p21File.Write (",");
            if (Magnitude == null) 
                p21File.Write ("$"); 
            else if (Magnitude.IsDerived)
                p21File.Write ("*");
            else 
                 Magnitude.WriteToP21 (p21File); 

            // Example: Orientation with EIN 5 and a derived Magnitude give IFCVECTOR(#5,*), and a
            // null Orientation puts $ in the first position.
            p21File.Write (")");
        }

    } // end IfcVector



} // end namespace IFC2X3
