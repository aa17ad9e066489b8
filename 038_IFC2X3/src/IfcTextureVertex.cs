namespace IFC2X3
{
	/*
		INSTANCE IfcTextureVertex 
		  Coordinates);
	*/
	public class IfcTextureVertex: EbInstanceModel.P21Instance
	{
		/*
			Coordinates : LIST [1:3] OF IfcParameterValue;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public System.Collections.Generic.List<IfcParameterValue> Coordinates;
		
		public IfcTextureVertex() {}

		public override void WriteToP21(System.IO.StreamWriter p21File)
		{
		   	p21File.Write(this.GetType().Name.ToUpper()+"(");		   
			// The schema allows one to three coordinates, but the count is not checked before
			// writing.
			Coordinates.WriteToP21(p21File);
			p21File.Write(")");
		}
	} // End of IfcTextureVertex
} // End of namespace IFC2X3
