// Stand-in for the host's half of ExternalDataManagerCommand: the command's values, kept in its proxy.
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
