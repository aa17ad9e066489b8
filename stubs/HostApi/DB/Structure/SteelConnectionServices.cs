// Stand-in for the host's steel-connection services: modify connection parameters, hole
// definition and modify connection ranges (their ids, server interfaces and the data handed to a
// server), and the modeless UI manager a server registers its dialog with.
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.DB.Structure;

namespace Autodesk.Revit.DB.ExternalService
{
    public static partial class ExternalServices
    {
        public static partial class BuiltInExternalServices
        {
            public static ExternalServiceId ModifyConnectionParametersService { get; } = new ExternalServiceId(new Guid("5b1f8a4e-7c3d-4e1a-9f20-3c6d8e2b9a01"));
            public static ExternalServiceId HoleDefinitionService { get; } = new ExternalServiceId(new Guid("5b1f8a4e-7c3d-4e1a-9f20-3c6d8e2b9a02"));
            public static ExternalServiceId ModifyConnectionRangesService { get; } = new ExternalServiceId(new Guid("5b1f8a4e-7c3d-4e1a-9f20-3c6d8e2b9a03"));
        }
    }

    public static partial class ExternalServiceRegistry
    {
        /// <summary>The steel-connection services, registered on first use; null for another id.</summary>
        private static ExternalService SteelConnectionService(ExternalServiceId id)
        {
            if (id == ExternalServices.BuiltInExternalServices.ModifyConnectionParametersService)
                return RegisterService(id, typeof(IModifyConnectionParametersServer), false, "Modify connection parameters service");
            if (id == ExternalServices.BuiltInExternalServices.HoleDefinitionService)
                return RegisterService(id, typeof(IHoleDefinitionServer), false, "Hole definition service");
            if (id == ExternalServices.BuiltInExternalServices.ModifyConnectionRangesService)
                return RegisterService(id, typeof(IModifyConnectionRangesServer), false, "Modify connection ranges service");
            return null;
        }
    }
}

namespace Autodesk.Revit.DB.Structure
{
    /// <summary>A dialog the host keeps open beside its own until it is closed.</summary>
    public interface IModelessUI
    {
        void CloseUI();
    }

    /// <summary>The host's list of open modeless dialogs.</summary>
    public class ModelessUIManager
    {
        private readonly Dictionary<Guid, IModelessUI> m_open = new Dictionary<Guid, IModelessUI>();
        public Guid RegisterUI(IModelessUI ui)
        {
            var id = Guid.NewGuid();
            m_open[id] = ui;
            return id;
        }
        public void UnregisterUI(Guid id) => m_open.Remove(id);
    }

    public partial class ModifyConnectionParametersServiceData
    {
        public ModifyConnectionParametersServiceData(Document document, Guid connectionUid, IntPtr windowHandle, ModelessUIManager modelessManager)
        {
            Document = document; ConnectionUid = connectionUid; m_window = windowHandle; ModelessManager = modelessManager;
        }
        private readonly IntPtr m_window;
        public Document Document { get; }
        public Guid ConnectionUid { get; }
        public ModelessUIManager ModelessManager { get; }
        public IntPtr GetWindowHandle() => m_window;
    }

    /// <summary>The connection type whose ranges of applicability the server edits.</summary>
    public class ModifyConnectionRangesServiceData
    {
        public ModifyConnectionRangesServiceData(Document document, ElementId connectionTypeId, IntPtr windowHandle)
        {
            Document = document; ConnectionTypeId = connectionTypeId; m_window = windowHandle;
        }
        private readonly IntPtr m_window;
        public Document Document { get; }
        public ElementId ConnectionTypeId { get; }
        public IntPtr GetWindowHandle() => m_window;
    }

    /// <summary>The steel element whose holes the server lists; the server fills the diameters.</summary>
    public class HoleDefinitionServiceData
    {
        public HoleDefinitionServiceData(Document document, ElementId elementId) { Document = document; ElementId = elementId; }
        public Document Document { get; }
        public ElementId ElementId { get; }
        public IList<double> HoleDiameters { get; } = new List<double>();
    }

    public interface IModifyConnectionRangesServer : IExternalServer
    {
        bool ModifyConnectionRanges(ModifyConnectionRangesServiceData data);
    }

    public interface IHoleDefinitionServer : IExternalServer
    {
        bool GetHoleDefinitions(HoleDefinitionServiceData data);
    }
}
