using System;
using System.IO;
using EbInstanceModel;
namespace IFC2X3 {
	/// <summary>
	/// Closed shell adds no attributes; its record matches the connected face set.
	/// </summary>
	public class IfcClosedShell  : IfcConnectedFaceSet
 {


	public IfcClosedShell() {}
	public override void WriteToP21(StreamWriter p21File) {
		 //IfcClosedShell
		p21File.Write(this.GetType().Name.ToUpper());
		p21File.Write("(");
		 // CfsFaces is inherited and must be non-null before writing.
		 CfsFaces.WriteToP21(p21File);
	p21File.Write(")");
	} // End of IfcClosedShell.WriteToP21
 
} // End of IfcClosedShell
} // End of namespace IFC2X3
