// Stand-in for the host's proxies behind the external-data wrappers of 035: the state the
// wrappers read and write.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.Proxy.DB
{
    public partial class ExternalDataTypeProxy
    {
        public Guid Id { get; set; }
        public Guid ServerId { get; set; }
        public Dictionary<string, string> Properties { get; set; } = new Dictionary<string, string>();
        public Autodesk.Revit.DB.Transform InitialTransform { get; set; }
    }

    public partial class ExternalDataPropertyInfoProxy
    {
        public string KeyName { get; set; }
        public string DisplayName { get; set; }
    }

    public partial class DocumentProxy
    {
        public Autodesk.Revit.DB.Document Document { get; set; }
    }
}

namespace Autodesk.Revit.Proxy.DB.ExtensibleStorage
{
    public partial class EntityProxy
    {
        public Autodesk.Revit.DB.ExtensibleStorage.Entity Entity { get; set; }
    }
}

namespace Autodesk.Revit.Proxy.UI
{
    public partial class ExternalDataManagerCommandProxy
    {
        public string Name { get; set; }
        public Guid ServerId { get; set; }
        public bool ItemBased { get; set; }
        public string Parent { get; set; }

        internal ExternalDataManagerCommandProxy Copy() =>
            new ExternalDataManagerCommandProxy { Name = Name, ServerId = ServerId, ItemBased = ItemBased, Parent = Parent };
    }

    public partial class AddLinkDialogProxy
    {
        public string InitialFolder { get; set; }
    }
}
