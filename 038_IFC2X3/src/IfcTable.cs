namespace IFC2X3
{
	/*
		INSTANCE IfcTable 
		  Name, Rows);
	*/
	public class IfcTable: EbInstanceModel.P21Instance
	{
		/*
			Name : OPTIONAL IfcLabel;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public EbInstanceModel.STRING Name;
		
		/*
			Rows : LIST [1:?] OF IfcTableRow;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public System.Collections.Generic.List<IfcTableRow> Rows;
		
		public IfcTable() {}

		/// <summary>
		/// Name may be null and is then written as "$", but Rows must be set.
		/// </summary>
		public override void WriteToP21(System.IO.StreamWriter p21File)
		{
		   	p21File.Write(this.GetType().Name.ToUpper()+"(");		   
			if(this.Name is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.Name.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.Name.WriteToP21(p21File);
				}
			}
			p21File.Write(",");
			// Rows is written without a null check; the schema requires at least one row.
			Rows.WriteToP21(p21File);
			p21File.Write(")");
		}
	} // End of IfcTable
} // End of namespace IFC2X3
