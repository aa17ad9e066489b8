// Stand-in for the host's ProductType.

namespace Autodesk.Revit.ApplicationServices
{
    public enum ProductType { Unknown, Revit, MEP, Architecture, Structure, LT }
}
