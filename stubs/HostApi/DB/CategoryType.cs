// Stand-in for the host's CategoryType.
namespace Autodesk.Revit.DB
{
    public enum CategoryType { Invalid, Model, Annotation, Internal, AnalyticalModel }
}
