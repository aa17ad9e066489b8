/*
 * Writes a link between a time series and its document references as STEP Part 21 text.
 * ReferencedTimeSeries is an entity and is written as $, as *, or as a #EIN reference.
 * TimeSeriesReferences is passed whole to the List WriteToP21 extension. For example, a series
 * with EIN 3 yields IFCTIMESERIESREFERENCERELATIONSHIP(#3, then the list text and a closing
 * parenthesis.
 */
namespace IFC2X3
{
	/*
		INSTANCE IfcTimeSeriesReferenceRelationship 
		  ReferencedTimeSeries, TimeSeriesReferences);
	*/
	public class IfcTimeSeriesReferenceRelationship: EbInstanceModel.P21Instance
	{
		/*
			ReferencedTimeSeries : IfcTimeSeries;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public IfcTimeSeries ReferencedTimeSeries;
		
		/*
			TimeSeriesReferences : LIST [1:?] OF IfcDocumentSelect;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public System.Collections.Generic.List<IfcDocumentSelect> TimeSeriesReferences;
		
		public IfcTimeSeriesReferenceRelationship() {}

		public override void WriteToP21(System.IO.StreamWriter p21File)
		{
		   	p21File.Write(this.GetType().Name.ToUpper()+"(");		   
			if(this.ReferencedTimeSeries is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.ReferencedTimeSeries.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					p21File.Write("#"+this.ReferencedTimeSeries.EIN);
				}
			}
			p21File.Write(",");
			TimeSeriesReferences.WriteToP21(p21File);
			p21File.Write(")");
		}
	} // End of IfcTimeSeriesReferenceRelationship
} // End of namespace IFC2X3
