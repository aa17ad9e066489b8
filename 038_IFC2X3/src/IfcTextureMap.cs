namespace IFC2X3
{
	/*
		INSTANCE IfcTextureMap 
		   SEE IfcTextureCoordinate(
		  TextureMaps);
	*/
	public class IfcTextureMap: IfcTextureCoordinate
	{
		/*
			TextureMaps : LIST [1:?] OF IfcVertexBasedTextureMap;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public System.Collections.Generic.List<IfcVertexBasedTextureMap> TextureMaps;
		
		public IfcTextureMap() {}

		public override void WriteToP21(System.IO.StreamWriter p21File)
		{
		   	p21File.Write(this.GetType().Name.ToUpper()+"(");		   
			// TextureMaps has no null check. The list writer writes a null list as "$".
			TextureMaps.WriteToP21(p21File);
			p21File.Write(")");
		}
	} // End of IfcTextureMap
} // End of namespace IFC2X3
