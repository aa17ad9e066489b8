/*
 * Writes and opens one small fixed model for the extractor tests and builds the TaskContext the
 * tasks need. Each test writes the model into its own fresh temp folder, so runs share no files.
 * Context writes a job file only when job text is given. It also uses a fresh IPC channel name and
 * a convertor that writes to TextWriter.Null.
 */
using System.IO;
using Autodesk.ExtractorUtility;
using Autodesk.Revit.DB;
using Autodesk.RevitExtractor;
using Autodesk.RevitExtractor.Task;

namespace AutodeskRevitExtractor.Tests
{
	/// <summary>
	/// Models in the host stand-in's file format (class, id, name, category, parameters, location; tab-separated).
	/// </summary>
	public static class TestModel
	{
		static TestModel()
		{
			// The static constructor runs before any member of TestModel is used, so the settings
			// are written before the extractor is first run.
			LocalServer.Start();   // its settings must be in place before the extractor first reads them
		}

		public const string Lines =
			"Level\t2\tLevel 1\tLevels\tElevation:Double=0\tP 0 0 0\n" +
			"Level\t3\tLevel 2\tLevels\tElevation:Double=10\tP 0 0 10\n" +
			"ViewPlan\t4\tPlan 1\tViews\tViewType:Integer=1;GenLevel:ElementId=2\t\n" +
			"ViewPlan\t5\tPlan 2\tViews\tViewType:Integer=1;GenLevel:ElementId=3\t\n" +
			"ViewSheet\t6\tA101\tViews\tViewType:Integer=6\t\n" +
			"ViewSheet\t7\tA102\tViews\tViewType:Integer=6\t\n" +
			"Viewport\t8\tvp\tViews\tSheetId:ElementId=6;ViewId:ElementId=5\t\n" +
			"View3D\t9\t{3D}\tViews\tViewType:Integer=4\t\n" +
			"Element\t20\tWall 1\tWalls\tWidth:Double=0.5;Mark:String=W1\tL 0 0 0 10 0 0\n" +
			"Element\t21\tBox 1\tGenericModel\tMark:String=B1\tP 2 3 0\n";

		public static string Write( string folder )
		{
			Directory.CreateDirectory( folder );
			var path = Path.Combine( folder, "model.rvt" );
			File.WriteAllText( path, Lines );
			return path;
		}

		public static Document Open( string folder ) =>
			new Autodesk.Revit.HostStandIn.HostSession().Application.OpenDocumentFile( Write( folder ) );

		public static string TempFolder() =>
			Path.Combine( Path.GetTempPath(), "extractor-test-" + System.Guid.NewGuid().ToString( "N" ) );

		public static TaskContext Context( Document document, ConvertionOptions options, string indexJson = null )
		{
			// Without job text, IndexJson is given a null path.
			string indexFile = null;
			if ( indexJson != null )
			{
				indexFile = Path.GetTempFileName();
				File.WriteAllText( indexFile, indexJson );
			}
			// A Guid-based channel name keeps one test's IPC messages from reaching another's.
			return new TaskContext( options, new IndexJson( indexFile ), document, new IPCClient( "test-" + System.Guid.NewGuid() ),
				new ExtractorConvertor( options, TextWriter.Null ) );
		}
	}
}
