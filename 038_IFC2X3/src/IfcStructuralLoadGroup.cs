/*
 * Represents a structural load group and writes it as a Part 21 record. The record starts with the
 * five inherited group attributes: GlobalId, OwnerHistory, Name, Description and ObjectType. It
 * continues with the predefined type, action type, action source, coefficient and purpose. Enum
 * and measure values each write themselves, while OwnerHistory is the only reference and prints as
 * "#" plus its EIN. The two inverse lists link to result groups and analysis models but are not
 * part of the record.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;


namespace IFC2X3
{
    public class IfcStructuralLoadGroup : IFC2X3.IfcGroup {
        [ImmediateAttribute] 
        public IFC2X3.IfcLoadGroupTypeEnum PredefinedType;
        [ImmediateAttribute] 
        public IFC2X3.IfcActionTypeEnum ActionType;
        [ImmediateAttribute] 
        public IFC2X3.IfcActionSourceTypeEnum ActionSource;
        [ImmediateAttribute] 
        public IFC2X3.IfcRatioMeasure Coefficient;
        [ImmediateAttribute] 
        public IFC2X3.IfcLabel Purpose;
        /// <summary>
        /// The result group type holds a ResultForLoadGroup reference to this type, and that
        /// reference, not this list, is what reaches the output.
        /// </summary>
        [InverseAttribute] 
        public List<IFC2X3.IfcStructuralResultGroup> SourceOfResultGroup;
        [InverseAttribute] 
        public List<IFC2X3.IfcStructuralAnalysisModel> LoadGroupFor;

        public IfcStructuralLoadGroup() : base() { }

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
            { if(PredefinedType==null) p21File.Write("$"); else if (PredefinedType.IsDerived) p21File.Write("*"); else PredefinedType.WriteToP21(p21File); }
			p21File.Write(",");
            { if(ActionType==null) p21File.Write("$"); else if (ActionType.IsDerived) p21File.Write("*"); else ActionType.WriteToP21(p21File); }
			p21File.Write(",");
            { if(ActionSource==null) p21File.Write("$"); else if (ActionSource.IsDerived) p21File.Write("*"); else ActionSource.WriteToP21(p21File); }
			p21File.Write(",");
            { if(Coefficient==null) p21File.Write("$"); else if (Coefficient.IsDerived) p21File.Write("*"); else Coefficient.WriteToP21(p21File); }
			p21File.Write(",");
            { if(Purpose==null) p21File.Write("$"); else if (Purpose.IsDerived) p21File.Write("*"); else Purpose.WriteToP21(p21File); }
			p21File.Write(")");
        }
    }
}
