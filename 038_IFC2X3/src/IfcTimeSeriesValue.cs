namespace IFC2X3
{
	/*
		INSTANCE IfcTimeSeriesValue 
		  ListValues);
	*/
	public class IfcTimeSeriesValue: EbInstanceModel.P21Instance
	{
		/*
			ListValues : LIST [1:?] OF IfcValue;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public System.Collections.Generic.List<IfcValue> ListValues;
		
		public IfcTimeSeriesValue() {}

		public override void WriteToP21(System.IO.StreamWriter p21File)
		{
		   	p21File.Write(this.GetType().Name.ToUpper()+"(");		   
			// ListValues has no null check. The list writer writes a null list as "$".
			ListValues.WriteToP21(p21File);
			p21File.Write(")");
		}
	} // End of IfcTimeSeriesValue
} // End of namespace IFC2X3
