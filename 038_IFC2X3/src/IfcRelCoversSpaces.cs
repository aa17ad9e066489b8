/*
 * Writes the relationship between a space and its coverings as a Part 21 record: the root
 * attributes, a reference to RelatedSpace, then the RelatedCoverings list.
 */
using System.Collections.Generic;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcRelCoversSpaces : IfcRelConnects
    {
    
        public IfcRelCoversSpaces() : base() { }
    
        [ImmediateAttribute] 
        public IfcSpace RelatedSpace;
        /// <summary>
        /// The coverings are held in a List and written as one aggregate attribute after the space
        /// reference.
        /// </summary>
        [ImmediateAttribute] 
        public List<IfcCovering> RelatedCoverings;
    
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {    
            // Only the record body is written here; the caller supplies the #n= prefix and the
            // terminating semicolon.
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write(@"(");
            if(this.GlobalId == null) p21File.Write(@"$");
            else if(this.GlobalId.IsDerived) p21File.Write(@"*"); 
            else this.GlobalId.WriteToP21(p21File);
            p21File.Write(",");
            if(this.OwnerHistory == null) p21File.Write(@"$");
            else if(this.OwnerHistory.IsDerived) p21File.Write(@"*"); 
            else p21File.Write(@"#" + this.OwnerHistory.EIN);
            p21File.Write(",");
            if(this.Name == null) p21File.Write(@"$");
            else if(this.Name.IsDerived) p21File.Write(@"*"); 
            else this.Name.WriteToP21(p21File);
            p21File.Write(",");
            if(this.Description == null) p21File.Write(@"$");
            else if(this.Description.IsDerived) p21File.Write(@"*"); 
            else this.Description.WriteToP21(p21File);
            p21File.Write(",");
            // RelatedSpace is written as a reference, so with EIN 15 this attribute reads #15, and
            // a null space writes $.
            if(this.RelatedSpace == null) p21File.Write(@"$");
            else if(this.RelatedSpace.IsDerived) p21File.Write(@"*"); 
            else p21File.Write(@"#" + this.RelatedSpace.EIN);
            p21File.Write(",");
            // The list must be set, even if empty.
            this.RelatedCoverings.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
