// Stand-in for the host's UIDocument: showing one element (it is selected, as the stand-in has
// no view to zoom).
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public partial class UIDocument
    {
        public void ShowElements(Element element) => ShowElements(element.Id);
    }
}
