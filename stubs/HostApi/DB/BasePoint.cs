// Stand-in for the host's BasePoint: the survey point and the project base point (one read from the model file first).
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class BasePoint : Element
    {
        internal BasePoint() { }
        public bool IsShared { get; internal set; }
        public bool Clipped { get; set; }
        public XYZ Position { get; internal set; } = XYZ.Zero;

        public static BasePoint GetSurveyPoint(Document document) => document.SurveyPoint;
        public static BasePoint GetProjectBasePoint(Document document) =>
            new FilteredElementCollector(document).OfClass(typeof(BasePoint)).Cast<BasePoint>().FirstOrDefault(p => !p.IsShared) ?? document.ProjectBasePoint;
    }
}
