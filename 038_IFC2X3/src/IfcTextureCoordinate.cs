namespace IFC2X3
{
	/*
		ENTITY IfcTextureCoordinate 
		
		  
		
		INVERSE 
		  AnnotatedSurface : SET [1:1] OF IfcAnnotationSurface FOR TextureCoordinates;
	*/
	public class IfcTextureCoordinate: EbInstanceModel.P21Instance
	{
		/*
			INVERSE 
			  AnnotatedSurface : SET [1:1] OF IfcAnnotationSurface FOR TextureCoordinates;
		*/
		[EbInstanceModel.InverseAttribute]
		public System.Collections.Generic.List<IfcAnnotationSurface> AnnotatedSurface;
		
		public IfcTextureCoordinate() {}

		/// <summary>
		/// No explicit attributes are declared and the inverse AnnotatedSurface is not serialized,
		/// so the record is just the name followed by "()".
		/// </summary>
		public override void WriteToP21(System.IO.StreamWriter p21File)
		{
		   	p21File.Write(this.GetType().Name.ToUpper()+"(");		   
			p21File.Write(")");
		}
	} // End of IfcTextureCoordinate
} // End of namespace IFC2X3
