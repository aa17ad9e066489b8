namespace IFC2X3
{
	/*
		ENTITY IfcVertex 
		   SEE IfcTopologicalRepresentationItem ;
	*/
	public class IfcVertex: IfcTopologicalRepresentationItem
	{
		public IfcVertex() {}

		/// <summary>
		/// IfcVertex declares no attributes of its own, so the record has an empty attribute list.
		/// </summary>
		public override void WriteToP21(System.IO.StreamWriter p21File)
		{
		   	p21File.Write(this.GetType().Name.ToUpper()+"(");		   
			p21File.Write(")");
		}
	} // End of IfcVertex
} // End of namespace IFC2X3
