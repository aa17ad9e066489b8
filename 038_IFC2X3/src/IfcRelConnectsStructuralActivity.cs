/*
 * Writes the link between a structural activity and the item it is assigned to as a Part 21
 * record: the root attributes, then RelatingElement, then RelatedStructuralActivity.
 */
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcRelConnectsStructuralActivity : IfcRelConnects
    {
    
        public IfcRelConnectsStructuralActivity() : base() { }
    
        [ImmediateAttribute] 
        public IfcStructuralActivityAssignmentSelect RelatingElement;
        [ImmediateAttribute] 
        public IfcStructuralActivity RelatedStructuralActivity;
    
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {    
            // The inherited attributes come first in every record, so the order of these blocks
            // must follow the inheritance chain.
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
            // RelatingElement is a select, not an entity, so it is tested through Value and
            // written by the wrapper's own WriteToP21 instead of as a #EIN reference here.
            if(this.RelatingElement.Value == null) p21File.Write(@"$");
            else if(this.RelatingElement.Value.IsDerived) p21File.Write(@"*"); 
            else this.RelatingElement.WriteToP21(p21File);
            p21File.Write(",");
            // RelatedStructuralActivity is a plain entity reference; with EIN 55 it is written as
            // #55, followed by the closing parenthesis.
            if(this.RelatedStructuralActivity == null) p21File.Write(@"$");
            else if(this.RelatedStructuralActivity.IsDerived) p21File.Write(@"*"); 
            else p21File.Write(@"#" + this.RelatedStructuralActivity.EIN);
            p21File.Write(")");
        }
    }
}
