/*
 * Creates a new project document in a host session and makes it the current database document for
 * node code. It then fills the document in one committed transaction with two levels, a structural
 * framing symbol and concrete wall and floor types. Run executes nodes inside a transaction opened
 * through the shared TransactionManager and force-closes it afterwards.
 */
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.HostStandIn;
using RevitServices.Persistence;
using RevitServices.Transactions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AnalyticalAutomation.Tests
{
    /// <summary>The host's side: a model with two levels, a beam family, wall and floor types; nodes run in one transaction.</summary>
    internal class HostRun
    {
        internal readonly Document Doc;
        internal readonly Level Lower, Upper;
        internal readonly FamilySymbol BeamType;

        internal HostRun()
        {
            Doc = new HostSession().Application.NewProjectDocument((string)null);
            // Nodes reach the document through DocumentManager, so it has to be set before any Run
            // call.
            DocumentManager.Instance.CurrentDBDocument = Doc;
            using (var t = new Transaction(Doc, "Model"))
            {
                t.Start();
                Lower = Level.Create(Doc, 0);
                Upper = Level.Create(Doc, 12);
                ElementId concrete = Material.Create(Doc, "Concrete");
                BeamType = ModelContent.LoadFamily(Doc, BuiltInCategory.OST_StructuralFraming, "W Shapes", "W12X26")[0];
                // Thicknesses are given in feet, Revit's internal length unit, so 8.0 / 12 is 8
                // inches, about 0.667, as the type name says.
                ModelContent.NewWallType(Doc, "Concrete 8in", 8.0 / 12, concrete);
                ModelContent.NewFloorType(Doc, "Slab 10in", 10.0 / 12, concrete);
                t.Commit();
            }
        }

        internal T Run<T>(Func<T> nodes)
        {
            // Nodes that change the model need an open transaction, and EnsureInTransaction
            // provides it before they run.
            TransactionManager.Instance.EnsureInTransaction(Doc);
            // The finally block closes the transaction even when nodes throws, so a failed run
            // leaves no transaction open for the next test.
            try { return nodes(); }
            finally { TransactionManager.Instance.ForceCloseTransaction(); }
        }
    }
}
