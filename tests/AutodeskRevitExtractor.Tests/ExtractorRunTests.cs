/*
 * Runs the extractor's Program.Main end to end on the TestModel files, with a job file that
 * chooses the derivative types, and captures its standard output. Each test checks both the status
 * lines and the files written. One test asks for 3D and 2D viewing and reads back the gzipped ids,
 * the fragments, the manifest and the values. The other asks for 3D only, which must list no 2D
 * views and write no views2d.json.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Autodesk.RevitExtractor;
using Xunit;

namespace AutodeskRevitExtractor.Tests
{
	public class ExtractorRunTests
	{
		[Fact]
		public void RunWritesThePropertyDatabaseAndThePackageAndReportsEachPart()
		{
			var folder = TestModel.TempFolder();
			var outdir = Path.Combine( folder, "out" );
			// Both 3dviewing and 2dviewing are requested, so lines for the ids database, the
			// graphics manifest and views2d.json are expected, with a Completed true line last.
			var lines = Run( folder, "{\"metadata\":{\"parameters\":{\"derivative_type\":{\"3dviewing\":{},\"2dviewing\":{}}}}}" );
			Assert.Contains( lines, l => l.Contains( "objects_ids.json.gz" ) );
			Assert.Contains( lines, l => l.Contains( "manifest.json" ) && l.Contains( "graphics" ) );
			Assert.Contains( lines, l => l.Contains( "views2d.json" ) );
			Assert.Contains( "\"Completed\":true", lines.Last() );

			string ids;
			using ( var reader = new StreamReader( new GZipStream( File.OpenRead( Path.Combine( outdir, "output", "objects_ids.json.gz" ) ), CompressionMode.Decompress ) ) )
				ids = reader.ReadToEnd();
			Assert.Contains( "doc_model", ids );
			var fragments = File.ReadAllText( Path.Combine( outdir, "output", "fragments.json" ) );
			// Splitting on the key gives one more piece than there are matches, hence the minus
			// one.
			Assert.Equal( 2, fragments.Split( new[] { "\"geometry\"" }, StringSplitOptions.None ).Length - 1 );   // the wall and the box
			Assert.Contains( "objects_ids.json.gz", File.ReadAllText( Path.Combine( outdir, "output", "manifest.json" ) ) );
			using ( var reader = new StreamReader( new GZipStream( File.OpenRead( Path.Combine( outdir, "output", "objects_vals.json.gz" ) ), CompressionMode.Decompress ) ) )
				Assert.Contains( "\"Walls\"", reader.ReadToEnd() );   // a category's value is its name
		}

		[Fact]
		public void A3dViewingOnlyJobListsNo2DViews()
		{
			var folder = TestModel.TempFolder();
			var lines = Run( folder, "{\"metadata\":{\"parameters\":{\"derivative_type\":{\"3dviewing\":{}}}}}" );

			Assert.Contains( lines, l => l.Contains( "graphics" ) );
			Assert.DoesNotContain( lines, l => l.Contains( "\"2d\"" ) );
			Assert.False( File.Exists( Path.Combine( folder, "out", "views2d.json" ) ) );
		}

		/// <summary>
		/// Runs the extractor's Main on the test model with the job file given; its status lines.
		/// </summary>
		private static string[] Run( string folder, string indexJson )
		{
			var model = TestModel.Write( folder );
			var index = Path.Combine( folder, "index.json" );
			File.WriteAllText( index, indexJson );
			var output = new StringWriter();
			var console = Console.Out;
			int exitCode;
			// Output is redirected so the status lines can be read back; the finally restores the
			// console even if Main throws, so later tests write to the real output.
			Console.SetOut( output );
			try
			{
				exitCode = Program.Main( new[] { "-RvtPath=" + model, "-indexJsonFile=" + index, "-outdir=" + Path.Combine( folder, "out" ) } );
			}
			finally
			{
				Console.SetOut( console );
			}
			Assert.Equal( 0, exitCode );
			// Empty entries are dropped so a trailing newline adds no blank line, which keeps
			// lines.Last() the final status line.
			return output.ToString().Split( new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries );
		}
	}
}
