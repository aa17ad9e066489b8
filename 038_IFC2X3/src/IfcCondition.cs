/*
 * Writes a condition as a Part 21 entity made only of inherited attributes: GlobalId,
 * OwnerHistory, Name, Description and ObjectType, in that order. The class declares no fields of
 * its own, so the output differs from the inherited layout only in the IFCCONDITION name. That
 * name comes from the runtime type.
 */
using System;
using System.IO;
using EbInstanceModel;
namespace IFC2X3 {
	public class IfcCondition  : IfcGroup
 {


	public IfcCondition() {}
	public override void WriteToP21(StreamWriter p21File) {
		 //IfcCondition
		p21File.Write(this.GetType().Name.ToUpper());
		p21File.Write("(");
	if(GlobalId==null){
		p21File.Write("$");
	}else if (GlobalId.IsDerived){
		p21File.Write("*");
	}else{
		 GlobalId.WriteToP21(p21File); 
	}
	p21File.Write(",");
		
	if(OwnerHistory==null){
		p21File.Write("$");
	}else if (OwnerHistory.IsDerived){
		p21File.Write("*");
	}else{
		// OwnerHistory is the only reference slot. For example, OwnerHistory at EIN 3 with all
		// else null gives IFCCONDITION($,#3,$,$,$).
		p21File.Write("#" + OwnerHistory.EIN);
	}
	p21File.Write(",");
		
	if(Name==null){
		p21File.Write("$");
	}else if (Name.IsDerived){
		p21File.Write("*");
	}else{
		 Name.WriteToP21(p21File); 
	}
	p21File.Write(",");
		
	if(Description==null){
		p21File.Write("$");
	}else if (Description.IsDerived){
		p21File.Write("*");
	}else{
		 Description.WriteToP21(p21File); 
	}
	p21File.Write(",");
		
	if(ObjectType==null){
		p21File.Write("$");
	}else if (ObjectType.IsDerived){
		p21File.Write("*");
	}else{
		 ObjectType.WriteToP21(p21File); 
	}
	p21File.Write(")");
	} // End of IfcCondition.WriteToP21
 
} // End of IfcCondition
} // End of namespace IFC2X3
