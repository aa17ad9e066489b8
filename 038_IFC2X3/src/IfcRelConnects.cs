/*
 * Writes the base connection relationship as a Part 21 record that holds only the four root
 * attributes: GlobalId, OwnerHistory, Name and Description.
 */
namespace IFC2X3
{
    public class IfcRelConnects : IfcRelationship
    {
    
        public IfcRelConnects() : base() { }
    
    
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {    
            // The name comes from the runtime type, so a subclass that did not override this
            // method would be written under its own name but with only these four attributes and
            // none of its own.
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
            p21File.Write(")");
        }
    }
}
