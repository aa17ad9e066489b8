/*
 * Writes an element-to-element connection as a Part 21 record: the root attributes, then
 * ConnectionGeometry, RelatingElement and RelatedElement, each as an entity reference. A reference
 * is written as # followed by the referenced object's EIN, so that number must match the record
 * written for that object.
 */
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcRelConnectsElements : IfcRelConnects
    {
    
        public IfcRelConnectsElements() : base() { }
    
        [ImmediateAttribute] 
        public IfcConnectionGeometry ConnectionGeometry;
        [ImmediateAttribute] 
        public IfcElement RelatingElement;
        [ImmediateAttribute] 
        public IfcElement RelatedElement;
    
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
            // ConnectionGeometry goes before the two elements because Part 21 attributes are
            // positional; reordering these blocks would shift every later value into the wrong
            // attribute.
            if(this.ConnectionGeometry == null) p21File.Write(@"$");
            else if(this.ConnectionGeometry.IsDerived) p21File.Write(@"*"); 
            else p21File.Write(@"#" + this.ConnectionGeometry.EIN);
            p21File.Write(",");
            if(this.RelatingElement == null) p21File.Write(@"$");
            else if(this.RelatingElement.IsDerived) p21File.Write(@"*"); 
            else p21File.Write(@"#" + this.RelatingElement.EIN);
            p21File.Write(",");
            // With RelatingElement at EIN 10, RelatedElement at EIN 11 and no geometry, the record
            // ends with ,$,#10,#11).
            if(this.RelatedElement == null) p21File.Write(@"$");
            else if(this.RelatedElement.IsDerived) p21File.Write(@"*"); 
            else p21File.Write(@"#" + this.RelatedElement.EIN);
            p21File.Write(")");
        }
    }
}
