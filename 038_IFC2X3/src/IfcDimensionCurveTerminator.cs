/*
 * Serialises a dimension curve terminator as one STEP Part 21 entity body. It writes the
 * upper-cased runtime type name, then five attributes in a fixed order inside parentheses. Each
 * attribute prints as "$" when null, "*" when flagged derived, "#" plus its instance number for an
 * entity reference, or its own text otherwise. Role is the only attribute declared here.
 */
using EbInstanceModel;
using System;
using System.IO;

namespace IFC2X3
{
    public class IfcDimensionCurveTerminator : IfcTerminatorSymbol
    {
    
        [ImmediateAttribute] 
        public IfcDimensionExtentUsage Role = null;    /*1*/ 

    
        public IfcDimensionCurveTerminator() : base() { }

        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (Item == null) p21File.Write("$"); //Optional
            else if (Item.IsDerived) p21File.Write("*"); //Derived
            else p21File.Write("#" + Item.EIN);
            p21File.Write(",");
            // Styles has no "$" or "*" branch, so whatever Styles.WriteToP21 emits fills the
            // second position as is.
            Styles.WriteToP21(p21File);
            p21File.Write(",");
            if (Name == null) p21File.Write("$"); //Optional
            else if (Name.IsDerived) p21File.Write("*"); //Derived
            else Name.WriteToP21(p21File);
            p21File.Write(",");
            if (AnnotatedCurve == null) p21File.Write("$"); //Optional
            else if (AnnotatedCurve.IsDerived) p21File.Write("*"); //Derived
            else p21File.Write("#" + AnnotatedCurve.EIN);
            p21File.Write(",");
            // Role fills the fifth position, after Item, Styles, Name and AnnotatedCurve. It
            // prints through its own WriteToP21 rather than as a "#" reference.
            if (Role == null) p21File.Write("$"); //Optional
            else if (Role.IsDerived) p21File.Write("*"); //Derived
            else Role.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
