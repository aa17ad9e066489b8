/*
 * Writes a port-to-element connection as a Part 21 record of six attributes: the four root
 * attributes followed by references to RelatingPort and RelatedElement.
 */
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcRelConnectsPortToElement : IfcRelConnects
    {
    
        public IfcRelConnectsPortToElement() : base() { }
    
        [ImmediateAttribute] 
        public IfcPort RelatingPort;
        [ImmediateAttribute] 
        public IfcElement RelatedElement;
    
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {    
            // Only the record body is written, from the upper-cased name
            // IFCRELCONNECTSPORTTOELEMENT to the closing parenthesis.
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
            // An unset port yields $ and a derived one yields *; in both cases no EIN is read, so
            // an unset entity needs no number.
            if(this.RelatingPort == null) p21File.Write(@"$");
            else if(this.RelatingPort.IsDerived) p21File.Write(@"*"); 
            else p21File.Write(@"#" + this.RelatingPort.EIN);
            p21File.Write(",");
            // For RelatingPort at EIN 7 and RelatedElement at EIN 3, the last two attributes read
            // #7,#3.
            if(this.RelatedElement == null) p21File.Write(@"$");
            else if(this.RelatedElement.IsDerived) p21File.Write(@"*"); 
            else p21File.Write(@"#" + this.RelatedElement.EIN);
            p21File.Write(")");
        }
    }
}
