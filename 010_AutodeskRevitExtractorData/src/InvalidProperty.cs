namespace Autodesk.RevitExtractor.Data
{
	/// <summary>
	/// Invalid property which represents saying "no property"
	/// Use the shared instance
	/// InvalidProperty.Property
	/// </summary>
	public class InvalidProperty : PropertyBase
	{
		/// <summary>
		/// Private so the shared instance below is the only one, and callers can compare against it
		/// by reference.
		/// </summary>
		InvalidProperty() 
			: base( PropertyDefinition.Invalid )
		{
		}

		public static InvalidProperty Property { get; } = new InvalidProperty();
	}
}
