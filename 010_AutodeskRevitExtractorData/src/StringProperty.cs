namespace Autodesk.RevitExtractor.Data
{
	/// <summary>
	/// String property
	/// </summary>
	public class StringProperty : PropertyBase
	{
		/// <summary>
		/// Whether this is a hyperlink
		/// </summary>
		public bool IsHyperLink { get; set; }

		/// <summary>
		/// Null is accepted as given; IsHyperLink stays false unless set after construction.
		/// </summary>
		public string Value { get; set; }

		public StringProperty( PropertyDefinition definition, string value )
			: base( definition )
		{
			this.Value = value;
		}
	}
}
