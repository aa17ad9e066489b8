/*
 * Writes a curve set as one STEP Part 21 record whose only attribute is its Elements list, named
 * after the runtime type as IFCGEOMETRICCURVESET.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public partial class IfcGeometricCurveSet : IfcGeometricSet
    {

        public IfcGeometricCurveSet () {}

        public override void WriteToP21 (StreamWriter p21File)
        {
            p21File.Write (this.GetType().Name.ToUpper());
            p21File.Write ("(");
 Elements.WriteToP21(p21File); 

            p21File.Write (")");
        }

    } // end IfcGeometricCurveSet



} // end namespace IFC2X3
