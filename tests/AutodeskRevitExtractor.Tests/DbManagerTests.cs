/*
 * Writes a host model holding a link to a second model, plus a family instance nested in another,
 * and opens it through HostSession. It then checks the property database that DbManager builds. A
 * linked element is expected to be keyed by the link instance's unique id, a slash and its own
 * unique id, never by its bare id, while the nested instance still gets its own entity.
 */
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using RVT2LMV;
using Xunit;

namespace AutodeskRevitExtractor.Tests
{
	public class DbManagerTests
	{
		[Fact]
		public void PropertyDatabaseHoldsLinkedElementsUnderTheirLinkInstance()
		{
			var folder = TestModel.TempFolder();
			Directory.CreateDirectory( folder );
			// The host's link instance 3 names this file through LinkPath, so column 5 becomes
			// reachable through that link.
			File.WriteAllText( Path.Combine( folder, "linked.rvt" ), "Element\t5\tColumn\tGenericModel\tMark:String=C1\tP 1 1 0\n" );
			File.WriteAllText( Path.Combine( folder, "host.rvt" ),
				"RevitLinkInstance\t3\tlinked.rvt\tGenericModel\tLinkPath:String=linked.rvt\tP 100 0 0\n" +
				"FamilyInstance\t30\tDesk\tGenericModel\t\tP 0 0 0\n" +
				"FamilyInstance\t31\tDrawer\tGenericModel\tSuperComponent:ElementId=30\tP 0 0 0\n" );
			var document = new Autodesk.Revit.HostStandIn.HostSession().Application.OpenDocumentFile( Path.Combine( folder, "host.rvt" ) );
			var link = (RevitLinkInstance)document.GetElement( new ElementId( 3L ) );
			var column = link.GetLinkDocument().GetElement( new ElementId( 5L ) );

			using ( var db = new DbManager( document, document.PathName, Path.Combine( folder, "db" ), null, false, false ) )
			{
				db.ConstructPropertyDB();

				// The column is found only under the combined key; on its own its unique id finds
				// entity 0.
				Assert.NotEqual( 0, db.FindEntityId( link.UniqueId + "/" + column.UniqueId ) );
				Assert.Equal( 0, db.FindEntityId( column.UniqueId ) );
				// Drawer 31 points to desk 30 through SuperComponent and is still expected to get
				// an entity of its own.
				Assert.NotEqual( 0, db.FindEntityId( document.GetElement( new ElementId( 31L ) ).UniqueId ) );
				Assert.Equal( "linked.rvt", db.LinkedDocInfo.Single().ModelName );
			}
		}
	}
}
