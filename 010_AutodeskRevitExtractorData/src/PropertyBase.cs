/*
 * Keeps the definition each typed property is built with; it cannot be reassigned after
 * construction.
 */
namespace Autodesk.RevitExtractor.Data
{
	/// <summary>
	/// Property Base class
	/// </summary>
	public abstract class PropertyBase
	{
		public PropertyDefinition Definition { get; }

		public PropertyBase( PropertyDefinition definition )
		{
			this.Definition = definition;
		}
	}
}
