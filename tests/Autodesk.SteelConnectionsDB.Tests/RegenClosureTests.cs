/*
 * Visits an erased bolt pattern, connected to a column and a beam, with RegenClosureVisitor. It
 * checks that both parts are queued in toProcess with kWeakFeatureChanged and that kErased is
 * recorded in regenInfo.
 */
using System;
using System.Collections.Generic;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.SteelConnectionsDB.Worksharing;
using Xunit;

namespace Autodesk.SteelConnectionsDB.Tests
{
    public class RegenClosureTests
    {
        [Fact]
        public void ErasedBolts_MarkTheirPartsForRegeneration()
        {
            var model = new SteelModel();
            var column = model.AddBeam(2, "HEA200");
            var beam = model.AddBeam(3, "IPE200");
            var bolts = new FinitRectScrewBoltPattern(new Point3d(0, 0, 0), new Point3d(100, 100, 0), Vector3d.kXAxis, Vector3d.kYAxis);
            // Connecting the pattern to both parts is what lets the visitor reach them from the
            // bolts.
            bolts.Connect(new FilerObject[] { column, beam }, AtomicElement.eAssemblyLocation.kInShop);
            bolts.WriteToDb();
            var regenInfo = new RegenInfo();
            var toProcess = new Dictionary<Guid, RegenInfo.eRegenReason>();

            // The reason passed here applies to the visited bolts, and the parts they reach are
            // queued under their unique ids.
            new RegenClosureVisitor(model.Att, RegenInfo.eRegenReason.kErased, regenInfo, toProcess, null).Visit(bolts);

            Assert.Equal(RegenInfo.eRegenReason.kWeakFeatureChanged, toProcess[column.GetUniqueId()]);
            Assert.Equal(RegenInfo.eRegenReason.kWeakFeatureChanged, toProcess[beam.GetUniqueId()]);
            // _reason is a set of flags, so a bitwise test checks that kErased is among them.
            Assert.True((regenInfo._reason & RegenInfo.eRegenReason.kErased) != 0);
        }
    }
}
