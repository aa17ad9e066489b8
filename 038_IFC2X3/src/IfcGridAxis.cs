/*
 * Models a grid axis with a label, a curve and a sense flag, and writes it as one STEP Part 21
 * entity record through WriteToP21. Each written attribute becomes "$" when null or "*" when
 * marked derived. Otherwise the curve is written as a "#" reference, and the label and flag use
 * their own writers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;


namespace IFC2X3
{
    public class IfcGridAxis : P21Instance {
        [ImmediateAttribute] 
        public IFC2X3.IfcLabel AxisTag;
        [ImmediateAttribute] 
        public IFC2X3.IfcCurve AxisCurve;
        [ImmediateAttribute] 
        public IFC2X3.IfcBoolean SameSense;
        /// <summary>
        /// The four inverse lists are never written, so the record holds only AxisTag, AxisCurve
        /// and SameSense, in that order.
        /// </summary>
        [InverseAttribute] 
        public List<IFC2X3.IfcGrid> PartOfW;
        [InverseAttribute] 
        public List<IFC2X3.IfcGrid> PartOfV;
        [InverseAttribute] 
        public List<IFC2X3.IfcGrid> PartOfU;
        [InverseAttribute] 
        public List<IFC2X3.IfcVirtualGridIntersection> HasIntersections;

        public IfcGridAxis() : base() { }

        public override void WriteToP21(StreamWriter p21File)
        {
			// The runtime type name is upper-cased, so an IfcGridAxis opens as "IFCGRIDAXIS(" and
			// a subclass would print its own name.
			p21File.Write(GetType().Name.ToUpper());
			p21File.Write("(");
            { if(AxisTag==null) p21File.Write("$"); else if (AxisTag.IsDerived) p21File.Write("*"); else AxisTag.WriteToP21(p21File); }
			p21File.Write(",");
            if(AxisCurve==null) p21File.Write("$"); else if (AxisCurve.IsDerived) p21File.Write("*"); else p21File.Write("#"+AxisCurve.EIN);
			p21File.Write(",");
            { if(SameSense==null) p21File.Write("$"); else if (SameSense.IsDerived) p21File.Write("*"); else SameSense.WriteToP21(p21File); }
			p21File.Write(")");
        }
    }
}
