// Stand-in for the host's Units: the unit settings of a document.
namespace Autodesk.Revit.DB
{
    public class Units
    {
    }
}
