/*
 * Writes a structural result group as a Part 21 record. It holds the five inherited group
 * attributes, then the analysis theory type, a "#" reference to the load group the results belong
 * to, and the IsLinear flag. The inverse ResultGroupFor list is not written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;


namespace IFC2X3
{
    public class IfcStructuralResultGroup : IFC2X3.IfcGroup {
        [ImmediateAttribute] 
        public IFC2X3.IfcAnalysisTheoryTypeEnum TheoryType;
        [ImmediateAttribute] 
        public IFC2X3.IfcStructuralLoadGroup ResultForLoadGroup;
        [ImmediateAttribute] 
        public EbInstanceModel.BOOLEAN IsLinear;
        [InverseAttribute] 
        public List<IFC2X3.IfcStructuralAnalysisModel> ResultGroupFor;

        public IfcStructuralResultGroup() : base() { }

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
            { if(TheoryType==null) p21File.Write("$"); else if (TheoryType.IsDerived) p21File.Write("*"); else TheoryType.WriteToP21(p21File); }
			p21File.Write(",");
            // If ResultForLoadGroup points at a load group with EIN 7, this attribute prints "#7";
            // the load group is only referenced here, not written.
            if(ResultForLoadGroup==null) p21File.Write("$"); else if (ResultForLoadGroup.IsDerived) p21File.Write("*"); else p21File.Write("#"+ResultForLoadGroup.EIN);
			p21File.Write(",");
            { if(IsLinear==null) p21File.Write("$"); else if (IsLinear.IsDerived) p21File.Write("*"); else IsLinear.WriteToP21(p21File); }
			p21File.Write(")");
        }
    }
}
