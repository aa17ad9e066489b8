namespace IFC2X3
{
	/*
		INSTANCE IfcUnitAssignment 
		  Units);
	*/
	public class IfcUnitAssignment: EbInstanceModel.P21Instance
	{
		/*
			Units : LIST [1:?] OF IfcUnit;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public System.Collections.Generic.List<IfcUnit> Units;
		
		public IfcUnitAssignment() {}

		public override void WriteToP21(System.IO.StreamWriter p21File)
		{
		   	p21File.Write(this.GetType().Name.ToUpper()+"(");		   
			// Units has no null check and must hold at least one unit.
			Units.WriteToP21(p21File);
			p21File.Write(")");
		}
	} // End of IfcUnitAssignment
} // End of namespace IFC2X3
