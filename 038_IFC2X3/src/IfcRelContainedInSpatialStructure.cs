/*
 * Writes a spatial containment relationship as a Part 21 record: the root attributes, the
 * RelatedElements list, then a reference to RelatingStructure.
 */
using System.Collections.Generic;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcRelContainedInSpatialStructure : IfcRelConnects
    {
    
        public IfcRelContainedInSpatialStructure() : base() { }
    
        /// <summary>
        /// RelatedElements is a list of products, and unlike the single-valued attributes it gets
        /// no null or derived check before it is written.
        /// </summary>
        [ImmediateAttribute] 
        public List<IfcProduct> RelatedElements;
        [ImmediateAttribute] 
        public IfcSpatialStructureElement RelatingStructure;
    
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
            // A single WriteToP21 call on the list writes the whole aggregate into this one
            // attribute position.
            this.RelatedElements.WriteToP21(p21File);
            p21File.Write(",");
            // A RelatingStructure at EIN 2 ends the record as ,#2).
            if(this.RelatingStructure == null) p21File.Write(@"$");
            else if(this.RelatingStructure.IsDerived) p21File.Write(@"*"); 
            else p21File.Write(@"#" + this.RelatingStructure.EIN);
            p21File.Write(")");
        }
    }
}
