using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;
namespace IFC2X3 {
	/// <summary>
	/// Face set whose only written attribute is the face list.
	/// </summary>
	public class IfcConnectedFaceSet  : IfcTopologicalRepresentationItem
 {
	[ImmediateAttribute]
	public List<IfcFace> CfsFaces;

	public IfcConnectedFaceSet() {}
	public override void WriteToP21(StreamWriter p21File) {
		 //IfcConnectedFaceSet
		//CfsFaces---IfcFace
		p21File.Write(this.GetType().Name.ToUpper());
		p21File.Write("(");
		 CfsFaces.WriteToP21(p21File);
	p21File.Write(")");
	} // End of IfcConnectedFaceSet.WriteToP21
 
} // End of IfcConnectedFaceSet
} // End of namespace IFC2X3
