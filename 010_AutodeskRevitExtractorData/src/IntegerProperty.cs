namespace Autodesk.RevitExtractor.Data
{
	/// <summary>
	/// Integer based property
	/// This property can also represent 
	/// enumeration type values
	/// </summary>
	public class IntegerProperty : PropertyBase
	{
		/// <summary>
		/// Holds the raw integer even when it stands for an enumeration member.
		/// </summary>
		public int Value { get; set; }

		public IntegerProperty( PropertyDefinition definition, int value )
			: base( definition )
		{
			this.Value = value;
		}
	}
}
