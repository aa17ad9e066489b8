/*
 * Writes one library-association relationship as a STEP Part 21 record. WriteToP21 writes the
 * upper-cased runtime type name, then the four inherited root attributes, the RelatedObjects list
 * and RelatingLibrary, separated by commas inside parentheses. Each single-valued attribute is
 * written as $ when unset, * when marked derived, and in its own form otherwise.
 */
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcRelAssociatesLibrary : IfcRelAssociates
    {
    
        public IfcRelAssociatesLibrary() : base() { }
    
        [ImmediateAttribute] 
        public IfcLibrarySelect RelatingLibrary;
    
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
            this.RelatedObjects.WriteToP21(p21File);
            p21File.Write(",");
            // RelatingLibrary is a select wrapper, so the check looks at its Value, and the
            // wrapper's own WriteToP21 writes the chosen member.
            if(this.RelatingLibrary.Value == null) p21File.Write(@"$");
            else if(this.RelatingLibrary.Value.IsDerived) p21File.Write(@"*"); 
            else this.RelatingLibrary.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
