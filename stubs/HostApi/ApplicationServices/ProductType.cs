// Stand-in for the host's ProductType: which edition of the host runs.

namespace Autodesk.Revit.ApplicationServices
{
    public enum ProductType { Unknown, MassingAndSite }
}
