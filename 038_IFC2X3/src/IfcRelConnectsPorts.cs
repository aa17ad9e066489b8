/*
 * Writes a port-to-port connection as a Part 21 record: the root attributes, then RelatingPort,
 * RelatedPort and RealizingElement, each as an entity reference or as a $ or * marker. The three
 * checks are independent, so each reference is decided on its own.
 */
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcRelConnectsPorts : IfcRelConnects
    {
    
        public IfcRelConnectsPorts() : base() { }
    
        [ImmediateAttribute] 
        public IfcPort RelatingPort;
        [ImmediateAttribute] 
        public IfcPort RelatedPort;
        [ImmediateAttribute] 
        public IfcElement RealizingElement;
    
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {    
            // ToUpper gives IFCRELCONNECTSPORTS, the upper-case keyword form that Part 21 uses for
            // entity names.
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
            // The ports are written relating first, then related; swapping these blocks would swap
            // their roles in the written file.
            if(this.RelatingPort == null) p21File.Write(@"$");
            else if(this.RelatingPort.IsDerived) p21File.Write(@"*"); 
            else p21File.Write(@"#" + this.RelatingPort.EIN);
            p21File.Write(",");
            if(this.RelatedPort == null) p21File.Write(@"$");
            else if(this.RelatedPort.IsDerived) p21File.Write(@"*"); 
            else p21File.Write(@"#" + this.RelatedPort.EIN);
            p21File.Write(",");
            // For example, ports at EIN 21 and 22 with no realizing element give a record that
            // ends ,#21,#22,$).
            if(this.RealizingElement == null) p21File.Write(@"$");
            else if(this.RealizingElement.IsDerived) p21File.Write(@"*"); 
            else p21File.Write(@"#" + this.RealizingElement.EIN);
            p21File.Write(")");
        }
    }
}
