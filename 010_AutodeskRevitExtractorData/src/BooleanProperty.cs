/*
 * Holds a true/false value together with the PropertyDefinition passed to the PropertyBase
 * constructor.
 */
namespace Autodesk.RevitExtractor.Data
{
	/// <summary>
	/// Boolean only property
	/// </summary>
	public class BooleanProperty : PropertyBase
	{
		public bool Value { get; set; }

		public BooleanProperty( PropertyDefinition definition, bool value )
			: base( definition )
		{
			this.Value = value;
		}
	}
}
