/*
 * Tests SubelementsInfo, which maps features of steel parts to their main element and to numbered
 * host subelements. Rebuild reads saved subelement data for the given parts. IntegrateElement
 * resolves a feature to the element it belongs to. Reset drops a cached group.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.SteelConnectionsDB.Utils;
using Xunit;

namespace Autodesk.SteelConnectionsDB.Tests
{
    public class SubelementsTests
    {
        [Fact]
        public void Rebuild_KeepsStoredNumbersAndNumbersNewFeaturesAboveThem()
        {
            var model = new SteelModel();
            var beam = model.AddBeam(2, "HEA200");
            var kept = new BeamShortening();
            var added = new BeamShortening();
            beam.AddFeature(kept);
            beam.AddFeature(added);
            // Only kept gets a saved entry, number 5; added has no saved number.
            AsyncRvtDataSerializer.SaveSubelementsData(beam, new Dictionary<Guid, SubelementsInfo.SubelementInfo>
            {
                { kept.GetUniqueId(), new SubelementsInfo.SubelementInfo { subId = kept.GetUniqueId(), rvtSubId = 5, directParentId = beam.GetUniqueId() } },
            });
            var cache = new SubelementsInfo();

            // Rebuild keeps the stored 5 and gives added the next number above it, 6.
            cache.Rebuild(model.Doc, new HashSet<Guid> { beam.GetUniqueId() });

            Assert.Equal(beam.GetUniqueId(), cache.GetMainElement(added.GetUniqueId()));
            Assert.Equal(5, cache.GetRvtSubelementId(kept.GetUniqueId()));
            Assert.Equal(6, cache.GetRvtSubelementId(added.GetUniqueId()));
        }

        [Fact]
        public void Integrate_FeatureDrivenByTheConnectionThatDrivesItsPart_EndsOnThePart()
        {
            var model = new SteelModel();
            var beam = model.AddBeam(2, "HEA200");
            var feature = new BeamShortening();
            beam.AddFeature(feature);
            var connection = new ConnectionConstructionObject();
            // The beam and its feature share one driving connection, whose id WriteToDb returns.
            beam.DrivingPassiveId = feature.DrivingPassiveId = connection.WriteToDb();

            // The call runs on a pool thread with a 5-second wait, so a hang fails the test
            // instead of blocking the run.
            var integrate = Task.Run(() => new SubelementsInfo().IntegrateElement(model.Doc, feature.GetUniqueId()));

            Assert.True(integrate.Wait(5000));
            // The feature resolves to its beam, not to the connection that drives both.
            Assert.Equal(beam.GetUniqueId(), integrate.Result);
        }

        [Fact]
        public void Reset_OfASubelement_DropsItsWholeGroup()
        {
            var model = new SteelModel();
            var beam = model.AddBeam(2, "HEA200");
            var feature = new BeamShortening();
            beam.AddFeature(feature);
            var cache = new SubelementsInfo();
            cache.Rebuild(model.Doc, new HashSet<Guid> { beam.GetUniqueId() });

            // Resetting by the feature's id clears the whole group, so the beam's own lookup
            // returns Guid.Empty.
            cache.Reset(feature.GetUniqueId());

            Assert.Equal(Guid.Empty, cache.GetMainElement(beam.GetUniqueId()));
        }
    }
}
