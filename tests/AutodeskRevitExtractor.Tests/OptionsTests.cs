/*
 * Covers three pieces of option and data handling. ConvertionOptions has text forms: format N must
 * leave out the credential key and secret, which format C keeps. A job file's storage URN yields
 * the stack namespace, and an unknown namespace name is rejected. EntityIdDbManager looks up
 * entity ids by their position in a gzipped JSON array.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using Autodesk.ExtractorUtility;
using Autodesk.RevitExtractor.Data;
using RVT2LMV;
using Xunit;

namespace AutodeskRevitExtractor.Tests
{
	public class OptionsTests
	{
		[Fact]
		public void NameValueTextHidesSensitiveFields()
		{
			// Options are parsed from -Name=value arguments; -svf=false comes back as the boolean
			// False in the text.
			var options = ConvertionOptions.BuildFrom( new[] { "-RvtPath=m.rvt", "-CredentialKey=theKey", "-CredentialSecret=theSecret", "-svf=false" } );

			var text = options.ToString( "N" );

			Assert.Contains( "RvtPath = m.rvt", text );
			Assert.Contains( "svf = False", text );
			Assert.DoesNotContain( "theKey", text );
			Assert.DoesNotContain( "theSecret", text );
			Assert.Contains( "theSecret", options.ToString( "C" ) );
		}

		[Fact]
		public void StackNamespaceComesFromTheUrnAndMustBeKnown()
		{
			var file = Path.GetTempFileName();
			File.WriteAllText( file, "{\"metadata\":{\"parameters\":{\"derivative_type\":{\"property_db\":{\"db_export_to\":\"urn:jalranix.wipqa:abc\"}}}}}" );

			// For a URN of the form urn:namespace:id the middle part is taken; a name that
			// StackNamespace does not know must throw InvalidArgumentException.
			Assert.Equal( "jalranix.wipqa", new IndexJson( file ).StackNamespaceIdFromDbStorageUrn.Value );
			Assert.Throws<InvalidArgumentException>( () => new StackNamespace( "elsewhere" ) );
		}

		[Fact]
		public void EntityIdDbManagerFindsIdsByPositionInTheGzippedArray()
		{
			var file = Path.GetTempFileName();
			using ( var gz = new GZipStream( File.Create( file ), CompressionMode.Compress ) )
			{
				// Position 0 holds a placeholder, so a-1 is id 1 and L/b-2 is id 2; a key not in
				// the array gives InvalidEntityId.
				var bytes = Encoding.UTF8.GetBytes( "[\"\",\"a-1\",\"L/b-2\"]" );
				gz.Write( bytes, 0, bytes.Length );
			}

			var db = new EntityIdDbManager( file );

			Assert.Equal( 2, db.FindEntityId( "L/b-2" ) );
			Assert.Equal( IDbManagerBase.InvalidEntityId, db.FindEntityId( "missing" ) );
		}
	}
}
