/*
 * Writes a surface model as a Part 21 record whose only attribute is its list of shells.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public partial class IfcShellBasedSurfaceModel : IfcGeometricRepresentationItem
    {
        [Immediate]public List<IfcShell> SbsmBoundary; //0

        public IfcShellBasedSurfaceModel () {}

        public override void WriteToP21 (StreamWriter p21File)
        {
            p21File.Write (this.GetType().Name.ToUpper());
            p21File.Write ("(");
 // The list writes its own text, and this method adds only the name and the parentheses.
 SbsmBoundary.WriteToP21(p21File); 

            p21File.Write (")");
        }

    } // end IfcShellBasedSurfaceModel



} // end namespace IFC2X3
