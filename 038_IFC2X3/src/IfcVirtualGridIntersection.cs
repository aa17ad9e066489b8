namespace IFC2X3
{
	/*
		INSTANCE IfcVirtualGridIntersection 
		  IntersectingAxes, OffsetDistances);
	*/
	public class IfcVirtualGridIntersection: EbInstanceModel.P21Instance
	{
		/*
			IntersectingAxes : LIST [2:2] OF IfcGridAxis;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public System.Collections.Generic.List<IfcGridAxis> IntersectingAxes;
		
		/*
			OffsetDistances : LIST [2:2] OF IfcLengthMeasure;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public System.Collections.Generic.List<IfcLengthMeasure> OffsetDistances;
		
		public IfcVirtualGridIntersection() {}

		public override void WriteToP21(System.IO.StreamWriter p21File)
		{
		   	p21File.Write(this.GetType().Name.ToUpper()+"(");		   
			// Each list should hold exactly two entries under the schema, but the count is not
			// enforced here.
			IntersectingAxes.WriteToP21(p21File);
			p21File.Write(",");
			OffsetDistances.WriteToP21(p21File);
			p21File.Write(")");
		}
	} // End of IfcVirtualGridIntersection
} // End of namespace IFC2X3
