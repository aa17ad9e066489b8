/*
 * Describes an inventory group and writes it in Part 21 form, first the five attributes inherited
 * from the group hierarchy and then the inventory's own six. Four kinds of writing meet here.
 * Simple values write themselves and entity references are printed as "#" and an EIN. For the
 * select, its wrapped Value decides between "$", "*" and the select's own writer, and the list of
 * persons is handed whole to its own writer. Every attribute except the list maps null to "$" and
 * a derived value to "*".
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;


namespace IFC2X3
{
    public class IfcInventory : IFC2X3.IfcGroup {
        [ImmediateAttribute] 
        public IFC2X3.IfcInventoryTypeEnum InventoryType;
        [ImmediateAttribute] 
        public IFC2X3.IfcActorSelect Jurisdiction;
        [ImmediateAttribute] 
        public List<IFC2X3.IfcPerson> ResponsiblePersons;
        [ImmediateAttribute] 
        public IFC2X3.IfcCalendarDate LastUpdateDate;
        [ImmediateAttribute] 
        public IFC2X3.IfcCostValue CurrentValue;
        [ImmediateAttribute] 
        public IFC2X3.IfcCostValue OriginalValue;

        public IfcInventory() : base() { }

        public override void WriteToP21(StreamWriter p21File)
        {
			p21File.Write(GetType().Name.ToUpper());
			p21File.Write("(");
            { if(GlobalId==null) p21File.Write("$"); else if (GlobalId.IsDerived) p21File.Write("*"); else GlobalId.WriteToP21(p21File); }
			p21File.Write(",");
            if(OwnerHistory==null) p21File.Write("$"); else if (OwnerHistory.IsDerived) p21File.Write("*"); else p21File.Write("#"+OwnerHistory.EIN);
			p21File.Write(",");
            { if(Name==null) p21File.Write("$"); else if (Name.IsDerived) p21File.Write("*"); else Name.WriteToP21(p21File); }
			p21File.Write(",");
            { if(Description==null) p21File.Write("$"); else if (Description.IsDerived) p21File.Write("*"); else Description.WriteToP21(p21File); }
			p21File.Write(",");
            { if(ObjectType==null) p21File.Write("$"); else if (ObjectType.IsDerived) p21File.Write("*"); else ObjectType.WriteToP21(p21File); }
			p21File.Write(",");
            { if(InventoryType==null) p21File.Write("$"); else if (InventoryType.IsDerived) p21File.Write("*"); else InventoryType.WriteToP21(p21File); }
			p21File.Write(",");
            { if(Jurisdiction.Value==null) p21File.Write("$"); else if (Jurisdiction.Value.IsDerived) p21File.Write("*"); else Jurisdiction.WriteToP21(p21File); }
			p21File.Write(",");
            // The person list gets no "$" or "*" check here; whatever the list's WriteToP21
            // produces becomes the eighth attribute.
            ResponsiblePersons.WriteToP21(p21File);
            p21File.Write(",");
            if(LastUpdateDate==null) p21File.Write("$"); else if (LastUpdateDate.IsDerived) p21File.Write("*"); else p21File.Write("#"+LastUpdateDate.EIN);
			p21File.Write(",");
            if(CurrentValue==null) p21File.Write("$"); else if (CurrentValue.IsDerived) p21File.Write("*"); else p21File.Write("#"+CurrentValue.EIN);
			p21File.Write(",");
            if(OriginalValue==null) p21File.Write("$"); else if (OriginalValue.IsDerived) p21File.Write("*"); else p21File.Write("#"+OriginalValue.EIN);
			p21File.Write(")");
        }
    }
}
