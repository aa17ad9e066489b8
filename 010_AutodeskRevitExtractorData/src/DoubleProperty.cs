namespace Autodesk.RevitExtractor.Data
{
	/// <summary>
	/// Double precision floating point property
	/// </summary>
	public class DoubleProperty : PropertyBase
	{

		/// <summary>
		/// Unit which is used to show the numeric value's unit
		/// For example feet, meters, square feet etc
		/// </summary>
		public string Unit { get; set; }

		/// <summary>
		/// Precision which is used to present the double value
		/// Tells how much values can or are displayed after the decimal point
		/// </summary>
		public int Precision { get; set; }

		/// <summary>
		/// Only the stored value; rounding to Precision is left to whoever displays it.
		/// </summary>
		public double Value { get; set; }

		public DoubleProperty( PropertyDefinition definition, string unit, int precision, double value )
			: base( definition )
		{
			// Unit and precision are stored as given; nothing here checks them against the value.
			Unit = unit;
			Precision = precision;
			Value = value;
		}
	}
}
