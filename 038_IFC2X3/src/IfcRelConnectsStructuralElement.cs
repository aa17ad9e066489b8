/*
 * Writes the connection between a building element and its structural member as a Part 21 record:
 * the four root attributes, then references to RelatingElement and RelatedStructuralMember.
 */
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcRelConnectsStructuralElement : IfcRelConnects
    {
    
        public IfcRelConnectsStructuralElement() : base() { }
    
        [ImmediateAttribute] 
        public IfcElement RelatingElement;
        [ImmediateAttribute] 
        public IfcStructuralMember RelatedStructuralMember;
    
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {    
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write(@"(");
            if(this.GlobalId == null) p21File.Write(@"$");
            else if(this.GlobalId.IsDerived) p21File.Write(@"*"); 
            else this.GlobalId.WriteToP21(p21File);
            p21File.Write(",");
            // GlobalId, Name and Description write their own values, but OwnerHistory is an entity
            // and is written only as a #EIN reference.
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
            // Each entity attribute takes the same three-way choice: null gives $, IsDerived gives
            // *, and otherwise # followed by the EIN.
            if(this.RelatingElement == null) p21File.Write(@"$");
            else if(this.RelatingElement.IsDerived) p21File.Write(@"*"); 
            else p21File.Write(@"#" + this.RelatingElement.EIN);
            p21File.Write(",");
            // For RelatingElement at EIN 4 and a null member, the record ends ,#4,$).
            if(this.RelatedStructuralMember == null) p21File.Write(@"$");
            else if(this.RelatedStructuralMember.IsDerived) p21File.Write(@"*"); 
            else p21File.Write(@"#" + this.RelatedStructuralMember.EIN);
            p21File.Write(")");
        }
    }
}
