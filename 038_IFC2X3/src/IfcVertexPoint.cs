namespace IFC2X3
{
	/*
		INSTANCE IfcVertexPoint 
		   SEE IfcVertex(
		  VertexGeometry);
	*/
	public class IfcVertexPoint: IfcVertex
	{
		/*
			VertexGeometry : IfcPoint;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public IfcPoint VertexGeometry;
		
		public IfcVertexPoint() {}

		/// <summary>
		/// Only VertexGeometry is written; the supertypes contribute no written attributes.
		/// </summary>
		public override void WriteToP21(System.IO.StreamWriter p21File)
		{
		   	p21File.Write(this.GetType().Name.ToUpper()+"(");		   
			if(this.VertexGeometry is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.VertexGeometry.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					// VertexGeometry is an entity, written as a "#" reference.
					p21File.Write("#"+this.VertexGeometry.EIN);
				}
			}
			p21File.Write(")");
		}
	} // End of IfcVertexPoint
} // End of namespace IFC2X3
