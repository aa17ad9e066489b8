/*
 * Wraps a single vector and writes it as a one-attribute Part 21 record that refers to the vector.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public partial class IfcOneDirectionRepeatFactor : IfcGeometricRepresentationItem
    {
        [Immediate]public IfcVector RepeatFactor; //0

        public IfcOneDirectionRepeatFactor () {}

        public override void WriteToP21 (StreamWriter p21File)
        {
            p21File.Write (this.GetType().Name.ToUpper());
            p21File.Write ("(");
            if (RepeatFactor == null) 
                p21File.Write ("$"); 
            else if (RepeatFactor.IsDerived)
                p21File.Write ("*");
            else 
                p21File.Write ("#" + RepeatFactor.EIN); 

            // Example: a RepeatFactor with EIN 4 gives IFCONEDIRECTIONREPEATFACTOR(#4), and a null
            // one gives IFCONEDIRECTIONREPEATFACTOR($).
            p21File.Write (")");
        }

    } // end IfcOneDirectionRepeatFactor



} // end namespace IFC2X3
