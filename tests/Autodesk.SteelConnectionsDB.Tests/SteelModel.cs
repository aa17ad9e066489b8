/*
 * Test fixture that writes a three-record model file to a random temp path, opens it in a host
 * session and clears the steel database. It then runs the steel model manager's idle pass once,
 * which attaches the document, and keeps its attachments. AddBeam and Link write steel objects to
 * the database and link them to host elements by id.
 */
using System;
using System.IO;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.Revit.DB;
using Autodesk.Revit.HostStandIn;
using Autodesk.SteelConnectionsDB;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Autodesk.SteelConnectionsDB.Tests
{
    /// <summary>A host document with two elements and an empty drawing, attached to the steel model by the manager's idle pass.</summary>
    internal sealed class SteelModel
    {
        internal readonly Document Doc;
        internal readonly SteelAttDocument Att;

        internal SteelModel()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".model");
            // Tab-separated records give a view with id 1, a column with id 2 and a beam with id
            // 3; the tests link steel objects to ids 2 and 3.
            File.WriteAllLines(path, new[]
            {
                "View\t1\tLevel 1\tViews\tViewType:Integer=1\t",
                "Element\t2\tColumn\tStructuralColumns\t\tL 0 0 0 0 0 3",
                "Element\t3\tBeam\tStructuralFraming\t\tL 0 0 3 6 0 3",
            });
            Doc = new HostSession().UIApplication.OpenAndActivateDocument(path).Document;
            // Clearing before the idle pass keeps steel objects from an earlier test out of this
            // model, and tests never run in parallel because of the assembly attribute.
            DatabaseManager.Clear();
            bool raise = false;
            SteelModelManager.Instance.Idling(Doc, ref raise);
            // Attachments are read after the idle pass has attached the document.
            Att = SteelModelManager.Instance.GetAttachments(Doc);
        }

        /// <summary>A beam of the profile in the drawing, linked to the host element.</summary>
        internal Beam AddBeam(int elementId, string profile)
        {
            // Every beam runs 3000 along Z from the origin with X as its orientation, whatever the
            // profile.
            var beam = new StraightBeam(profile, new Point3d(0, 0, 0), new Point3d(0, 0, 3000), Vector3d.kXAxis);
            Link(beam, elementId);
            return beam;
        }

        internal void Link(FilerObject fo, int elementId)
        {
            // Writing first gives the object the id whose handle, together with its unique id, the
            // link records.
            fo.WriteToDb();
            Att.RevitLink.Link(new ElementId(elementId), fo.GetUniqueId(), fo.GetObjectId().Handle);
        }
    }
}
