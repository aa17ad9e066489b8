// Stand-in for the host's BasePoint.

namespace Autodesk.Revit.DB
{
    public class BasePoint : Element
    {
        internal BasePoint() { }
        public bool IsShared { get; internal set; }
        public bool Clipped { get; set; }
        public XYZ Position { get; internal set; } = XYZ.Zero;

        public static BasePoint GetSurveyPoint(Document document) => document.SurveyPoint;
        public static BasePoint GetProjectBasePoint(Document document) => document.ProjectBasePoint;
    }
}
