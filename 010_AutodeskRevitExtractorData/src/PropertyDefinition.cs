/*
 * Describes a property by name, display name, category and integer flags, with a copy constructor.
 */
namespace Autodesk.RevitExtractor.Data
{
	/// <summary>
	/// This class represents the definition of a property.
	/// </summary>
	public class PropertyDefinition
	{
		public string Name { get; set; }

		public string DisplayName { get; set; }

		public string Category { get; set; }

		public int Flags { get; set; }

		private PropertyDefinition() { }

		public PropertyDefinition( string name, string displayName, string category, int flags ) 
		{
			Name = name;
			DisplayName = displayName;
			Category = category;
			Flags = flags;
		}

		/// <summary>
		/// Copies each value, so a setter on either object leaves the other unchanged.
		/// </summary>
		public PropertyDefinition( PropertyDefinition other )
		{
			Name = other.Name;
			DisplayName = other.DisplayName;
			Category = other.Category;
			Flags = other.Flags;
		}

		/// <summary>
		/// Built by the private constructor, so its strings are null and Flags is zero.
		/// </summary>
		public static PropertyDefinition Invalid = new PropertyDefinition();
	}
}
