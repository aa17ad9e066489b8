/*
 * Writes a profile-properties association as a Part 21 record with eight attributes after the type
 * name: the four root attributes, RelatedObjects, and three attributes of its own. Entity-valued
 * attributes become #EIN references to other records, while the select value writes itself.
 */
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcRelAssociatesProfileProperties : IfcRelAssociates
    {
    
        public IfcRelAssociatesProfileProperties() : base() { }
    
        [ImmediateAttribute] 
        public IfcProfileProperties RelatingProfileProperties;
        [ImmediateAttribute] 
        public IfcShapeAspect ProfileSectionLocation;
        [ImmediateAttribute] 
        public IfcOrientationSelect ProfileOrientation;
    
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {    
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write(@"(");
            if(this.GlobalId == null) p21File.Write(@"$");
            else if(this.GlobalId.IsDerived) p21File.Write(@"*"); 
            else this.GlobalId.WriteToP21(p21File);
            p21File.Write(",");
            // OwnerHistory is an entity, so only its EIN is written as a # reference, and the
            // referenced record must be written to the same file for that reference to resolve.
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
            // With RelatingProfileProperties at EIN 40 and ProfileSectionLocation null, these two
            // attributes come out as #40,$ in the record.
            if(this.RelatingProfileProperties == null) p21File.Write(@"$");
            else if(this.RelatingProfileProperties.IsDerived) p21File.Write(@"*"); 
            else p21File.Write(@"#" + this.RelatingProfileProperties.EIN);
            p21File.Write(",");
            if(this.ProfileSectionLocation == null) p21File.Write(@"$");
            else if(this.ProfileSectionLocation.IsDerived) p21File.Write(@"*"); 
            else p21File.Write(@"#" + this.ProfileSectionLocation.EIN);
            p21File.Write(",");
            // ProfileOrientation is a select, so its Value is checked and the wrapper writes the
            // chosen value itself.
            if(this.ProfileOrientation.Value == null) p21File.Write(@"$");
            else if(this.ProfileOrientation.Value.IsDerived) p21File.Write(@"*"); 
            else this.ProfileOrientation.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
