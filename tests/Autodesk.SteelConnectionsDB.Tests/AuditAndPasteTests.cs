/*
 * Tests the audit and copy-paste helpers. The audit test starts from a model where every steel
 * object is linked, then adds an unlinked beam. The second test audits a new document that has no
 * steel model attached. The paste test fills CopyPasteDataEx in steps and checks that remapping
 * writes the new guid onto the pasted host element.
 */
using System;
using System.Collections.Generic;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Steel;
using Autodesk.Revit.HostStandIn;
using Autodesk.SteelDBLib.DBUtils;
using Xunit;

namespace Autodesk.SteelConnectionsDB.Tests
{
    public class AuditAndPasteTests
    {
        [Fact]
        public void Audit_SteelObjectWithoutHostElement_IsNotOk()
        {
            var model = new SteelModel();
            model.AddBeam(2, "HEA200");
            // Only the linked HEA200 exists here, so the check passes.
            Assert.Equal(eAuditCheckResult.eOk, AuditHelper.CheckCurrentModel(model.Doc));

            // This beam goes into the steel database but is never linked to a host element, which
            // is what turns the result to eNotOk.
            new StraightBeam("IPE200", new Point3d(0, 0, 0), new Point3d(1000, 0, 0), Vector3d.kZAxis).WriteToDb();

            Assert.Equal(eAuditCheckResult.eNotOk, AuditHelper.CheckCurrentModel(model.Doc));
        }

        [Fact]
        public void CustomConnections_OfADocumentWithoutSteel_FindNoFabrication()
        {
            Document doc = new HostSession().Application.NewProjectDocument((string)null);

            // The document was never attached to a steel model, so the check reports
            // eNoFabricationFound.
            Assert.Equal(eAuditCheckResult.eNoFabricationFound, AuditHelper.CheckCustomConnections(doc, null, out int nUpdated));
        }

        [Fact]
        public void Paste_GivesThePastedElementTheGuidOfItsSteelCopy()
        {
            var model = new SteelModel();
            var original = model.AddBeam(2, "HEA200");
            var copy = model.AddBeam(3, "HEA200");
            var data = new CopyPasteDataEx();
            // The data is filled in order: original element to steel handle, original 2 pasted as
            // 3, then the copy's unique id mapped to a new guid.
            data.InitOrigId2OrigHandle(model.Doc, new List<ElementId> { new ElementId(2) });
            data.RegisterPastedElement(new ElementId(2), new ElementId(3));
            Guid pasted = Guid.NewGuid();
            data.InitCopyHandle2PasteHandle(new IdMappingEventArgs(new Dictionary<Guid, Guid> { { original.GetUniqueId(), pasted } }));

            // Remapping uses that chain to write the pasted guid onto element 3's steel
            // properties.
            data.RemapExtObjectIdForPastedElem(model.Doc);

            Assert.Equal(pasted, SteelElementProperties.GetSteelElementProperties(model.Doc.GetElement(new ElementId(3))).UniqueID);
            Assert.Equal(new[] { new ElementId(3) }, data.GetPastedElemIds());
        }
    }
}
