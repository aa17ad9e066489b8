/*
 * Writes a text literal as a three-position Part 21 record: the text, its placement and its path.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public partial class IfcTextLiteral : IfcGeometricRepresentationItem
    {
        [Immediate]public IfcPresentableText Literal; //0
        [Immediate]public IfcAxis2Placement Placement; //1
        [Immediate]public IfcTextPath Path; //2

        public IfcTextLiteral () {}

        public override void WriteToP21 (StreamWriter p21File)
        {
            p21File.Write (this.GetType().Name.ToUpper());
            p21File.Write ("(");
            if (Literal == null) 
                p21File.Write ("$"); 
            else if (Literal.IsDerived)
                p21File.Write ("*");
            else 
                 Literal.WriteToP21 (p21File); 

            p21File.Write (",");
            // Placement wraps the chosen placement, so null and derived are judged on its Value
            // while the wrapper writes the text.
            if (Placement.Value == null) 
                p21File.Write ("$"); 
            else if (Placement.Value.IsDerived)
                p21File.Write ("*");
            else 
                 Placement.WriteToP21 (p21File); 

            p21File.Write (",");
            if (Path == null) 
                p21File.Write ("$"); 
            else if (Path.IsDerived)
                p21File.Write ("*");
            else 
                 Path.WriteToP21 (p21File); 

            // Example: with Literal derived, a Placement wrapping a null value and Path null, the
            // record is IFCTEXTLITERAL(*,$,$).
            p21File.Write (")");
        }

    } // end IfcTextLiteral



} // end namespace IFC2X3
