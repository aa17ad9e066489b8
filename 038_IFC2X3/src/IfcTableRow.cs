namespace IFC2X3
{
	/*
		INSTANCE IfcTableRow 
		  RowCells, IsHeading);
	*/
	public class IfcTableRow: EbInstanceModel.P21Instance
	{
		/*
			RowCells : OPTIONAL LIST [1:?] OF IfcValue;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public System.Collections.Generic.List<IfcValue> RowCells;
		
		/*
			IsHeading : OPTIONAL BOOLEAN;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public EbInstanceModel.BOOLEAN IsHeading;
		
		/*
			INVERSE 
			  OfTable : SET [0:1] OF IfcTable FOR Rows;
		*/
		[EbInstanceModel.InverseAttribute]
		public IfcTable OfTable;
		
		public IfcTableRow() {}

		/// <summary>
		/// The inverse OfTable is never written, because inverse attributes are not part of the
		/// record.
		/// </summary>
		public override void WriteToP21(System.IO.StreamWriter p21File)
		{
		   	p21File.Write(this.GetType().Name.ToUpper()+"(");		   
			// RowCells is optional in the schema, yet it has no null check here. The list writer
			// writes a null list as "$".
			RowCells.WriteToP21(p21File);
			p21File.Write(",");
			if(this.IsHeading is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.IsHeading.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.IsHeading.WriteToP21(p21File);
				}
			}
			p21File.Write(")");
		}
	} // End of IfcTableRow
} // End of namespace IFC2X3
