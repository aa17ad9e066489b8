/*
 * Writes a face boundary condition as a Part 21 record of four values: the inherited Name, then
 * the X, Y and Z area-based linear stiffness measures, each written as "$", "*" or its own text.
 */
using System;
using System.IO;
//  Referenced schema files
using EbInstanceModel;

namespace IFC2X3 {
	public class IfcBoundaryFaceCondition : IfcBoundaryCondition {
		/// <summary>
		/// These three fields are the only ones this class adds, and they follow Name in the output
		/// in X, Y, Z order.
		/// </summary>
		[ImmediateAttribute]
		public IfcModulusOfSubgradeReactionMeasure LinearStiffnessByAreaX;
		[ImmediateAttribute]
		public IfcModulusOfSubgradeReactionMeasure LinearStiffnessByAreaY;
		[ImmediateAttribute]
		public IfcModulusOfSubgradeReactionMeasure LinearStiffnessByAreaZ;
	    public IfcBoundaryFaceCondition() {
	    }
		public override void WriteToP21(StreamWriter p21File)
		{
			// Upper-casing the runtime type name yields "IFCBOUNDARYFACECONDITION" for an instance
			// of this class.
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
			if (this.Name == null) p21File.Write("$"); else if (this.Name.IsDerived) p21File.Write("*"); else this.Name.WriteToP21(p21File);
			p21File.Write(",");
			if (this.LinearStiffnessByAreaX == null) p21File.Write("$"); else if (this.LinearStiffnessByAreaX.IsDerived) p21File.Write("*"); else this.LinearStiffnessByAreaX.WriteToP21(p21File);
			p21File.Write(",");
			if (this.LinearStiffnessByAreaY == null) p21File.Write("$"); else if (this.LinearStiffnessByAreaY.IsDerived) p21File.Write("*"); else this.LinearStiffnessByAreaY.WriteToP21(p21File);
			p21File.Write(",");
			if (this.LinearStiffnessByAreaZ == null) p21File.Write("$"); else if (this.LinearStiffnessByAreaZ.IsDerived) p21File.Write("*"); else this.LinearStiffnessByAreaZ.WriteToP21(p21File);
			p21File.Write(")");
		}
	}
}
