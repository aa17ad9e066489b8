/*
 * Writes a material-association relationship as one Part 21 record in positional order: GlobalId,
 * OwnerHistory, Name, Description, RelatedObjects, then RelatingMaterial.
 */
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcRelAssociatesMaterial : IfcRelAssociates
    {
    
        public IfcRelAssociatesMaterial() : base() { }
    
        [ImmediateAttribute] 
        public IfcMaterialSelect RelatingMaterial;
    
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {    
            // Only the record body is written here, from the type name to the closing parenthesis,
            // so the caller must write the #n= prefix and the terminating semicolon around it.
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
            // An empty list is passed to the list writer as it is.
            this.RelatedObjects.WriteToP21(p21File);
            p21File.Write(",");
            // A select whose Value is null is written as $, so the record then ends with ,$) after
            // the RelatedObjects list.
            if(this.RelatingMaterial.Value == null) p21File.Write(@"$");
            else if(this.RelatingMaterial.Value.IsDerived) p21File.Write(@"*"); 
            else this.RelatingMaterial.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
