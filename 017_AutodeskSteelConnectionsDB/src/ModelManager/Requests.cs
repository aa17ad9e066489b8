using System;
using System.Collections.Generic;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.StructuralAnalysis;
using Autodesk.Revit.DB;

namespace Autodesk.SteelConnectionsDB
{
    /// <summary>
    /// What a connection's pages ask of the model side. The k-prefixed values come from the
    /// dialog, the others from the design page; each is a request of its own.
    /// </summary>
    public enum RequestId
    {
        kUpdateRevitModel,
        kUpdateDialog,
        kCloseDialog,
        ConnectionDesignModuleChange,
        ConnectionSpecificMessage
    }

    public enum SteelElementChangeType
    {
        ConnectionPresizeRequested,
        ConnectionCodeCheckRequested
    }

    /// <summary>
    /// A change to one steel element, by its GUID.
    /// </summary>
    public class ChangeInfo_BasicChange
    {
        public ChangeInfo_BasicChange(Guid elementUid)
        {
            ElementUid = elementUid;
        }

        public Guid ElementUid { get; private set; }
    }

    /// <summary>
    /// The joint's parameters as edited in the dialog.
    /// </summary>
    public class ChangeInfo_JointDialogChange : ChangeInfo_BasicChange
    {
        public ChangeInfo_JointDialogChange(Guid elementUid, ref MemoryFiler jointData) : base(elementUid)
        {
            JointData = jointData;
        }

        public MemoryFiler JointData { get; private set; }
    }

    public class ChangeInfo_JointDesignModuleChange : ChangeInfo_BasicChange
    {
        public ChangeInfo_JointDesignModuleChange(Guid elementUid, string moduleInternalName, ICollection<ElementId> materialIds) : base(elementUid)
        {
            ModuleInternalName = moduleInternalName;
            MaterialIds = materialIds;
        }

        public string ModuleInternalName { get; private set; }
        public ICollection<ElementId> MaterialIds { get; private set; }
    }

    public class ChangeInfo_JointDesignModuleUseDetailedTorsorsChange : ChangeInfo_BasicChange
    {
        public ChangeInfo_JointDesignModuleUseDetailedTorsorsChange(Guid elementUid, int useDetailedTorsors, ICollection<ElementId> materialIds) : base(elementUid)
        {
            UseDetailedTorsors = useDetailedTorsors;
            MaterialIds = materialIds;
        }

        public int UseDetailedTorsors { get; private set; }
        public ICollection<ElementId> MaterialIds { get; private set; }
    }

    public class ChangeInfo_JointDesignChange : ChangeInfo_BasicChange
    {
        public ChangeInfo_JointDesignChange(SteelElementChangeType changeType, Guid elementUid, ICollection<ElementId> materialIds, List<NodeData> nodes) : base(elementUid)
        {
            ChangeType = changeType;
            MaterialIds = materialIds;
            Nodes = nodes;
        }

        public SteelElementChangeType ChangeType { get; private set; }
        public ICollection<ElementId> MaterialIds { get; private set; }
        public List<NodeData> Nodes { get; private set; }
    }

    /// <summary>
    /// What the design page is told after the model side ran a design request.
    /// </summary>
    public interface IJointUINotifications
    {
        void UpdateUIAfterDesignModuleChanged(bool useAutomaticValues, bool useDetailedTorsors, string reportFileName, string shortReportFileName);
        void UpdateUIAfterCheckOrPresize(bool codeCheckPassed, string reportFileName, string shortReportFileName);
        void UpdateUIAfterUseDetailedTorsorsChanged(int useDetailedTorsors);
    }

    /// <summary>
    /// Changes coming from the host side, and the design page they are reported to.
    /// </summary>
    public static class ChangesFromRvt
    {
        public static IJointUINotifications CodeCheckUI { get; set; }
    }

    /// <summary>
    /// Defaults of a document's steel model: the host materials it may use.
    /// </summary>
    public class SteelDefaultsProvider
    {
        private readonly Document _doc;

        internal SteelDefaultsProvider(Document doc)
        {
            _doc = doc;
        }

        public ICollection<ElementId> GetAllRevitMaterialIds()
        {
            return new FilteredElementCollector(_doc).OfClass(typeof(Material)).ToElementIds();
        }
    }
}
