// Stand-in for the host's half of ExternalDataPropertyInfo: a property's key and shown name, kept in its proxy.
namespace Autodesk.Revit.DB
{
    public partial class ExternalDataPropertyInfo
    {
        public string KeyName { get => m_proxy.KeyName; set => m_proxy.KeyName = value; }
        public string DisplayName { get => m_proxy.DisplayName; set => m_proxy.DisplayName = value; }
    }
}
