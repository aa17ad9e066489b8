/*
 * Writes a composite curve segment as a Part 21 entity with three attributes: Transition,
 * SameSense and ParentCurve. ParentCurve is an entity and appears as a #EIN reference, while the
 * other two use their own writers. UsingCurves is an inverse list kept in memory and never
 * written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;
namespace IFC2X3 {
	public class IfcCompositeCurveSegment  : IfcGeometricRepresentationItem
 {
	[ImmediateAttribute]
	public IfcTransitionCode Transition;
	[ImmediateAttribute]
	public BOOLEAN SameSense;
	[ImmediateAttribute]
	public IfcCurve ParentCurve;
	[InverseAttribute]
	public List<IfcCompositeCurve> UsingCurves;

	public IfcCompositeCurveSegment() {}
	public override void WriteToP21(StreamWriter p21File) {
		 //IfcCompositeCurveSegment
		//Transition---IfcTransitionCode
		//SameSense---BOOLEAN
		//ParentCurve---IfcCurve
		//UsingCurves---IfcCompositeCurve
		p21File.Write(this.GetType().Name.ToUpper());
		p21File.Write("(");
	// Example: Transition derived, SameSense null and ParentCurve at EIN 12 give
	// IFCCOMPOSITECURVESEGMENT(*,$,#12).
	if(Transition==null){
		p21File.Write("$");
	}else if (Transition.IsDerived){
		p21File.Write("*");
	}else{
		 Transition.WriteToP21(p21File); 
	}
	p21File.Write(",");
		
	if(SameSense==null){
		p21File.Write("$");
	}else if (SameSense.IsDerived){
		p21File.Write("*");
	}else{
		 SameSense.WriteToP21(p21File); 
	}
	p21File.Write(",");
		
	if(ParentCurve==null){
		p21File.Write("$");
	}else if (ParentCurve.IsDerived){
		p21File.Write("*");
	}else{
		p21File.Write("#" + ParentCurve.EIN);
	}
	p21File.Write(")");
	} // End of IfcCompositeCurveSegment.WriteToP21
 
} // End of IfcCompositeCurveSegment
} // End of namespace IFC2X3
