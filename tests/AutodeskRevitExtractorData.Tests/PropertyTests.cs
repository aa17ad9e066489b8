/*
 * Checks that a DoubleProperty keeps the very definition object it was given, along with its unit
 * and value. It also checks that InvalidProperty.Property is one shared instance, whose definition
 * is the shared PropertyDefinition.Invalid with a null name and differs from any real definition.
 */
using Autodesk.RevitExtractor.Data;
using Xunit;

namespace AutodeskRevitExtractorData.Tests
{
	public class PropertyTests
	{
		[Fact]
		public void TypedValueKeepsDefinitionAndValueAndInvalidIsToldApart()
		{
			var definition = new PropertyDefinition( "Width", "Width", "Dimensions", 1 );
			var width = new DoubleProperty( definition, "m", 2, 1.25 );

			Assert.Same( definition, width.Definition );
			Assert.Equal( 1.25, width.Value );
			Assert.Equal( "m", width.Unit );

			Assert.NotSame( PropertyDefinition.Invalid, width.Definition );
			Assert.Same( PropertyDefinition.Invalid, InvalidProperty.Property.Definition );
			Assert.Same( InvalidProperty.Property, InvalidProperty.Property );
			Assert.Null( InvalidProperty.Property.Definition.Name );
		}
	}
}
