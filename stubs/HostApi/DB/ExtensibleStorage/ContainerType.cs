// Stand-in for the host's extensible-storage ContainerType.
namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public enum ContainerType { Simple = 0, Array = 1, Map = 2 }
}
