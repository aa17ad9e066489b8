/*
 * Provides two test helpers: a disposable scope that holds a transaction and the document lock
 * together, and an editor extension that selects whatever crosses a small window around a point.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Autodesk.AutoCAD.ApplicationServices;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.Connection;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.DocumentManagement;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modelling;
using EbInstanceModel;
using IFC2X3;

using AcadDb = Autodesk.AutoCAD.DatabaseServices;

namespace IFCUnitTests
{
    #region Helper class and extension method
    /// <summary>
    /// Starts a transaction and then takes the document lock. Dispose commits the transaction and
    /// releases the lock, and does so once even if called twice.
    /// </summary>
    internal class LockDocumentForScope : IDisposable
    {
        /// <summary>
        /// True from construction until the first Dispose, and it gates both the commit and the
        /// unlock.
        /// </summary>
        bool isLocked;
        Autodesk.AdvanceSteel.CADAccess.Transaction transaction;
        public LockDocumentForScope()
        {
            // The transaction is started before the lock is taken, and Dispose commits it before
            // releasing the lock.
            transaction = Autodesk.AdvanceSteel.CADAccess.TransactionManager.StartTransaction();
            Autodesk.AdvanceSteel.DocumentManagement.DocumentManager.LockCurrentDocument();
            isLocked = true;
        }

        public void Dispose()
        {
            if (isLocked)
            {
                transaction.Commit();
                Autodesk.AdvanceSteel.DocumentManagement.DocumentManager.UnlockCurrentDocument();
                isLocked = false;
            }
        }
    }

    internal static class Extensions
    {
        public static Autodesk.AutoCAD.EditorInput.PromptSelectionResult SelectAtPoint(this 
            Autodesk.AutoCAD.EditorInput.Editor ed, Autodesk.AutoCAD.Geometry.Point3d ptSel)
        {
            // Half-size of the window is 0.2 in X and Y and none in Z. For example, a pick at
            // (10,10,0) selects across (9.8,9.8,0) to (10.2,10.2,0).
            Autodesk.AutoCAD.Geometry.Vector3d vDim = new Autodesk.AutoCAD.Geometry.Vector3d(0.2, 0.2, 0);
            return ed.SelectCrossingWindow(ptSel - vDim, ptSel + vDim);
        }
    }
    #endregion


}
