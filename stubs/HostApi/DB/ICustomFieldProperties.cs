// Stand-in for the host's ICustomFieldProperties.

namespace Autodesk.Revit.DB
{
    public interface ICustomFieldProperties { }
}
