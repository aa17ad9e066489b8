// Stand-in for the exporter library's scene writer: one actor per model element (not types nor
// views) with its id, name, category and location, written as an XML scene file.
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Autodesk.Revit.DB;

namespace DatasmithRevitExporter
{
    internal static class DatasmithSceneWriter
    {
        internal static int Write(Document document, View3D view, string path)
        {
            var actors = new FilteredElementCollector(document).WhereElementIsNotElementType().ToElements()
                .Where(e => !(e is View)).Select(Actor).ToList();
            new XDocument(new XElement("DatasmithUnrealScene", new XAttribute("document", document.Title),
                new XAttribute("view", view?.Name ?? ""), actors)).Save(path);
            DatasmithRevitApplication.Messages.Add("Exported " + actors.Count + " elements of " + document.Title + " to " + path + ".");
            return actors.Count;
        }

        private static XElement Actor(Element e)
        {
            var actor = new XElement("Actor", new XAttribute("id", e.Id.ToString()), new XAttribute("name", e.Name),
                new XAttribute("category", e.Category?.Name ?? ""));
            XYZ at = (e.Location as LocationPoint)?.Point ?? (e.Location as LocationCurve)?.Curve.GetEndPoint(0);
            if (at != null)
                actor.Add(new XAttribute("location", string.Join(" ", new[] { at.X, at.Y, at.Z }.Select(d => d.ToString("R", CultureInfo.InvariantCulture)))));
            return actor;
        }
    }
}
