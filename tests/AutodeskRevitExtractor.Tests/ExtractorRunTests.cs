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
			var model = TestModel.Write( folder );
			var index = Path.Combine( folder, "index.json" );
			File.WriteAllText( index, "{\"metadata\":{\"parameters\":{\"derivative_type\":{\"3dviewing\":{},\"2dviewing\":{}}}}}" );
			var outdir = Path.Combine( folder, "out" );
			var output = new StringWriter();
			var console = Console.Out;
			int exitCode;
			Console.SetOut( output );
			try
			{
				exitCode = Program.Main( new[] { "-RvtPath=" + model, "-indexJsonFile=" + index, "-outdir=" + outdir } );
			}
			finally
			{
				Console.SetOut( console );
			}

			var lines = output.ToString().Split( new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries );
			Assert.Equal( 0, exitCode );
			Assert.Contains( lines, l => l.Contains( "objects_ids.json.gz" ) );
			Assert.Contains( lines, l => l.Contains( "manifest.json" ) && l.Contains( "graphics" ) );
			Assert.Contains( lines, l => l.Contains( "views2d.json" ) );
			Assert.Contains( "\"Completed\":true", lines.Last() );

			string ids;
			using ( var reader = new StreamReader( new GZipStream( File.OpenRead( Path.Combine( outdir, "output", "objects_ids.json.gz" ) ), CompressionMode.Decompress ) ) )
				ids = reader.ReadToEnd();
			Assert.Contains( "doc_model", ids );
			var fragments = File.ReadAllText( Path.Combine( outdir, "output", "fragments.json" ) );
			Assert.Equal( 2, fragments.Split( new[] { "\"geometry\"" }, StringSplitOptions.None ).Length - 1 );   // the wall and the box
			Assert.Contains( "objects_ids.json.gz", File.ReadAllText( Path.Combine( outdir, "output", "manifest.json" ) ) );
		}
	}
}
