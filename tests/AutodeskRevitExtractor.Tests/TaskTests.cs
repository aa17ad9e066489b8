/*
 * Runs two tasks over TestModel. Map2dViewListTask shares the model's 2D views among the helper
 * processes and refuses to be built for a single-process run. ViewInfoTask fills each listed
 * view's level and placement. Views are handed to the context as View2DInformation entries that
 * carry an id and a unique id.
 */
using System.Linq;
using Autodesk.ExtractorUtility;
using Autodesk.Revit.DB;
using Autodesk.RevitExtractor.Task;
using Xunit;

namespace AutodeskRevitExtractor.Tests
{
	public class TaskTests
	{
		[Fact]
		public void Map2dViewListTaskDealsTheSheetsRoundRobinToTheHelperClients()
		{
			var document = TestModel.Open( TestModel.TempFolder() );
			var options = new ConvertionOptions { ProcessNum = 3, ClientType = 2 };
			var context = TestModel.Context( document, options );
			// Id 99 matches no view in the model and is absent from the result.
			context.ViewsInformation.Add( new ExtractorToolkitInterop.View2DInformation { Id = 99 } );

			new Map2dViewListTask( context ).Run();

			// The 2D views in id order are 4, 5, 6, 7; client 2 of the two helpers gets indexes 1 and 3.
			Assert.Equal( new long[] { 5, 7 }, context.Get2DViews().Select( v => v.Id ).ToArray() );
		}

		[Fact]
		public void Map2dViewListTaskNeedsMoreThanOneProcess()
		{
			var context = TestModel.Context( TestModel.Open( TestModel.TempFolder() ), new ConvertionOptions { ProcessNum = 1 } );

			// The exception is thrown by the constructor, before any Run.
			Assert.Throws<System.InvalidOperationException>( () => new Map2dViewListTask( context ) );
		}

		[Fact]
		public void ViewInfoTaskFillsLevelAndPlacementOfPlansAndSheets()
		{
			var document = TestModel.Open( TestModel.TempFolder() );
			var context = TestModel.Context( document, new ConvertionOptions { ProcessNum = 1 } );
			var plan = new ExtractorToolkitInterop.View2DInformation { Id = 4, UniqueId = document.GetElement( new ElementId( 4L ) ).UniqueId };
			var sheet = new ExtractorToolkitInterop.View2DInformation { Id = 6, UniqueId = document.GetElement( new ElementId( 6L ) ).UniqueId };
			// A102 has no viewport, so nothing ties it to a level.
			var emptySheet = new ExtractorToolkitInterop.View2DInformation { Id = 7, UniqueId = document.GetElement( new ElementId( 7L ) ).UniqueId };
			context.ViewsInformation.AddRange( new[] { plan, sheet, emptySheet } );

			var task = new ViewInfoTask( context );
			Assert.True( task.IsEnabled() );
			task.Run();

			Assert.Equal( 1, plan.LevelNumber );
			Assert.Equal( "Level 1", plan.LevelName );
			Assert.Equal( 4.0, plan.Placement[14] );   // cut plane: level 0 + offset 4
			Assert.Equal( 2, sheet.LevelNumber );      // the sheet shows Plan 2 only
			Assert.Equal( "Level 2", sheet.LevelName );
			Assert.NotNull( sheet.Placement );          // placed through the plan it shows
			// A level number of -1 and a null placement mark a sheet with no plan on it.
			Assert.Equal( -1, emptySheet.LevelNumber );
			Assert.Null( emptySheet.Placement );
		}
	}
}
