/*
 * Serializes an edge boundary condition as a Part 21 record of seven values: the inherited Name,
 * then three linear and three rotational stiffness measures, each set ordered X, Y, Z. Each value
 * is written as "$" when null, "*" when derived, or by its own WriteToP21, so none of them is an
 * instance reference.
 */
using System;
using System.IO;
//  Referenced schema files
using EbInstanceModel;

namespace IFC2X3 {
	public class IfcBoundaryEdgeCondition : IfcBoundaryCondition {
		/// <summary>
		/// The linear stiffnesses fill positions two to four of the record.
		/// </summary>
		[ImmediateAttribute]
		public IfcModulusOfLinearSubgradeReactionMeasure LinearStiffnessByLengthX;
		[ImmediateAttribute]
		public IfcModulusOfLinearSubgradeReactionMeasure LinearStiffnessByLengthY;
		[ImmediateAttribute]
		public IfcModulusOfLinearSubgradeReactionMeasure LinearStiffnessByLengthZ;
		/// <summary>
		/// The rotational stiffnesses fill positions five to seven, after all three linear ones.
		/// </summary>
		[ImmediateAttribute]
		public IfcModulusOfRotationalSubgradeReactionMeasure RotationalStiffnessByLengthX;
		[ImmediateAttribute]
		public IfcModulusOfRotationalSubgradeReactionMeasure RotationalStiffnessByLengthY;
		[ImmediateAttribute]
		public IfcModulusOfRotationalSubgradeReactionMeasure RotationalStiffnessByLengthZ;
	    public IfcBoundaryEdgeCondition() {
	    }
		/// <summary>
		/// With only LinearStiffnessByLengthZ set, the output is "IFCBOUNDARYEDGECONDITION($,$,$,"
		/// followed by that measure's text and then ",$,$,$)". Every unset slot still gets its "$",
		/// so the positions stay aligned.
		/// </summary>
		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
			if (this.Name == null) p21File.Write("$"); else if (this.Name.IsDerived) p21File.Write("*"); else this.Name.WriteToP21(p21File);
			p21File.Write(",");
			if (this.LinearStiffnessByLengthX == null) p21File.Write("$"); else if (this.LinearStiffnessByLengthX.IsDerived) p21File.Write("*"); else this.LinearStiffnessByLengthX.WriteToP21(p21File);
			p21File.Write(",");
			if (this.LinearStiffnessByLengthY == null) p21File.Write("$"); else if (this.LinearStiffnessByLengthY.IsDerived) p21File.Write("*"); else this.LinearStiffnessByLengthY.WriteToP21(p21File);
			p21File.Write(",");
			if (this.LinearStiffnessByLengthZ == null) p21File.Write("$"); else if (this.LinearStiffnessByLengthZ.IsDerived) p21File.Write("*"); else this.LinearStiffnessByLengthZ.WriteToP21(p21File);
			p21File.Write(",");
			if (this.RotationalStiffnessByLengthX == null) p21File.Write("$"); else if (this.RotationalStiffnessByLengthX.IsDerived) p21File.Write("*"); else this.RotationalStiffnessByLengthX.WriteToP21(p21File);
			p21File.Write(",");
			if (this.RotationalStiffnessByLengthY == null) p21File.Write("$"); else if (this.RotationalStiffnessByLengthY.IsDerived) p21File.Write("*"); else this.RotationalStiffnessByLengthY.WriteToP21(p21File);
			p21File.Write(",");
			if (this.RotationalStiffnessByLengthZ == null) p21File.Write("$"); else if (this.RotationalStiffnessByLengthZ.IsDerived) p21File.Write("*"); else this.RotationalStiffnessByLengthZ.WriteToP21(p21File);
			p21File.Write(")");
		}
	}
}
