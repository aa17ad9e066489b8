/*
 * Writes the root entity as four slots: GlobalId inline, OwnerHistory as a "#EIN" reference, and
 * then Name and Description. Each subclass shown repeats these four writes at the start of its own
 * WriteToP21 instead of calling this one.
 */
using System;
using System.IO;
using EbInstanceModel;
/// https://standards.buildingsmart.org/IFC/DEV/IFC2x3/TC1/HTML/ifckernel/lexical/ifcroot.htm

namespace IFC2X3
{
    public class IfcRoot:P21Instance
    {
        public IfcRoot()
        {
        }
 
        public override void WriteToP21(StreamWriter p21File)
        {
             p21File.Write(this.GetType().Name.ToUpper());
             p21File.Write("(");
            if (this.GlobalId==null)p21File.Write("$"); else if (this.GlobalId.IsDerived) p21File.Write("*"); else this.GlobalId.WriteToP21(p21File);
            p21File.Write(",");
            // Only OwnerHistory is written by reference here. The other three fields serialize
            // their own values.
            if (this.OwnerHistory==null)p21File.Write("$"); else if (this.OwnerHistory.IsDerived) p21File.Write("*"); else p21File.Write("#"+this.OwnerHistory.EIN);
            p21File.Write(",");
            if (this.Name==null)p21File.Write("$"); else if (this.Name.IsDerived) p21File.Write("*"); else this.Name.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Description==null)p21File.Write("$"); else if (this.Description.IsDerived) p21File.Write("*"); else this.Description.WriteToP21(p21File);
             p21File.Write(")");
        }
 		
 
        /// <summary>
        /// Even without the OPTIONAL mark, a null GlobalId or OwnerHistory still writes "$".
        /// Nothing here enforces presence.
        /// </summary>
        [ImmediateAttribute]
        public IfcGloballyUniqueId GlobalId;
        [ImmediateAttribute]
        public IfcOwnerHistory OwnerHistory;
        [ImmediateAttribute]
        public IfcLabel Name; // OPTIONAL
        [ImmediateAttribute]
        public IfcText Description; // OPTIONAL
    }
    
} // end namespace
