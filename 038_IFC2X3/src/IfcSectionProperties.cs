using System.IO;
using System;
using EbInstanceModel;


namespace IFC2X3
{
    /// <summary>
    /// Concrete Entity
    /// </summary>
    public class IfcSectionProperties : P21Instance
    {
        /// <summary>
        /// Attribute 
        /// The kind of the section: symmetric, or linearly tapering.
        /// </summary>
        [ImmediateAttribute]
        public IfcSectionTypeEnum SectionType;
        /// <summary>
        /// Attribute 
        /// The profile definition (2D section geometry) of the start of the profile.
        /// </summary>
        [ImmediateAttribute]
        public IfcProfileDef StartProfile;
        /// <summary>
        /// Attribute 
        /// The profile definition (2D section geometry) of the end of the profile.
        /// </summary>
        [ImmediateAttribute]
        public IfcProfileDef EndProfile;
        
        public IfcSectionProperties()
        {
            
        }    
        /// <summary>
        /// The record has three values: the section type, written inline, then two profile
        /// references.
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("(");
            if (SectionType == null)
                p21File.Write("$");
            else if (SectionType.IsDerived) p21File.Write("*");
            else SectionType.WriteToP21(p21File);
            p21File.Write(",");
            // StartProfile and EndProfile are written independently, so either can be "$" while
            // the other is set.
            if (StartProfile == null)
                p21File.Write("$");
            else if (StartProfile.IsDerived) p21File.Write("*");
            else p21File.Write("#" + StartProfile.EIN);
            p21File.Write(",");
            if (EndProfile == null)
                p21File.Write("$");
            else if (EndProfile.IsDerived) p21File.Write("*");
            else p21File.Write("#" + EndProfile.EIN);
            p21File.Write(")");
        }
    }
}
