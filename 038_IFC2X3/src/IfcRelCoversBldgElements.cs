/*
 * Writes the relationship between a building element and the coverings on it as a Part 21 record:
 * the root attributes, a reference to RelatingBuildingElement, then the RelatedCoverings list.
 */
using System.Collections.Generic;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcRelCoversBldgElements : IfcRelConnects
    {
    
        public IfcRelCoversBldgElements() : base() { }
    
        [ImmediateAttribute] 
        public IfcElement RelatingBuildingElement;
        [ImmediateAttribute] 
        public List<IfcCovering> RelatedCoverings;
    
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {    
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
            // Here the single element comes before the list, the reverse of the containment
            // record, so these two blocks must keep this order.
            if(this.RelatingBuildingElement == null) p21File.Write(@"$");
            else if(this.RelatingBuildingElement.IsDerived) p21File.Write(@"*"); 
            else p21File.Write(@"#" + this.RelatingBuildingElement.EIN);
            p21File.Write(",");
            // RelatedCoverings is passed straight to its list writer with no $ or * check, so the
            // list writer alone decides how the last attribute looks.
            this.RelatedCoverings.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
