namespace IFC2X3
{
	/*
		INSTANCE IfcSurfaceStyleWithTextures 
		  Textures);
	*/
	public class IfcSurfaceStyleWithTextures: EbInstanceModel.P21Instance
	{
		/*
			Textures : LIST [1:?] OF IfcSurfaceTexture;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public System.Collections.Generic.List<IfcSurfaceTexture> Textures;
		
		public IfcSurfaceStyleWithTextures() {}

		public override void WriteToP21(System.IO.StreamWriter p21File)
		{
		   	p21File.Write(this.GetType().Name.ToUpper()+"(");		   
			// The list is written by its own WriteToP21 with no null check. The list writer writes
			// a null list as "$".
			Textures.WriteToP21(p21File);
			p21File.Write(")");
		}
	} // End of IfcSurfaceStyleWithTextures
} // End of namespace IFC2X3
