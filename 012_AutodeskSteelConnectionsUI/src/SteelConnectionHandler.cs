using System;

using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.SteelConnectionsDB;

namespace Autodesk.SteelConnectionsUI
{
    /// <summary>
    /// Shows a connection's pages and carries their requests to the model: the parameters edited
    /// in the dialog are stored on the connection and loaded into its joint.
    /// </summary>
    public abstract class SteelConnectionHandler
    {
        protected Document _doc;

        protected SteelConnectionHandler(Document document, Guid guid, StructuralConnectionHandler connection)
        {
            _doc = document;
            ConnectionGuid = guid;
            Connection = connection;
        }

        public Guid ConnectionGuid { get; private set; }

        public StructuralConnectionHandler Connection { get; private set; }

        public UserAutoConstructionObject.NodeStatus CheckStatus { get; set; }

        protected abstract bool ShowConnectionPages();

        internal abstract void MakeRequest(RequestId reqType, ChangeInfo_BasicChange changeInfo);

        /// <summary>
        /// Releases the document and connection when the pages cannot be shown.
        /// </summary>
        public void DisplayConnectionPages()
        {
            if (!ShowConnectionPages())
                FreeResources();
        }

        /// <summary>
        /// Applies a change from the pages: joint parameters, design module or detailed torsors.
        /// </summary>
        protected void UpdateParameters(Document doc, ChangeInfo_BasicChange changeInfo)
        {
            var joint = SteelModelManager.Instance.GetASObject(doc, changeInfo.ElementUid) as UserAutoConstructionObject;
            using (var transaction = new FabricationTransaction(doc, false, "Modify connection parameters"))
            {
                var dialogChange = changeInfo as ChangeInfo_JointDialogChange;
                if (dialogChange != null)
                {
                    SteelConnectionExtensibleStorage.WriteParameters(doc, Connection, SteelConnectionParametersType.JointParameters, dialogChange.JointData);
                    if (joint != null)
                        joint.Load(dialogChange.JointData);
                }
                var moduleChange = changeInfo as ChangeInfo_JointDesignModuleChange;
                if (moduleChange != null && joint != null)
                    joint.NSAModuleInternalName = moduleChange.ModuleInternalName;
                var torsorsChange = changeInfo as ChangeInfo_JointDesignModuleUseDetailedTorsorsChange;
                if (torsorsChange != null && joint != null)
                {
                    joint.UseDetailedTorsors = torsorsChange.UseDetailedTorsors != 0;
                    if (ChangesFromRvt.CodeCheckUI != null)
                        ChangesFromRvt.CodeCheckUI.UpdateUIAfterUseDetailedTorsorsChanged(torsorsChange.UseDetailedTorsors);
                }
                transaction.Commit();
            }
        }

        protected void FreeResources()
        {
            _doc = null;
            Connection = null;
        }
    }
}
