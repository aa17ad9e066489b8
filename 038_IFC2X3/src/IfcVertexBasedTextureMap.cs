namespace IFC2X3
{
	/*
		INSTANCE IfcVertexBasedTextureMap 
		  TextureVertices, TexturePoints);
	*/
	public class IfcVertexBasedTextureMap: EbInstanceModel.P21Instance
	{
		/*
			TextureVertices : LIST [3:?] OF IfcTextureVertex;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public System.Collections.Generic.List<IfcTextureVertex> TextureVertices;
		
		/*
			TexturePoints : LIST [3:?] OF IfcCartesianPoint;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public System.Collections.Generic.List<IfcCartesianPoint> TexturePoints;
		
		public IfcVertexBasedTextureMap() {}

		public override void WriteToP21(System.IO.StreamWriter p21File)
		{
		   	p21File.Write(this.GetType().Name.ToUpper()+"(");		   
			// Both lists are written without null checks; the schema requires at least three
			// entries in each.
			TextureVertices.WriteToP21(p21File);
			p21File.Write(",");
			TexturePoints.WriteToP21(p21File);
			p21File.Write(")");
		}
	} // End of IfcVertexBasedTextureMap
} // End of namespace IFC2X3
