// Stand-in for the host's BasePoint: the project base point (the element of this class in the model).
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class BasePoint : Element
    {
        protected BasePoint() { }

        public static BasePoint GetProjectBasePoint(Document document) =>
            new FilteredElementCollector(document).OfClass(typeof(BasePoint)).Cast<BasePoint>().FirstOrDefault();
    }
}
