/*
 * Keeps its own in-memory copy of a joint's saved data and the joint's input objects, so
 * connection pages can edit parameters apart from the live joint. Load replaces the copy from a
 * filer and Save hands out the held filer itself. UpdateDrivenConstruction packs a fresh copy into
 * a joint-dialog change and sends it to the connection handler as a kUpdateRevitModel request;
 * when the document has no steel attachments it asserts instead. Dispose releases the held filer.
 */
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.SteelConnectionsDB;
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Autodesk.SteelConnectionsUI
{
    internal class MemoryJoint : IJoint, IDisposable
    {
        private MemoryFiler _jointData = new MemoryFiler();
        private Document _doc = null;
        IEnumerable<FilerObject> _drivers = null;
        private SteelConnectionHandler _connHandler;

        public MemoryJoint(UserAutoConstructionObject realJoint, Document doc, SteelConnectionHandler connHandler)
        {
            // The filer from Save is disposed as soon as its contents are copied, so the joint
            // relies only on its own MemoryFiler afterwards.
            using (IFiler filer = realJoint.Save())
            {
                _jointData.UpdateFrom(filer);
            }

            _drivers = realJoint.InputObjects;
            _doc = doc;
            _connHandler = connHandler;
        }

        public IEnumerable<FilerObject> CreatedObjects
        {
            get 
            {
                SCAssert.Assert(false, "NotImplemented!");
                return null; 
            }
        }

        public ObjectId Id
        {
            get 
            {
                SCAssert.Assert(false, "NotImplemented!");
                return null; 
            }
        }

        public IEnumerable<FilerObject> InputObjects
        {
            get { return _drivers; }
        }

        public bool DefaultAttributeStateAccessible
        {
            set { SCAssert.Assert(false, "NotImplemented!"); }
        }

        public void Load(IFiler filer)
        {
            _jointData.UpdateFrom(filer); //filer should be MemoryFiler.
        }

        public void Load(IFiler filer, FilerLoadOption fo)
        {
            SCAssert.Assert(false, "NotImplemented!");
        }

        public IFiler Save()
        {
            // The held filer itself is returned, so a caller that disposed it would leave this
            // joint with a disposed filer; disposal belongs to Dispose.
            return _jointData;
        }

        public void SaveData()
        {
        }

        public void SetCreatedObjects(IEnumerable<CreatedObjectInformation> objects, bool bCreationStatus)
        {
            SCAssert.Assert(false, "NotImplemented!");
        }

        public void SetInputObjects(IEnumerable<FilerObject> objects, IEnumerable<int> groupIds)
        {
            SCAssert.Assert(false, "NotImplemented!");
        }

        public void UpdateDrivenConstruction()
        {
            SteelAttDocument atts = SteelModelManager.Instance.GetAttachments(_doc);
            if(atts != null)
            {
                Guid uid = _connHandler.ConnectionGuid;
                MemoryFiler memFiler = new MemoryFiler();
                // A separate copy goes into the change, so later edits to _jointData do not alter
                // a request already made.
                memFiler.UpdateFrom(_jointData);
                ChangeInfo_BasicChange changeInfo = new ChangeInfo_JointDialogChange(uid, ref memFiler);
                // The handler decides what the request does; the modal pages handler routes it to
                // UpdateParameters.
                _connHandler.MakeRequest(RequestId.kUpdateRevitModel, changeInfo);
            }
            else
            {
                // maybe we load a connection from a dwg dump which we do not have any association to the original part model / document.
                // maybe we can create a dummy model for it.
                SCAssert.Assert(false, "Revit model extension error: how could we change a connection without attached model?");
            }
        }

        public int GetInputObjectGroupId(ObjectId objId)
        {
            return -1;
        }
        #region IDisposable Support
        private bool disposedValue = false; // To detect redundant calls

        /// <summary>
        /// When called from Dispose the filer is disposed; from the finalizer only the reference is
        /// dropped, because other managed objects may already have been finalized.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    if(_jointData!=null)
                        _jointData.Dispose();
                }
                _jointData = null;

                disposedValue = true;
            }
        }

        // This code added to correctly implement the disposable pattern.
        
        ~MemoryJoint()
        {
          Dispose(false);
        }
        

        public void Dispose()
        {
            Dispose(true);
            // Cleanup is already done, so the finalizer need not run.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
