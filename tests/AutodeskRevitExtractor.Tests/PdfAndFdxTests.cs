/*
 * Drives the PDF parameter provider and FdxTask against TestModel. The PDF test writes a gzipped
 * id array with the wall at position 1 and records a sheet's page size. It then asks for the
 * parameters of a viewport region and of the wall: the region is named by the viewport's unique
 * id, and the element by its entity id. The FDX tests script the OAuth and exchange routes on the
 * local server. A found exchange with a revision must make the export incremental and succeed. An
 * empty exchange list must fail, send a not-ready object-ids message to the waiting process and
 * report a failure code.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Autodesk.ExtractorUtility;
using Autodesk.Revit.DB;
using Autodesk.RevitExtractor;
using Autodesk.RevitExtractor.Data;
using Autodesk.RevitExtractor.Task;
using RVT2LMV;
using Xunit;

namespace AutodeskRevitExtractor.Tests
{
	public class PdfAndFdxTests
	{
		[Fact]
		public void PdfParametersTagViewRegionsAndElements()
		{
			var document = TestModel.Open( TestModel.TempFolder() );
			var wall = document.GetElement( new ElementId( 20L ) );
			var idsFile = Path.GetTempFileName();
			using ( var gz = new GZipStream( File.Create( idsFile ), CompressionMode.Compress ) )
			{
				var bytes = Encoding.UTF8.GetBytes( "[\"\",\"" + wall.UniqueId + "\"]" );
				gz.Write( bytes, 0, bytes.Length );
			}
			var provider = new PdfExportParametersProvider( new EntityIdDbManager( idsFile ) );
			var sheetId = new ElementId( 6L );

			// The page size is stored under the sheet's integer id 6 as min U, min V, max U, max
			// V.
			provider.OnPageSize( sheetId, new BoundingBoxUV( 0, 0, 42, 30 ) );
			var region = provider.ProvideParameter( document, sheetId, 0, new ElementId( 8L ), null );
			var element = provider.ProvideParameter( document, wall.Id, null, sheetId );

			Assert.Equal( new double[] { 0, 0, 42, 30 }, provider.PageSizeMap[6] );
			Assert.Equal( document.GetElement( new ElementId( 8L ) ).UniqueId, region.Name );
			Assert.Equal( "inches", region.Dictionary.GetValue( "UNITS" ) );
			// The wall is named 1 because it sits at position 1 in the id file.
			Assert.Equal( "1", element.Name );
			Assert.Contains( wall.UniqueId, provider.ViewUniqId2ElemUniqIdsMap[document.GetElement( sheetId ).UniqueId] );
		}

		/// <summary>
		/// The URN's namespace matches the keys of the settings LocalServer writes, which point the
		/// OAuth and FDX calls at the local routes.
		/// </summary>
		private const string UrnJob = "{\"owner\":{\"user\":\"u1\"},\"metadata\":{\"parameters\":{\"seed\":\"dXJuOnNvdXJjZQ\"," +
			"\"derivative_type\":{\"property_db\":{\"db_export_to\":\"urn:jalranix.wipqa:abc\"}}}}}";

		[Fact]
		public void FdxTaskExportsIncrementallyWhenTheExchangeHasARevision()
		{
			LocalServer.Answer( "/oauth/token", _ => Tuple.Create( 200, "{\"access_token\":\"t1\",\"expires_in\":3600}" ) );
			// Answers 401 when no Authorization header is sent, so the lookup succeeds only when
			// the request carries one.
			LocalServer.Answer( "/fdx/exchanges", request => request.Headers["Authorization"] == null ? Tuple.Create( 401, "" )
				: Tuple.Create( 200, "{\"results\":[{\"id\":\"e1\",\"collection\":{\"id\":\"c1\"}}]}" ) );
			LocalServer.Answer( "/fdx/collections/c1/exchanges/e1/snapshots/revisions", _ => Tuple.Create( 200, "{\"results\":[{\"revisionId\":\"r7\"}]}" ) );
			var document = TestModel.Open( TestModel.TempFolder() );
			var options = new ConvertionOptions { ProcessNum = 1, CredentialKey = "k", CredentialSecret = "s", RvtPath = document.PathName };
			var context = TestModel.Context( document, options, UrnJob );

			var task = new FdxTask( context );
			task.Run();

			Assert.True( task.IsIncrementalExport() );
			var report = ( (ExtractorConvertor)context.Convertor ).Reports.Single();
			Assert.Equal( ErrorCodes.SUCCESS, report.ErrorCode );
			// After an incremental export, PropDbHospice holds a DummyDbManager for this document.
			Assert.IsType<DummyDbManager>( PropDbHospice.Instance().GetDbManager( document ) );
		}

		[Fact]
		public void FdxTaskTellsTheWaitingProcessesWhenTheExchangeLookupFails()
		{
			LocalServer.Answer( "/oauth/token", _ => Tuple.Create( 200, "{\"access_token\":\"t1\",\"expires_in\":3600}" ) );
			LocalServer.Answer( "/fdx/exchanges", _ => Tuple.Create( 200, "{\"results\":[]}" ) );
			var document = TestModel.Open( TestModel.TempFolder() );
			// With ProcessNum 2 the task has a peer to notify; a second IPCClient on the same
			// channel records what it is sent.
			var options = new ConvertionOptions { ProcessNum = 2, CredentialKey = "k", CredentialSecret = "s", RvtPath = document.PathName };
			var context = TestModel.Context( document, options, UrnJob );
			var messages = new System.Collections.Generic.List<string>();
			new IPCClient( context.IPCClient.Channel ).OnMessageReceived += ( sender, message ) => messages.Add( message );

			Assert.ThrowsAny<Exception>( () => new FdxTask( context ).Run() );

			// Exactly one message is expected, and its ready flag is false, so the waiting process
			// learns that no ids are coming.
			Assert.False( ( (DBTaskObjectIDsMsg)MessageFactory.FromJson( messages.Single() ) ).ready );
			Assert.NotEqual( ErrorCodes.SUCCESS, ( (ExtractorConvertor)context.Convertor ).Reports.Single().ErrorCode );
		}
	}
}
