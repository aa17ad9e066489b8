/*
 * Tests NucleusChangesTrackingService against a TestServer whose answers come from FakeService.
 * Tracker points the endpoint setting at the server, installs a client with the given timeout,
 * opens a project by name and registers reference 1 with its last known version. Each test uses
 * its own project name, so the repositories of different tests do not mix. The fake serves a
 * versions list, index status, diff status, diff fields and property rows. The tests check the
 * resulting ChangesStatus, the reference's stored version, the exceptions thrown and the requests
 * the server saw.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using LightboxCore;
using LightboxCore.Model;
using LightboxCore.Services;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace LightboxCoreImpl.Tests
{
    public class NucleusChangesTrackingServiceTests
    {
        private const string ProjectGuid = "0f6b2a52-3c1d-4a8e-9b7e-2d4c5e6f7a81";

        // The items API and the indexing service of one project whose item has versions 1 and 2;
        // index jobs answer indexState, or indexStatus when that is not 200.
        private static Tuple<int, string> FakeService(string path, string body, string indexState, int indexStatus = 200)
        {
            // Writes one JSON object per line, which is the form the fields and properties answers
            // take.
            string Rows(params object[] rows) => string.Join("\n", rows.Select(r => JsonConvert.SerializeObject(r)));
            // The item has versions 1 and 2, so 2 is the latest.
            if (path.EndsWith("/versions"))
                return Tuple.Create(200, JsonConvert.SerializeObject(new
                {
                    data = new[] { 1, 2 }.Select(n => new { id = "urn:file:item1?version=" + n, attributes = new { versionNumber = n } })
                }));
            // Answers one index per versionUrn in the posted body, each with indexState; a status
            // other than 200 lets a test make this request fail.
            if (path.Contains("/indexes/batch-status"))
                return Tuple.Create(indexStatus, JsonConvert.SerializeObject(new
                {
                    indexes = JObject.Parse(body)["versions"].Select(v => new { versionUrns = new[] { (string)v["versionUrn"] }, state = indexState })
                }));
            // One finished diff, d1 with query q1, counting one added, one modified and one
            // removed object.
            if (path.Contains("/diffs/batch-status"))
                return Tuple.Create(200, JsonConvert.SerializeObject(new
                {
                    diffs = new[] { new { diffId = "d1", queryId = "q1", state = "FINISHED", stats = new { added = 1, modified = 1, removed = 1 } } }
                }));
            // Maps the property key p1 to the category Dimensions and the name Length.
            if (path.EndsWith("/diffs/d1/fields"))
                return Tuple.Create(200, Rows(new { key = "p1", category = "Dimensions", name = "Length" }));
            if (path.EndsWith("/diffs/d1/queries/q1/properties"))
                return Tuple.Create(200, Rows(
                    new { externalId = "A", type = "ADD", props = new { p1 = "5" } },
                    new { externalId = "M", type = "MODIFY", props = new { p1 = "2" }, geomHash = "h2",
                          bboxMin = new { x = 0, y = 0, z = 0 }, bboxMax = new { x = 2, y = 1, z = 1 },
                          prev = new { props = new { p1 = "1" }, geomHash = "h1", bboxMin = new { x = 0, y = 0, z = 0 }, bboxMax = new { x = 1, y = 1, z = 1 } } },
                    new { externalId = "D", type = "REMOVE", prev = new { props = new { p1 = "7" }, geomHash = "h3" } },
                    new { type = "ADD", props = new { p1 = "9" } }));
            // Any other path gets a 404 with an empty object.
            return Tuple.Create(404, "{}");
        }

        // Opens a project with reference 1 (last known version given) and points the tracker at the server.
        private static NucleusChangesTrackingService Tracker(TestServer server, string lbProject, int lastKnownVersion, double timeout)
        {
            Environment.SetEnvironmentVariable(ForgeApiEndpoints.Setting, server.Url);
            // The timeout is passed in by each test; the polling test uses a short one of 0.2.
            Engine.Client = new EngineClient { ForgeAPIConfiguration = new ForgeAPIConfiguration { Timeout = timeout } };
            Engine.OpenProject(lbProject);
            Engine.GetReferencesRepository(lbProject).Add(new Reference
            {
                Id = 1, ProjectId = "b." + ProjectGuid, LineageId = "urn:lineage:item1", LastKnownVersion = lastKnownVersion
            });
            return new NucleusChangesTrackingService();
        }

        [Fact]
        public async Task GetChangesStatusAsync_FindsAddedModifiedAndDeletedObjects()
        {
            using (var server = new TestServer((p, b) => FakeService(p, b, "FINISHED")))
            {
                // Reference 1 is known at version 1, so changes up to version 2 are requested.
                ChangesStatus status = await Tracker(server, "found", 1, 1.0).GetChangesStatusAsync("found", 1);

                // Assert.Single shows that the ADD row without an externalId is not reported.
                Assert.Equal("A", Assert.Single(status.Added).ExternalId);
                Assert.Equal("D", Assert.Single(status.Deleted).ExternalId);
                ChangeInfo modified = Assert.Single(status.Modified);
                PropertyChange length = Assert.Single(modified.PropertyChanges);
                // From comes from the row's prev.props and To from its props, both named through
                // the diff's fields.
                Assert.Equal(new[] { "Dimensions", "Length", "1", "2" }, new[] { length.Category, length.Name, length.From, length.To });
                Assert.Equal(2, modified.GeomChange.Value.Max.X);
                // Success moves the reference's LastKnownVersion to the latest version, 2.
                Assert.Equal(2, Engine.GetReferencesRepository("found").FindById(1).LastKnownVersion);
                // The diff status request body must contain an "$or".
                Assert.Contains("$or", server.Requests.Single(r => r.Item1.Contains("/diffs/batch-status")).Item2);
            }
        }

        [Fact]
        public async Task GetChangesStatusAsync_GivesUpPollingAfterTenRequests()
        {
            using (var server = new TestServer((p, b) => FakeService(p, b, "INPROGRESS")))
            {
                NucleusChangesTrackingService tracker = Tracker(server, "polling", 1, 0.2);

                var e = await Assert.ThrowsAsync<NucleusJobProcessingException>(() => tracker.GetChangesStatusAsync("polling", 1));
                // Indexing never reports FINISHED, so polling stops after ten index status
                // requests and throws an error naming version 2.
                Assert.StartsWith("Indexing job not finished for version=2 !", e.Message);
                Assert.Equal(10, server.Requests.Count(r => r.Item1.Contains("/indexes/batch-status")));
                // A failed run leaves the reference's last known version at 1.
                Assert.Equal(1, Engine.GetReferencesRepository("polling").FindById(1).LastKnownVersion);
            }
        }

        [Fact]
        public async Task GetChangesStatusAsync_IndexServiceErrorIsAServerError()
        {
            using (var server = new TestServer((p, b) => FakeService(p, b, "FINISHED", 500)))
            {
                NucleusChangesTrackingService tracker = Tracker(server, "error", 1, 1.0);

                // A 500 from the index status request surfaces as
                // NucleusInternalServerErrorException.
                await Assert.ThrowsAsync<NucleusInternalServerErrorException>(() => tracker.GetChangesStatusAsync("error", 1));
            }
        }

        [Fact]
        public async Task GetChangesStatusAsync_AtTheLatestVersionPostsNoJob()
        {
            using (var server = new TestServer((p, b) => FakeService(p, b, "FINISHED")))
            {
                // The last known version is already 2, the latest.
                ChangesStatus status = await Tracker(server, "latest", 2, 1.0).GetChangesStatusAsync("latest", 1);

                Assert.Empty(status.Added.Concat(status.Modified).Concat(status.Deleted));
                // Only the versions request is made, so no index or diff job is posted.
                Assert.Single(server.Requests);
            }
        }

        [Fact]
        public void AcknowledgeObjectChanges_RemovesTheChangeAndMovesTheAssociationForward()
        {
            using (var server = new TestServer((p, b) => FakeService(p, b, "FINISHED")))
            {
                NucleusChangesTrackingService tracker = Tracker(server, "ack", 3, 1.0);
                Engine.GetChangesRepository("ack").Add(new ChangeInfo(1, "M", ChangeTypeEnum.Change));
                // The association is recorded at version 1; acknowledging should move it to the
                // reference's last known version, 3.
                Engine.GetAssociationsRepository("ack").Add(new Association { ReferenceId = 1, ExternalId = "m", Version = 1 });

                Assert.True(tracker.AcknowledgeObjectChanges("ack", 1, "M"));

                Assert.Empty(Engine.GetChangesRepository("ack").FindByReferenceId(1));
                Assert.Equal(3, Engine.GetAssociationsRepository("ack").FindByExternalReferenceId(1).Single().Version);
            }
        }

        [Fact]
        public void AcknowledgeObjectChanges_WithoutChangeOrAssociationAnswersFalse()
        {
            using (var server = new TestServer((p, b) => FakeService(p, b, "FINISHED")))
            {
                // Nothing is recorded for "X", so there is nothing to acknowledge and the answer
                // is false.
                Assert.False(Tracker(server, "none", 1, 1.0).AcknowledgeObjectChanges("none", 1, "X"));
            }
        }
    }
}
