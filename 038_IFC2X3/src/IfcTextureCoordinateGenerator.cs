namespace IFC2X3
{
	/*
		INSTANCE IfcTextureCoordinateGenerator 
		   SEE IfcTextureCoordinate(
		  Mode, Parameter);
	*/
	public class IfcTextureCoordinateGenerator: IfcTextureCoordinate
	{
		/*
			Mode : IfcLabel;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public IfcLabel Mode;
		
		/*
			Parameter : LIST [2:?] OF IfcSimpleValue;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public System.Collections.Generic.List<IfcSimpleValue> Parameter;
		
		public IfcTextureCoordinateGenerator() {}

		/// <summary>
		/// The record holds only Mode and Parameter. The base type adds no written attributes.
		/// </summary>
		public override void WriteToP21(System.IO.StreamWriter p21File)
		{
		   	p21File.Write(this.GetType().Name.ToUpper()+"(");		   
			if(this.Mode is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.Mode.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.Mode.WriteToP21(p21File);
				}
			}
			p21File.Write(",");
			// Parameter is written without a null check; the schema requires at least two values.
			Parameter.WriteToP21(p21File);
			p21File.Write(")");
		}
	} // End of IfcTextureCoordinateGenerator
} // End of namespace IFC2X3
