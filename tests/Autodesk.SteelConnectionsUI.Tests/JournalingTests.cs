/*
 * Tests Journaling. The first test stores joint parameters on a connection, writes them to a
 * recording's journal data and replays a command data built from that dictionary. The second test
 * replays hand-written entries, one of which has no type tag.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.HostStandIn;
using Autodesk.SteelConnectionsDB;
using Xunit;

namespace Autodesk.SteelConnectionsUI.Tests
{
    public class JournalingTests
    {
        [Fact]
        public void Journal_RecordsTheConnectionsParameters_AndReplayReadsThemBack()
        {
            var session = new HostSession();
            Document doc = session.Application.NewProjectDocument((string)null);
            StructuralConnectionHandler connection;
            using (var t = new Transaction(doc, "connection"))
            {
                t.Start();
                var type = StructuralConnectionHandlerType.Create(doc, "Clip angle");
                connection = StructuralConnectionHandler.Create(doc, new List<ElementId>(), type.Id);
                // An int, a double and a string, stored under the names that are later read back
                // as keys.
                var filer = new MemoryFiler();
                filer.WriteItem(4, "Bolts");
                filer.WriteItem(12.5, "Gap");
                filer.WriteItem("EN", "Standard");
                SteelConnectionExtensibleStorage.WriteParameters(doc, connection, SteelConnectionParametersType.JointParameters, filer);
                t.Commit();
            }
            // The recording's JournalData gathers the entries that WriteJournal writes.
            var recording = session.CreateCommandData();

            new Journaling(recording).WriteJournal(doc, connection);
            // Replay is built from the recorded dictionary, so it reads entries instead of
            // recording them.
            var replay = new Journaling(session.CreateCommandData(recording.JournalData));
            var sets = replay.FillConnectionParameters();

            Assert.False(replay.IsRecording);
            // Keys take the form SteelConnectionJointParameters#name#0, and a value starts with a
            // type tag, "s" for a string.
            Assert.Equal("s" + "EN", recording.JournalData["SteelConnectionJointParameters#Standard#0"]);
            var items = sets.Single().Filer.GetItems();
            Assert.Equal(4, items["Bolts"]);
            Assert.Equal(12.5, items["Gap"]);
            Assert.Equal("EN", items["Standard"]);
        }

        [Fact]
        public void Replay_OfAValueWithoutTag_KeepsItsHeader()
        {
            var session = new HostSession();
            var data = new Dictionary<string, string>
            {
                { "SteelConnectionJointParameters#Bolts#0", "i4" },
                { "SteelConnectionJointParameters#Gap#0", "" },
            };

            var sets = new Journaling(session.CreateCommandData(data)).FillConnectionParameters();

            var items = sets.Single().Filer.GetItems();
            Assert.Equal(4, items["Bolts"]);
            Assert.Null(items["Gap"]);
        }
    }
}
