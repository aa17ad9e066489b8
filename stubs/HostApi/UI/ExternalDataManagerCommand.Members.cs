// Stand-in for the host's half of ExternalDataManagerCommand: a command a server offers in the
// host's external-data manager (its name, server, whether it acts on rows, its parent command).
using System;

namespace Autodesk.Revit.UI
{
    public partial class ExternalDataManagerCommand
    {
        public string Name { get => m_proxy.Name; set => m_proxy.Name = value; }
        public Guid ServerId { get => m_proxy.ServerId; set => m_proxy.ServerId = value; }
        public bool ItemBased { get => m_proxy.ItemBased; set => m_proxy.ItemBased = value; }
        public string Parent { get => m_proxy.Parent; set => m_proxy.Parent = value; }
    }
}
