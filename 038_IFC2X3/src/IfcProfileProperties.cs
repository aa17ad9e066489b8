/*
 * Pairs a profile name with a profile definition and writes them as a two-position Part 21 record.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public partial class IfcProfileProperties : P21Instance
    {
        [Immediate]public IfcLabel ProfileName; //0
        /// <summary>
        /// An entity, so it appears as # and its EIN, while the label is written by value.
        /// </summary>
        [Immediate]public IfcProfileDef ProfileDefinition; //1

        public IfcProfileProperties () {}

        public override void WriteToP21 (StreamWriter p21File)
        {
            p21File.Write (this.GetType().Name.ToUpper());
            p21File.Write ("(");
            if (ProfileName == null) 
                p21File.Write ("$"); 
            else if (ProfileName.IsDerived)
                p21File.Write ("*");
            else 
                 ProfileName.WriteToP21 (p21File); 

            p21File.Write (",");
            if (ProfileDefinition == null) 
                p21File.Write ("$"); 
            else if (ProfileDefinition.IsDerived)
                p21File.Write ("*");
            else 
                p21File.Write ("#" + ProfileDefinition.EIN); 

            // Example: ProfileName null and ProfileDefinition with EIN 12 give
            // IFCPROFILEPROPERTIES($,#12). IfcStructuralProfileProperties repeats these two as its
            // first positions.
            p21File.Write (")");
        }

    } // end IfcProfileProperties



} // end namespace IFC2X3
