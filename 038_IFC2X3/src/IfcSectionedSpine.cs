/*
 * Writes a spine as a three-position Part 21 record: the spine curve by reference, then the
 * cross-section list, then the list of their positions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public partial class IfcSectionedSpine : IfcGeometricRepresentationItem
    {
        [Immediate]public IfcCompositeCurve SpineCurve; //0
        [Immediate]public List<IfcProfileDef> CrossSections; //1
        [Immediate]public List<IfcAxis2Placement3D> CrossSectionPositions; //2

        public IfcSectionedSpine () {}

        public override void WriteToP21 (StreamWriter p21File)
        {
            p21File.Write (this.GetType().Name.ToUpper());
            p21File.Write ("(");
            if (SpineCurve == null) 
                p21File.Write ("$"); 
            else if (SpineCurve.IsDerived)
                p21File.Write ("*");
            else 
                p21File.Write ("#" + SpineCurve.EIN); 

            // The two lists are written in this order by their own WriteToP21, with no $ or *
            // branch.
            p21File.Write (",");
 CrossSections.WriteToP21(p21File); 

            p21File.Write (",");
 CrossSectionPositions.WriteToP21(p21File); 

            // Example: a SpineCurve with EIN 20 makes the record begin IFCSECTIONEDSPINE(#20, and
            // the two list texts follow.
            p21File.Write (")");
        }

    } // end IfcSectionedSpine



} // end namespace IFC2X3
