/*
 * Holds two lengths and writes them as a two-position Part 21 record, X before Y.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public partial class IfcPlanarExtent : IfcGeometricRepresentationItem
    {
        [Immediate]public IfcLengthMeasure SizeInX; //0
        [Immediate]public IfcLengthMeasure SizeInY; //1

        public IfcPlanarExtent () {}

        public override void WriteToP21 (StreamWriter p21File)
        {
            p21File.Write (this.GetType().Name.ToUpper());
            p21File.Write ("(");
            // Both sizes are value attributes, so they write their own text instead of a #
            // reference.
            if (SizeInX == null) 
                p21File.Write ("$"); 
            else if (SizeInX.IsDerived)
                p21File.Write ("*");
            else 
                 SizeInX.WriteToP21 (p21File); 

            p21File.Write (",");
            if (SizeInY == null) 
                p21File.Write ("$"); 
            else if (SizeInY.IsDerived)
                p21File.Write ("*");
            else 
                 SizeInY.WriteToP21 (p21File); 

            // Example: SizeInX derived and SizeInY null give IFCPLANAREXTENT(*,$).
            p21File.Write (")");
        }

    } // end IfcPlanarExtent



} // end namespace IFC2X3
