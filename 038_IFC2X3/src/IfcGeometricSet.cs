/*
 * Holds a set of geometric elements and writes it as a Part 21 record with a single list
 * attribute.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public partial class IfcGeometricSet : IfcGeometricRepresentationItem
    {
        [Immediate]public List<IfcGeometricSetSelect> Elements; //0

        public IfcGeometricSet () {}

        public override void WriteToP21 (StreamWriter p21File)
        {
            p21File.Write (this.GetType().Name.ToUpper());
            p21File.Write ("(");
 // The list writes its own text, so no $ or * choice is made here for Elements.
 Elements.WriteToP21(p21File); 

            p21File.Write (")");
        }

    } // end IfcGeometricSet



} // end namespace IFC2X3
