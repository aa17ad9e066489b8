/*
 * Writes a boundary condition as a Part 21 record holding only its Name; for example, a null Name
 * gives "IFCBOUNDARYCONDITION($)".
 */
using System;
using System.IO;
//  Referenced schema files
using EbInstanceModel;

namespace IFC2X3 {
	public class IfcBoundaryCondition : P21Instance {
		[ImmediateAttribute]
		public IfcLabel Name;
	    public IfcBoundaryCondition() {
	    }
		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
			if (this.Name == null) p21File.Write("$"); else if (this.Name.IsDerived) p21File.Write("*"); else this.Name.WriteToP21(p21File);
			p21File.Write(")");
		}
	}
}
